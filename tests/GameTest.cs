using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new run of the game would: a fresh engine, the game's static fields at their
// initial values, and a fresh, empty PERSISTENT_DATA_PATH folder.
public abstract class GameTest : IDisposable
{
	protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "rally-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Directory.CreateDirectory(DataPath);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataPath);
		foreach (Type t in typeof(PlayerCar_SUBARU).Assembly.GetTypes())
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer == null || t.ContainsGenericParameters)
				continue;
			// Reflection's Invoke of a type initializer that already ran does nothing; a call from IL reruns it.
			DynamicMethod rerun = new DynamicMethod("rerun", null, Type.EmptyTypes, t.Module, true);
			ILGenerator il = rerun.GetILGenerator();
			il.Emit(OpCodes.Call, t.TypeInitializer);
			il.Emit(OpCodes.Ret);
			rerun.Invoke(null, null);
		}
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
