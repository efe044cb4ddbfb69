// The host's part of loading a level: builds the objects of each scene of the game.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Build(int level)
	{
		if (level == 0) GarageScene.Build();
		else if (level >= 10 && level <= 30) StageScene.Build(level);
		else MenuScenes.Build(level);
	}

	// A GUIText on an object of its own at screen fraction x, y.
	public static GUIText Text(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		return o.AddComponent<GUIText>();
	}

	// Blank art for every empty art field of a script, named after the field.
	public static void Placeholders(Component script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture(f.Name));
			else if (f.FieldType == typeof(GUISkin)) f.SetValue(script, new GUISkin(f.Name));
			else if (f.FieldType == typeof(Font)) f.SetValue(script, new Font(f.Name));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
			else if (f.FieldType == typeof(Material)) f.SetValue(script, new Material { name = f.Name });
		}
	}
}
