// The start: builds level 0 (or the level given as the one argument) and runs the typed commands of
// standard input, one a line.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.BuildLevel = Scenes.Build;
		Engine.Reset();
		Engine.LoadLevel(args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 0);
		string line;
		while ((line = Console.In.ReadLine()) != null)
			Commands.Run(line, Console.Out);
	}
}
