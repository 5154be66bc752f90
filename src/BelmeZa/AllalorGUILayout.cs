/*
 * Gives short factory methods that start a Unity IMGUI layout group or colour scope by building a
 * section value, to be used as using (AllalorGUILayout.Horizontal()) { ... }. Each overload passes
 * its arguments unchanged to the matching section constructor and mirrors the argument lists of
 * GUILayout's Begin methods. For HorizontalSection, leaving the block calls Dispose, which ends
 * the group. The two Resize extensions set a GUIStyle's fixed height to fit given content.
 */
using UnityEngine;

namespace BelmeZa
{
	public static class AllalorGUILayout
	{
		/// <summary>
		/// Each Area overload returns a new AreaSection built from the screen rectangle plus the
		/// optional text, image, content or style.
		/// </summary>
		public static AreaSection Area(Rect screenRect)
		{
			return new AreaSection(screenRect);
		}

		public static AreaSection Area(Rect screenRect, string text)
		{
			return new AreaSection(screenRect, text);
		}

		public static AreaSection Area(Rect screenRect, Texture image)
		{
			return new AreaSection(screenRect, image);
		}

		public static AreaSection Area(Rect screenRect, GUIContent content)
		{
			return new AreaSection(screenRect, content);
		}

		public static AreaSection Area(Rect screenRect, GUIStyle style)
		{
			return new AreaSection(screenRect, style);
		}

		public static AreaSection Area(Rect screenRect, string text, GUIStyle style)
		{
			return new AreaSection(screenRect, text, style);
		}

		public static AreaSection Area(Rect screenRect, Texture image, GUIStyle style)
		{
			return new AreaSection(screenRect, image, style);
		}

		public static AreaSection Area(Rect screenRect, GUIContent content, GUIStyle style)
		{
			return new AreaSection(screenRect, content, style);
		}

		/// <summary>
		/// A call to Horizontal() with no arguments binds to this overload with an empty options
		/// array.
		/// </summary>
		public static HorizontalSection Horizontal(params GUILayoutOption[] options)
		{
			return new HorizontalSection(options);
		}

		public static HorizontalSection Horizontal(GUIStyle style, params GUILayoutOption[] options)
		{
			return new HorizontalSection(style, options);
		}

		public static HorizontalSection Horizontal(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			return new HorizontalSection(text, style, options);
		}

		public static HorizontalSection Horizontal(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			return new HorizontalSection(image, style, options);
		}

		public static HorizontalSection Horizontal(GUIContent content, GUIStyle style, params GUILayoutOption[] options)
		{
			return new HorizontalSection(content, style, options);
		}

		/// <summary>
		/// scrollPosition is passed by reference straight into the section constructor, so any
		/// value that constructor assigns to it lands in the caller's variable.
		/// </summary>
		public static ScrollViewSection ScrollView(ref Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			return new ScrollViewSection(ref scrollPosition, options);
		}

		public static ScrollViewSection ScrollView(ref Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options)
		{
			return new ScrollViewSection(ref scrollPosition, alwaysShowHorizontal, alwaysShowVertical, options);
		}

		public static ScrollViewSection ScrollView(ref Vector2 scrollPosition, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options)
		{
			return new ScrollViewSection(ref scrollPosition, horizontalScrollbar, verticalScrollbar, options);
		}

		/// <summary>
		/// Unlike the other ScrollView overloads, this one takes no layout options.
		/// </summary>
		public static ScrollViewSection ScrollView(ref Vector2 scrollPosition, GUIStyle style)
		{
			return new ScrollViewSection(ref scrollPosition, style);
		}

		public static ScrollViewSection ScrollView(ref Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options)
		{
			return new ScrollViewSection(ref scrollPosition, style, options);
		}

		public static ScrollViewSection ScrollView(ref Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options)
		{
			return new ScrollViewSection(ref scrollPosition, alwaysShowHorizontal, alwaysShowVertical, horizontalScrollbar, verticalScrollbar, options);
		}

		public static ScrollViewSection ScrollView(ref Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, GUIStyle background, params GUILayoutOption[] options)
		{
			return new ScrollViewSection(ref scrollPosition, alwaysShowHorizontal, alwaysShowVertical, horizontalScrollbar, verticalScrollbar, background, options);
		}

		/// <summary>
		/// The Vertical overloads match the Horizontal ones argument for argument.
		/// </summary>
		public static VerticalSection Vertical(params GUILayoutOption[] options)
		{
			return new VerticalSection(options);
		}

		public static VerticalSection Vertical(GUIStyle style, params GUILayoutOption[] options)
		{
			return new VerticalSection(style, options);
		}

		public static VerticalSection Vertical(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			return new VerticalSection(text, style, options);
		}

		public static VerticalSection Vertical(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			return new VerticalSection(image, style, options);
		}

		public static VerticalSection Vertical(GUIContent content, GUIStyle style, params GUILayoutOption[] options)
		{
			return new VerticalSection(content, style, options);
		}

		/// <summary>
		/// Color, ContentColor and BackgroundColor each wrap one colour in a new section value and
		/// pass it to the section constructor as given.
		/// </summary>
		public static ColorSection Color(Color aColor)
		{
			return new ColorSection(aColor);
		}

		public static ContentColorSection ContentColor(Color aColor)
		{
			return new ContentColorSection(aColor);
		}

		public static BackgroundColorSection BackgroundColor(Color aColor)
		{
			return new BackgroundColorSection(aColor);
		}

		/// <summary>
		/// Sets fixedHeight to the height this style computes for the content and leaves the width
		/// alone. The style passed in is changed in place and the same instance is returned, so
		/// every user of that GUIStyle sees the new height. For example, a CalcSize result of (80,
		/// 18) gives fixedHeight 18.
		/// </summary>
		public static GUIStyle Resize(this GUIStyle aStyle, GUIContent aContent)
		{
			aStyle.fixedHeight = aStyle.CalcSize(aContent).y;
			return aStyle;
		}

		/// <summary>
		/// Wraps the text in a GUIContent, so the string form measures the same way as the content
		/// form.
		/// </summary>
		public static GUIStyle Resize(this GUIStyle aStyle, string aContent)
		{
			return aStyle.Resize(new GUIContent(aContent));
		}
	}
}
