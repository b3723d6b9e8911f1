using UnityEngine;

public class Config
{
	public static float heroMovingSpeed = 0.05f;
	public static float platformRate = 1;
	// Set by GameManager when it starts.
	public static bool playing = false;

	public static bool isPlayingGame()
	{
		return playing;
	}
}
