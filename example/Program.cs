/*
 * Calls each library helper once from a console entry point and prints the results. The helpers
 * covered are event subscription, colour conversion and blending, nested GUI layout sections,
 * IglooPath helpers with resource loading, and the cloud backup hook.
 */
using System;
using BelmeZa;
using UnityEngine;

// Uses the library as a Unity script would, once each, and prints what comes back.
public static class Program
{
	// The caller's part: a platform hook that only reports the paths it is given.
	private class PrintingBackup : CloudBackupUtil.ICloudBackup
	{
		public void SetNoBackupFlag(string aPath)
		{
			Console.WriteLine("no-backup flag set on " + aPath);
		}

		public void ResetNoBackupFlag(string aPath)
		{
			Console.WriteLine("no-backup flag reset on " + aPath);
		}
	}

	public static void Main()
	{
		Action<string> greet = aName => Console.WriteLine("event: hello " + aName);
		AllalorEvent<string> onGreet = default;
		// The handler is added twice, but the event tests expect it to run once per Invoke, so
		// "once" is printed a single time.
		onGreet += greet;
		onGreet += greet;
		onGreet.Invoke("once");
		// A single removal drops the handler even though it was added twice, so the next Invoke
		// prints nothing.
		onGreet -= greet;
		onGreet.Invoke("never");

		HSBColor orange = new HSBColor(new Color(1f, 0.5f, 0f, 1f));
		Color back = orange.ToColor();
		Console.WriteLine("colour: " + orange + " -> R:" + back.r + " G:" + back.g + " B:" + back.b);
		Console.WriteLine("lerp: " + HSBColor.Lerp(orange, new HSBColor(new Color(0f, 0f, 1f, 1f)), 0.5f));

		// The position is passed by ref so that the scroll view can write back what
		// BeginScrollView returns. GUILayout here returns the position unchanged, so 0,12 is
		// printed.
		Vector2 scrollPosition = new Vector2(0f, 12f);
		GUIStyle label = new GUIStyle();
		// The using blocks dispose in reverse order: the colour first, then the scroll view,
		// horizontal, vertical and area groups. Each End call therefore meets its own Begin
		// innermost.
		using (AllalorGUILayout.Area(new Rect(0f, 0f, 320f, 240f)))
		using (AllalorGUILayout.Vertical())
		using (AllalorGUILayout.Horizontal())
		using (AllalorGUILayout.ScrollView(ref scrollPosition))
		using (AllalorGUILayout.Color(new Color(1f, 0f, 0f, 1f)))
		{
			// Resize sets fixedHeight from CalcSize, which counts 16 per line, so these two lines
			// give 32.
			label.Resize("first line\nsecond line");
		}
		Console.WriteLine("gui: scroll position " + scrollPosition.x + "," + scrollPosition.y + ", label height " + label.fixedHeight);

		foreach (IglooPath path in new[] { IglooPath.RDATA_CONFIG, IglooPath.SCREEN_RESOLUTION_CONFIG })
		{
			Console.WriteLine("path: " + path + " -> " + path.ResourcesRelative() + ", file " + path.ResourcesRelative().FileName());
		}
		// Resources.Load searches Resources folders under Assets/ in the working directory. From a
		// folder without one, this prints "not found".
		UnityEngine.Object rdata = IglooPath.LoadResource<UnityEngine.Object>(IglooPath.RDATA_CONFIG);
		Console.WriteLine("resource: RData " + (rdata == null ? "not found under Assets/" : "loaded"));

		// The backup tests show that flag calls reach no hook until one is set. From here on, both
		// calls print their path.
		CloudBackupUtil.SetCloudBackupImpl(new PrintingBackup());
		CloudBackupUtil.SetNoBackupFlag("Saves/slot1.dat");
		CloudBackupUtil.ResetNoBackupFlag("Saves/slot1.dat");
	}
}
