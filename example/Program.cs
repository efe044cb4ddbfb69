using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Engine.BuildLevel = Scenes.Build;
		Engine.Reset();
		Engine.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
	}
}
