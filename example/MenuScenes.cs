// The menu scenes around the garage: before the race (1), coming soon (2), info (7), country select (8)
// and stage select (9), each wired as its scripts' fields ask, with blank placeholder art.
using System;
using System.Reflection;
using UnityEngine;

public static class MenuScenes
{
	public static void Build(int level)
	{
		if (level == 1) BuildBeforeRace();
		else if (level == 2) Menu<JSelectComingSoon>();
		else if (level == 7) Menu<JSelectInfoBack>();
		else if (level == 8)
		{
			Menu<JSelectCountry>();
			new GameObject("GuiMoveOtanTouchOthoni").AddComponent<GuiMoveOtanTouchOthoni>();
		}
		else if (level == 9)
		{
			Menu<JSelectStage>();
			new GameObject("GuiMoveOtanTouchOthoni").AddComponent<GuiMoveOtanTouchOthoni>();
		}
	}

	// J0001Go reads its best times and loading line into GUIText objects of their own.
	static void BuildBeforeRace()
	{
		J0001Go go = Menu<J0001Go>();
		go.RecorText1 = Text("RecorText1", 0.5f, 0.7f);
		go.RecorText2 = Text("RecorText2", 0.5f, 0.64f);
		go.RecorText3 = Text("RecorText3", 0.5f, 0.58f);
		go.LoadingText = Text("LoadingText", 0.5f, 0.1f);
		go.TestText = Text("TestText", 0.5f, 0.02f);
	}

	static GUIText Text(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		return o.AddComponent<GUIText>();
	}

	// An object named after the script, holding it and the AudioSource its buttons play, its art fields filled.
	static T Menu<T>() where T : MonoBehaviour
	{
		GameObject o = new GameObject(typeof(T).Name);
		o.AddComponent<AudioSource>().clip = new AudioClip("clip");
		T script = o.AddComponent<T>();
		Placeholders(script);
		return script;
	}

	// Fills each empty Texture, Font, GUISkin and AudioClip field with a blank placeholder named after
	// the field; the tests use it too for the scripts that no scene places.
	public static void Placeholders(MonoBehaviour script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) != null) continue;
			object art = null;
			if (f.FieldType == typeof(Texture)) art = new Texture(f.Name);
			else if (f.FieldType == typeof(Font)) art = new Font(f.Name);
			else if (f.FieldType == typeof(GUISkin)) art = new GUISkin(f.Name);
			else if (f.FieldType == typeof(AudioClip)) art = new AudioClip(f.Name);
			if (art != null) f.SetValue(script, art);
		}
	}
}
