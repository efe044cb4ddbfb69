using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new run of the game would: a fresh engine, the game's static fields at their
// initial values, and a fresh, empty PERSISTENT_DATA_PATH folder.
public abstract class GameTest : IDisposable
{
	protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "rally-test-" + Guid.NewGuid().ToString("N"));

	// The game's static fields as their initializers left them (a type initializer runs only once, so
	// they are kept here before any test runs, and each test gets them back, arrays and objects anew).
	static readonly List<(FieldInfo field, object value)> initial = new List<(FieldInfo field, object value)>();

	static GameTest()
	{
		foreach (Type t in typeof(PlayerCar_SUBARU).Assembly.GetTypes())
		{
			if (t.ContainsGenericParameters) continue;
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					initial.Add((f, f.GetValue(null)));
		}
	}

	protected GameTest()
	{
		Directory.CreateDirectory(DataPath);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataPath);
		foreach ((FieldInfo f, object v) in initial)
			f.SetValue(null, v is System.Array a ? a.Clone() : v is null || v is string || f.FieldType.IsValueType ? v : Activator.CreateInstance(v.GetType()));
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
