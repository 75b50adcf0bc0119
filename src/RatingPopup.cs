/*
 * Shows a rating popup one second after load when the current level is in gameConfigs' list, and
 * shows or hides it by scale (0.3 visible, zero hidden) along with TargetBoard's black overlay.
 */
using UnityEngine;

public class RatingPopup : MonoBehaviour {
	public static RatingPopup mee;
	// Use this for initialization
	void Awake () {
		mee = this;
		Invoke ("CheckForRating", 1);
	}

	void CheckForRating()
	{
		Debug.Log ("-----" + gameConfigs.currentLevelNumberU5);
		if (gameConfigs.mee && gameConfigs.mee.ratingPopupInThisLevels.Contains(gameConfigs.currentLevelNumberU5)) {
			Debug.Log ("OpenRatingPopup");
			OpenRatingPopup ();
		}
	}

	public void OpenRatingPopup()
	{
		if (TargetBoard.obj) {
			TargetBoard.obj.ShowBlackImage();
		}
		gameObject.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
	}

	public void CloseRatingPopup()
	{
		if (TargetBoard.obj) {
			TargetBoard.obj.HideBlackImage();
		}
		gameObject.transform.localScale = Vector3.zero;
	}
}
