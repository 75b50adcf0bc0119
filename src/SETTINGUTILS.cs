using UnityEngine;

/// <summary>
/// The sound and music settings, on unless the player turned them off.
/// </summary>
public static class SETTINGUTILS
{
	public static bool sound = true;
	public static bool music = true;

	public static void GetSaved_SoundStatus() { sound = PlayerPrefs.GetInt("Sound", 1) == 1; }
	public static void GetSaved_MusicStatus() { music = PlayerPrefs.GetInt("Music", 1) == 1; }
	public static void saveSoundKey() { PlayerPrefs.SetInt("Sound", sound ? 1 : 0); }
	public static void saveMusicKey() { PlayerPrefs.SetInt("Music", music ? 1 : 0); }
}
