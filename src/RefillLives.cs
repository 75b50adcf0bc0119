/*
 * Tapping this object refills lives for 100 coins, but only when the saved life count is below
 * CountTimer.MAX_LIVES.
 */
using UnityEngine;

public class RefillLives : MonoBehaviour {

	int totalgoldcoins;
	int neededgoldcoins;




	// Use this for initialization
	void Start () {
	
	}
	void AfterClick()
    {
		RPlayer.obj.PlaySource5Clip (0, 1000);
		if (PlayerPrefs.GetInt ("GameLifes") < CountTimer.MAX_LIVES) {
			if(StoreManager.CHECK_COINS_AND_DEDUCT(100))
			{
			CountTimer.Instance.AddLives(CountTimer.MAX_LIVES);
			gameConfigs.mee.jarToast("Refilled 5 lifes!");
			GetMoreLifeAnim.obj.HideLifePage();
			Closeit board = FindObjectOfType<Closeit>();
				if(board)
				{
					board.BoardAnim();
				}
			}
			else
			{

				GetMoreLifeAnim.obj.HideLifePage();
				Closeit board = FindObjectOfType<Closeit>();
				// Without enough coins the life page still closes, and the store opens 1.5 s
				// later.
				Invoke("ShowBuyCoins", 1.5f);
				if(board)
				{
					board.BoardAnim();
				}
			}


		}
	}

	void OnMouseDown()
	{
		iTween.PunchScale(gameObject,iTween.Hash("x",0.5,"y",0.5,"time",0.5));
		// AfterClick runs 0.3 s into the 0.5 s punch, so the tap feedback shows before the page
		// closes.
		Invoke ("AfterClick",0.3f);
	}
	void ShowBuyCoins()
	{
		TargetBoard.obj.ShowStorepage ();
			StorePageAnim.obj.ShowButtonAnim();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
