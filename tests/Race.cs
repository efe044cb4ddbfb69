using UnityEngine;

// The stage as the menus leave it, for the stage tests; wheel readings set as `set ... WheelCollider.rpm` does.
public static class Race
{
	public static readonly string[] Wheels = { "FrontLeftWheel", "FrontRightWheel", "RealLeftWheel", "RealRightWheel" };

	public static WheelCollider Wheel(string name) { return Engine.Find(name).GetComponent<WheelCollider>(); }

	// Both save files made and read, the stage chosen, its level built; then the frames of the countdown up to GO.
	public static void Stage(int stage = 1, int frames = 305)
	{
		FILES.CreateFile();
		FILES_DATA.CreateFile();
		FILES_DATA.ReadFile();
		JSelectMenu.PistaSelect = stage;
		Engine.LoadLevel(9 + stage);
		Engine.Frames(frames);
	}

	// The four wheels of the player's car, or of the car whose name prefixes its wheels.
	public static void Rpm(float rpm, string car = "")
	{
		foreach (string w in Wheels) Wheel(car + w).rpm = rpm;
	}
}
