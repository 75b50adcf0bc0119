using UnityEngine;

/// <summary>
/// Kept across scenes; tells its listeners each time a scene has loaded.
/// </summary>
public class GameConfigs2015 : MonoBehaviour
{
	public static GameConfigs2015 mee;
	public static event System.Action CheckSkipLevelEvent;
	/// <summary>Granted by a "fulllives" push: no life is lost while it holds.</summary>
	public bool GotUnlimitedLives;

	void Awake()
	{
		mee = this;
	}

	void OnLevelWasLoaded(int level)
	{
		if (CheckSkipLevelEvent != null)
			CheckSkipLevelEvent();
	}
}
