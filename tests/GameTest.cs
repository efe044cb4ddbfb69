using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new run of the game would: a fresh engine, the game's static fields at their
// initial values, and a fresh, empty PERSISTENT_DATA_PATH folder.
public abstract class GameTest : IDisposable
{
	protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "rally-test-" + Guid.NewGuid().ToString("N"));

	// The game's static fields as their initialisers left them (a type initializer runs only once, so
	// it can't be invoked again to reset them).
	static readonly Dictionary<FieldInfo, object> Initial = Snapshot();

	static Dictionary<FieldInfo, object> Snapshot()
	{
		Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
		foreach (Type t in typeof(PlayerCar_SUBARU).Assembly.GetTypes())
			if (!t.ContainsGenericParameters)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) values[f] = Copy(f.GetValue(null));
		return values;
	}

	static object Copy(object value)
	{
		if (value is System.Array a) return a.Clone();
		if (value is UnityScript.Lang.Array js)
		{
			UnityScript.Lang.Array copy = new UnityScript.Lang.Array();
			for (int i = 0; i < js.length; i++) copy[i] = js[i];
			return copy;
		}
		return value;
	}

	protected GameTest()
	{
		Directory.CreateDirectory(DataPath);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataPath);
		foreach (KeyValuePair<FieldInfo, object> f in Initial)
			f.Key.SetValue(null, Copy(f.Value));
		Engine.Reset();
		Engine.BuildLevel = Scenes.Build;
	}

	public void Dispose()
	{
		Directory.Delete(DataPath, true);
	}

	// The element the last frame drew with this text or texture name (or both, "text texture").
	protected static GUIRecord Drawn(string caption)
	{
		return GUI.Drawn.Find(r => r.Caption == caption);
	}

	// Clicks the middle of the element drawn with this caption and runs that frame.
	protected static void Click(string caption)
	{
		GUIRecord r = Drawn(caption);
		Assert.True(r != null, "nothing drawn as \"" + caption + "\"");
		Engine.Click(r.rect.x + r.rect.width / 2, r.rect.y + r.rect.height / 2);
		Engine.Frame();
	}
}
