// The menu scenes around the garage: before the race (1), coming soon (2), info (7), country select (8)
// and stage select (9), each wired as its scripts' fields ask, with blank placeholder art.
using System;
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
		go.RecorText1 = Scenes.Text("RecorText1", 0.5f, 0.7f);
		go.RecorText2 = Scenes.Text("RecorText2", 0.5f, 0.64f);
		go.RecorText3 = Scenes.Text("RecorText3", 0.5f, 0.58f);
		go.LoadingText = Scenes.Text("LoadingText", 0.5f, 0.1f);
		go.TestText = Scenes.Text("TestText", 0.5f, 0.02f);
	}

	// An object named after the script, holding it and the AudioSource its buttons play, its art fields filled.
	static T Menu<T>() where T : MonoBehaviour
	{
		GameObject o = new GameObject(typeof(T).Name);
		o.AddComponent<AudioSource>().clip = new AudioClip("clip");
		T script = o.AddComponent<T>();
		Scenes.Placeholders(script);
		return script;
	}
}
