// The host's part of loading a level: builds the objects of each scene of the game.
using UnityEngine;

public static class Scenes
{
	public static void Build(int level)
	{
		if (level == 0) GarageScene.Build();
		else if (level >= 10 && level <= 30) StageScene.Build(level);
		else MenuScenes.Build(level);
	}
}
