using System;
using UnityEngine;

namespace BelmeZa
{
	/// <summary>
	/// BeginArea runs in the constructor and EndArea in Dispose. The section must be disposed
	/// exactly once, inside the same GUI pass, or the layout groups become unbalanced.
	/// </summary>
	public struct AreaSection : IDisposable
	{
		public AreaSection(Rect screenRect)
		{
			GUILayout.BeginArea(screenRect);
		}

		public AreaSection(Rect screenRect, string text)
		{
			GUILayout.BeginArea(screenRect, text);
		}

		public AreaSection(Rect screenRect, Texture image)
		{
			GUILayout.BeginArea(screenRect, image);
		}

		public AreaSection(Rect screenRect, GUIContent content)
		{
			GUILayout.BeginArea(screenRect, content);
		}

		public AreaSection(Rect screenRect, GUIStyle style)
		{
			GUILayout.BeginArea(screenRect, style);
		}

		public AreaSection(Rect screenRect, string text, GUIStyle style)
		{
			GUILayout.BeginArea(screenRect, text, style);
		}

		public AreaSection(Rect screenRect, Texture image, GUIStyle style)
		{
			GUILayout.BeginArea(screenRect, image, style);
		}

		public AreaSection(Rect screenRect, GUIContent content, GUIStyle style)
		{
			GUILayout.BeginArea(screenRect, content, style);
		}

		public void Dispose()
		{
			GUILayout.EndArea();
		}
	}
}
