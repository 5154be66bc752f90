/*
 * Drives the layout and colour helpers against the GUILayout group stack and the GUI colour
 * fields. Nested sections must close in order and leave the stack empty, and every overload must
 * open the group its Dispose closes. Colour sections must restore the colour they found, and
 * Resize must write the measured height onto the style it returns.
 */
using System;
using BelmeZa;
using UnityEngine;
using Xunit;

// Every test that draws GUI stands in this one class: the stand-in's group stack and GUI colours
// are shared, and xunit runs classes side by side.
public class AllalorGUILayoutTests
{
	[Fact]
	public void NestedSectionsLeaveTheGroupsBalancedAndHandBackTheScrollPosition()
	{
		Vector2 scrollPosition = new Vector2(3f, 4f);
		using (AllalorGUILayout.Area(new Rect(0f, 0f, 100f, 100f)))
		using (AllalorGUILayout.Vertical())
		using (AllalorGUILayout.Horizontal(new GUIStyle()))
		using (AllalorGUILayout.ScrollView(ref scrollPosition, new GUIStyle()))
		{
			// Inside, the scroll view is the innermost group, so ending a horizontal group must
			// throw. End throws before popping, so the stack stays intact for the usings to close.
			Assert.Throws<InvalidOperationException>(() => GUILayout.EndHorizontal());
		}
		// BeginScrollView returns the position it is given, so the ref write-back leaves 3,4
		// unchanged.
		Assert.Equal(new Vector2(3f, 4f), scrollPosition);
		// With every group closed, each End finds an empty stack and throws. This shows the usings
		// closed exactly what they opened.
		Assert.Throws<InvalidOperationException>(() => GUILayout.EndArea());
		Assert.Throws<InvalidOperationException>(() => GUILayout.EndVertical());
		Assert.Throws<InvalidOperationException>(() => GUILayout.EndHorizontal());
		Assert.Throws<InvalidOperationException>(() => GUILayout.EndScrollView());
	}

	[Fact]
	public void EveryOverloadOpensTheGroupThatItsDisposeCloses()
	{
		Rect rect = new Rect(0f, 0f, 10f, 10f);
		Texture image = new Texture();
		GUIContent content = new GUIContent("c");
		GUIStyle style = new GUIStyle();
		Vector2 scrollPosition = new Vector2();
		Func<IDisposable>[] sections =
		{
			() => AllalorGUILayout.Area(rect),
			() => AllalorGUILayout.Area(rect, "t"),
			() => AllalorGUILayout.Area(rect, image),
			() => AllalorGUILayout.Area(rect, content),
			() => AllalorGUILayout.Area(rect, style),
			() => AllalorGUILayout.Area(rect, "t", style),
			() => AllalorGUILayout.Area(rect, image, style),
			() => AllalorGUILayout.Area(rect, content, style),
			() => AllalorGUILayout.Horizontal(),
			() => new HorizontalSection(),
			() => AllalorGUILayout.Horizontal(style),
			() => AllalorGUILayout.Horizontal("t", style),
			() => AllalorGUILayout.Horizontal(image, style),
			() => AllalorGUILayout.Horizontal(content, style),
			() => new VerticalSection(),
			() => AllalorGUILayout.Vertical(style),
			() => AllalorGUILayout.Vertical("t", style),
			() => AllalorGUILayout.Vertical(image, style),
			() => AllalorGUILayout.Vertical(content, style),
			() => AllalorGUILayout.ScrollView(ref scrollPosition),
			() => AllalorGUILayout.ScrollView(ref scrollPosition, true, false),
			() => AllalorGUILayout.ScrollView(ref scrollPosition, style, style),
			() => AllalorGUILayout.ScrollView(ref scrollPosition, style, new GUILayoutOption()),
			() => AllalorGUILayout.ScrollView(ref scrollPosition, true, false, style, style),
			() => AllalorGUILayout.ScrollView(ref scrollPosition, true, false, style, style, style),
		};
		// Each section is opened and disposed straight away, so a Dispose that closed a different
		// kind of group would throw at the first mismatch. The EndArea check afterwards shows that
		// nothing was left open.
		foreach (Func<IDisposable> open in sections)
		{
			open().Dispose();
		}
		Assert.Throws<InvalidOperationException>(() => GUILayout.EndArea());
	}

	[Fact]
	public void ColourSectionsSetTheColourInsideAndRestoreItAfter()
	{
		Color red = new Color(1f, 0f, 0f, 1f);
		Color green = new Color(0f, 1f, 0f, 1f);
		Color white = new Color(1f, 1f, 1f, 1f);
		using (AllalorGUILayout.Color(red))
		{
			using (AllalorGUILayout.Color(green))
			{
				Assert.Equal(green, GUI.color);
			}
			Assert.Equal(red, GUI.color);
		}
		using (AllalorGUILayout.ContentColor(red))
		{
			Assert.Equal(red, GUI.contentColor);
		}
		using (AllalorGUILayout.BackgroundColor(green))
		{
			Assert.Equal(green, GUI.backgroundColor);
		}
		// All three colours start white, so comparing them to white after the blocks shows each
		// section put back the value it found.
		Assert.Equal(new[] { white, white, white }, new[] { GUI.color, GUI.contentColor, GUI.backgroundColor });
	}

	[Fact]
	public void ResizeSetsTheMeasuredHeightOnTheSameStyle()
	{
		GUIStyle style = new GUIStyle();
		// Resize must return the same object. CalcSize counts 16 per line, so "one\ntwo" gives 32
		// and "one" then gives 16.
		Assert.Same(style, style.Resize("one\ntwo"));
		Assert.Equal(style.CalcSize(new GUIContent("one\ntwo")).y, style.fixedHeight);

		Assert.Same(style, style.Resize(new GUIContent("one")));
		Assert.Equal(style.CalcSize(new GUIContent("one")).y, style.fixedHeight);
	}
}
