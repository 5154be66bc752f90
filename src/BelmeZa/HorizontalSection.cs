/*
 * Wraps GUILayout.BeginHorizontal and EndHorizontal in a disposable value: the constructor opens
 * the horizontal group and Dispose, at the end of a using block, closes it.
 */
using System;
using UnityEngine;

namespace BelmeZa
{
	public struct HorizontalSection : IDisposable
	{
		public HorizontalSection()
		{
			GUILayout.BeginHorizontal();
		}

		public HorizontalSection(params GUILayoutOption[] options)
		{
			GUILayout.BeginHorizontal(options);
		}

		public HorizontalSection(GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginHorizontal(style, options);
		}

		public HorizontalSection(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginHorizontal(text, style, options);
		}

		public HorizontalSection(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginHorizontal(image, style, options);
		}

		public HorizontalSection(GUIContent content, GUIStyle style, params GUILayoutOption[] options)
		{
			GUILayout.BeginHorizontal(content, style, options);
		}

		/// <summary>
		/// Pairs with the one Begin call made by a constructor; default(HorizontalSection) runs no
		/// constructor, yet its Dispose would still end a group.
		/// </summary>
		public void Dispose()
		{
			GUILayout.EndHorizontal();
		}
	}
}
