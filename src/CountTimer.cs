using UnityEngine;

/// <summary>
/// The player's lives, saved under "GameLifes": five on a first run, never more than five.
/// </summary>
public class CountTimer : MonoBehaviour
{
	public static CountTimer Instance;
	public const int MAX_LIVES = 5;

	void Awake()
	{
		Instance = this;
		if (!PlayerPrefs.HasKey("GameLifes"))
			PlayerPrefs.SetInt("GameLifes", MAX_LIVES);
	}

	public void DecreaseLive()
	{
		if (GameConfigs2015.mee.GotUnlimitedLives)
			return;
		PlayerPrefs.SetInt("GameLifes", System.Math.Max(0, PlayerPrefs.GetInt("GameLifes") - 1));
	}

	public void AddLives(int n)
	{
		PlayerPrefs.SetInt("GameLifes", System.Math.Min(MAX_LIVES, PlayerPrefs.GetInt("GameLifes") + n));
	}
}
