using UnityEngine;

/// <summary>
/// The level's state, shared through statics. Each level holds one; Awake clears what the last
/// level left, since statics outlive a scene.
/// </summary>
public class GlobalGameHandler : MonoBehaviour {

	public static int LevelNo;
	public static bool LevelSuccessFlag;
	public static bool LevelOverFlag;
	public static bool LevelTimesUpFlag;
	public static int breakCount;
	// The player's health, which police touches and traffic hits lower.
	public static float damage_player;

	void Awake () {
		// LevelNo is set by the level select, so it stays.
		LevelSuccessFlag = false;
		LevelOverFlag = false;
		LevelTimesUpFlag = false;
		breakCount = 0;
		damage_player = 30;
	}
}
