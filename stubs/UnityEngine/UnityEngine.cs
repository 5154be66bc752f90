// Stand-in for the Unity engine, which is not on these machines: only the members that the
// library calls. Maths and text measuring are done plainly; GUI layout keeps no more than a stack
// of open groups, so that unbalanced Begin and End calls are reported as Unity reports them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Object, this class overloads neither == nor Equals, so a null check on it is
	/// a plain reference check.
	/// </summary>
	public class Object
	{
	}

	public class Texture
	{
	}

	public class GUILayoutOption
	{
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public static class Mathf
	{
		public static float Max(float a, float b)
		{
			return a > b ? a : b;
		}

		public static float Min(float a, float b)
		{
			return a < b ? a : b;
		}

		public static float Clamp01(float value)
		{
			return value < 0f ? 0f : (value > 1f ? 1f : value);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}

		/// <summary>
		/// Like Lerp, but in degrees and the shorter way round the circle.
		/// </summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = (b - a) % 360f;
			if (delta > 180f)
			{
				delta -= 360f;
			}
			else if (delta < -180f)
			{
				delta += 360f;
			}
			return a + delta * Clamp01(t);
		}
	}

	public class GUIStyle
	{
		// Every character and every line is measured at one fixed size.
		private const float CHAR_WIDTH = 8f;
		private const float LINE_HEIGHT = 16f;

		public float fixedHeight;

		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = content.text.Split('\n');
			int longest = 0;
			foreach (string line in lines)
			{
				longest = Math.Max(longest, line.Length);
			}
			return new Vector2(longest * CHAR_WIDTH, lines.Length * LINE_HEIGHT);
		}
	}

	public static class GUI
	{
		public static Color color = new Color(1f, 1f, 1f, 1f);
		public static Color contentColor = new Color(1f, 1f, 1f, 1f);
		public static Color backgroundColor = new Color(1f, 1f, 1f, 1f);
	}

	public static class GUILayout
	{
		private static readonly Stack<string> s_OpenGroups = new Stack<string>();

		private static void Begin(string aKind)
		{
			s_OpenGroups.Push(aKind);
		}

		private static void End(string aKind)
		{
			if (s_OpenGroups.Count == 0 || s_OpenGroups.Peek() != aKind)
			{
				throw new InvalidOperationException("End" + aKind + " called with no matching Begin" + aKind + " innermost.");
			}
			s_OpenGroups.Pop();
		}

		/// <summary>
		/// Every argument except the kind of group is ignored, so no rect, style or option changes
		/// anything here. Unity lays out and draws the group from those arguments.
		/// </summary>
		public static void BeginHorizontal(params GUILayoutOption[] options) { Begin("Horizontal"); }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { Begin("Horizontal"); }
		public static void BeginHorizontal(string text, GUIStyle style, params GUILayoutOption[] options) { Begin("Horizontal"); }
		public static void BeginHorizontal(Texture image, GUIStyle style, params GUILayoutOption[] options) { Begin("Horizontal"); }
		public static void BeginHorizontal(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { Begin("Horizontal"); }
		public static void EndHorizontal() { End("Horizontal"); }

		public static void BeginVertical(params GUILayoutOption[] options) { Begin("Vertical"); }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { Begin("Vertical"); }
		public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options) { Begin("Vertical"); }
		public static void BeginVertical(Texture image, GUIStyle style, params GUILayoutOption[] options) { Begin("Vertical"); }
		public static void BeginVertical(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { Begin("Vertical"); }
		public static void EndVertical() { End("Vertical"); }

		public static void BeginArea(Rect screenRect) { Begin("Area"); }
		public static void BeginArea(Rect screenRect, string text) { Begin("Area"); }
		public static void BeginArea(Rect screenRect, Texture image) { Begin("Area"); }
		public static void BeginArea(Rect screenRect, GUIContent content) { Begin("Area"); }
		public static void BeginArea(Rect screenRect, GUIStyle style) { Begin("Area"); }
		public static void BeginArea(Rect screenRect, string text, GUIStyle style) { Begin("Area"); }
		public static void BeginArea(Rect screenRect, Texture image, GUIStyle style) { Begin("Area"); }
		public static void BeginArea(Rect screenRect, GUIContent content, GUIStyle style) { Begin("Area"); }
		public static void EndArea() { End("Area"); }

		// There is no input to scroll with, so each returns the position it was given.
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return BeginScroll(scrollPosition); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) { return BeginScroll(scrollPosition); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options) { return BeginScroll(scrollPosition); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style) { return BeginScroll(scrollPosition); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) { return BeginScroll(scrollPosition); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options) { return BeginScroll(scrollPosition); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, GUIStyle background, params GUILayoutOption[] options) { return BeginScroll(scrollPosition); }
		public static void EndScrollView() { End("ScrollView"); }

		private static Vector2 BeginScroll(Vector2 aScrollPosition)
		{
			Begin("ScrollView");
			return aScrollPosition;
		}
	}

	public static class Application
	{
		// A desktop player: the file system is there.
		public static bool isWebPlayer
		{
			get { return false; }
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Looks for the path, with any extension, in each folder named Resources under Assets/ of
		/// the working directory, and returns a new T for the first file found.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string assets = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
			if (!Directory.Exists(assets))
			{
				return null;
			}
			foreach (string resources in Directory.GetDirectories(assets, "Resources", SearchOption.AllDirectories))
			{
				string folder = Path.GetDirectoryName(Path.Combine(resources, path));
				if (Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0)
				{
					// Unity returns the asset loaded from the file. This stub never reads the file
					// and hands back a fresh T instead.
					return (T)Activator.CreateInstance(typeof(T));
				}
			}
			return null;
		}
	}
}
