/*
 * Level 1 of stage 1 is always open; any other level is open once the progress saved for its
 * stage (PlayerPrefs "StageProgress" + stage, the highest level reached) reaches it.
 */
using UnityEngine;

public static class LevelLockManager
{
	public static bool IsLock(int stage, int level)
	{
		if (stage == 1 && level == 1)
			return false;
		return PlayerPrefs.GetInt("StageProgress" + stage) < level;
	}
}
