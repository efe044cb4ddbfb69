using UnityEngine;

public static class StageScene
{
	public static void Build(int level)
	{
	}
}
