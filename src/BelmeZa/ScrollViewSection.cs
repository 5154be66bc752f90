/*
 * Wraps the scroll view's begin and end pair in a disposable struct, so a using block closes the
 * view on every way out of the block. Each constructor forwards its arguments unchanged to the
 * GUILayout.BeginScrollView overload of the same shape.
 */
using System;
using UnityEngine;

namespace BelmeZa
{
	/// <summary>
	/// BeginScrollView runs in the constructor and EndScrollView in Dispose. The position it
	/// returns is written back through the ref parameter, so the caller keeps the scrolled
	/// position for the next GUI pass.
	/// </summary>
	public struct ScrollViewSection : IDisposable
	{
		/// <summary>
		/// Writing the result back through ref keeps the caller's variable in step with the view.
		/// The next pass then starts from whatever this pass returned.
		/// </summary>
		public ScrollViewSection(ref Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, options);
		}

		public ScrollViewSection(ref Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options)
		{
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, alwaysShowHorizontal, alwaysShowVertical, options);
		}

		public ScrollViewSection(ref Vector2 scrollPosition, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options)
		{
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, horizontalScrollbar, verticalScrollbar, options);
		}

		/// <summary>
		/// This is the only overload without an options array, matching the GUILayout overload that
		/// takes just a style.
		/// </summary>
		public ScrollViewSection(ref Vector2 scrollPosition, GUIStyle style)
		{
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, style);
		}

		public ScrollViewSection(ref Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options)
		{
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, style, options);
		}

		public ScrollViewSection(ref Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options)
		{
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, alwaysShowHorizontal, alwaysShowVertical, horizontalScrollbar, verticalScrollbar, options);
		}

		public ScrollViewSection(ref Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, GUIStyle background, params GUILayoutOption[] options)
		{
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, alwaysShowHorizontal, alwaysShowVertical, horizontalScrollbar, verticalScrollbar, background, options);
		}

		/// <summary>
		/// Keeps no state of its own and calls EndScrollView once per Dispose, so any group opened
		/// inside the view must already be closed.
		/// </summary>
		public void Dispose()
		{
			GUILayout.EndScrollView();
		}
	}
}
