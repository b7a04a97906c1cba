/*
 * Static fields shared as game state across the scripts: shield and laviation flags, car choice,
 * speeds, and per-run counters that RoadControl resets.
 */
using UnityEngine;

public class GameVARS {
	//power
	public static bool Shield;
	public static int CarSelection;
	public static int DriveMode = 1;
	public static bool laviation_active;
	public static bool CanLaviate;
	public static float CarSpeedGlobal = 15;
	public static float CarAccel = 4;
	public static bool OnLeftLine;
	public static bool ShieldActive;
	public static float LineCounter;
	public static float RoadSpeed;
	public static float Duration;
	public static int HeadCount;
}
