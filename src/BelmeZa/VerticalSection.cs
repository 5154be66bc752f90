using System;
using UnityEngine;

namespace BelmeZa
{
	/// <summary>
	/// BeginVertical runs in the constructor and EndVertical in Dispose. The section must be
	/// disposed exactly once, inside the same GUI pass, or the layout groups become unbalanced.
	/// </summary>
	public struct VerticalSection : IDisposable
	{
		public VerticalSection()
		{
			GUILayout.BeginVertical();
		}

		public VerticalSection(params GUILayoutOption[] options)
		{
			GUILayout.BeginVertical(options);
		}

		public VerticalSection(GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginVertical(style, options);
		}

		public VerticalSection(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginVertical(text, style, options);
		}

		public VerticalSection(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginVertical(image, style, options);
		}

		public VerticalSection(GUIContent content, GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginVertical(content, style, options);
		}

		public void Dispose()
		{
			GUILayout.EndVertical();
		}
	}
}
