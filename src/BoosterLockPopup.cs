using UnityEngine;

/// <summary>
/// Tells which level unlocks a locked booster; a tap closes it.
/// </summary>
public class BoosterLockPopup : MonoBehaviour
{
	public static BoosterLockPopup Obj;
	public SpriteRenderer icon;
	public Sprite[] icons;
	public TextMesh message;

	void Awake()
	{
		Obj = this;
		gameObject.SetActive(false);
	}

	public void ShowBoosterLockpopup(int iconIndex, string boosterName, int level)
	{
		icon.sprite = icons[iconIndex];
		message.text = boosterName + " unlocks at level " + level;
		gameObject.SetActive(true);
	}

	void OnMouseUpAsButton()
	{
		gameObject.SetActive(false);
	}
}
