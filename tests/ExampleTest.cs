/*
 * Runs the game's entry point on scripted console input, then drives the loaded level through
 * Commands. It checks that play starts at level 0, that the garage label shows 45000 credits and
 * that an unknown command is reported. It then checks that clicking the element with a two-space
 * caption loads level 7, where no object is named Jeep01.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The start builds level 0, plays typed commands, and builds the level a script loads.
public class ExampleTest : GameTest
{
	[Fact]
	public void StartsAtLevelZeroAndBuildsTheLevelAScriptLoads()
	{
		StringWriter output = new StringWriter();
		TextReader input = Console.In;
		TextWriter console = Console.Out;
		Console.SetIn(new StringReader("frames 2\nshow\nbogus 1\n"));
		Console.SetOut(output);
		try
		{
			Program.Main(new string[0]);
		}
		finally
		{
			Console.SetIn(input);
			Console.SetOut(console);
		}
		Assert.StartsWith("level 0", output.ToString());
		Assert.Contains("label 531,450,145,400 Cr: 45000", output.ToString());
		Assert.Contains("unknown command: bogus 1", output.ToString());

		GUIRecord info = Drawn("  ");
		output = new StringWriter();
		// Clicks 5 units inside the top-left corner of that element.
		Commands.Run("click " + (info.rect.x + 5) + " " + (info.rect.y + 5), output);
		Commands.Run("show", output);
		Commands.Run("inspect Jeep01", output);
		Assert.StartsWith("level 7", output.ToString());
		Assert.Contains("no object named Jeep01", output.ToString());
		Assert.NotNull(Engine.Find("JSelectInfoBack").GetComponent<JSelectInfoBack>());
	}
}
