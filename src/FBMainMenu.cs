using UnityEngine;

/// <summary>
/// The Facebook friends popup of the exit page.
/// </summary>
public class FBMainMenu : MonoBehaviour
{
	public static FBMainMenu Instance;
	public static bool IsFBPopupOpened;
	public GameObject friendsPopup;

	void Awake()
	{
		Instance = this;
	}

	public void OpenPopup()
	{
		friendsPopup.SetActive(true);
		IsFBPopupOpened = true;
	}
}
