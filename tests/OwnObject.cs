using System;
using UnityEngine;

// Scripts that no scene of the game places run on objects of their own: a test lays them out as a small
// level (fields set before any Awake, as a scene holds them) and runs them through the stand-in's frames.
public static class OwnObject
{
	public static void Level(Action build)
	{
		Engine.BuildLevel = level => build();
		Engine.LoadLevel(99);
	}

	public static GameObject Make(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		foreach (Type t in components) o.AddComponent(t);
		return o;
	}

	public static T Make<T>(string name, params Type[] components) where T : Component
	{
		return (T)Make(name, components).AddComponent(typeof(T));
	}

	public static Touch Touch(TouchPhase phase, float x, float y, float dx = 0, float dy = 0)
	{
		return new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
	}
}
