using UnityEngine;

/// <summary>
/// Kept across scenes: the dim black image, the coin store page and the level number.
/// </summary>
public class TargetBoard : MonoBehaviour
{
	public static TargetBoard obj;
	public GameObject blackImage;
	public GameObject storePage;

	public int LevelNo { get { return MironoLevelParserXML.currentLevel; } }

	void Awake()
	{
		obj = this;
		DontDestroyOnLoad(gameObject);
		HideBlackImage();
		storePage.SetActive(false);
	}

	public void ShowBlackImage() { blackImage.SetActive(true); }
	public void HideBlackImage() { blackImage.SetActive(false); }

	public void ShowStorepage()
	{
		storePage.SetActive(true);
	}

	/// <summary>The player's push notification setting, on unless turned off.</summary>
	public bool GetSaved_Notificationtatus()
	{
		return PlayerPrefs.GetInt("Notification", 1) == 1;
	}
}
