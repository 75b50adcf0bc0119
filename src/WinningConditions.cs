using UnityEngine;

/// <summary>
/// Ends the level, or lets it go on for coins after the moves or the time ran out.
/// </summary>
public class WinningConditions : MonoBehaviour
{
	public static WinningConditions obj;
	public static bool isoutofMovesAndTime;
	public bool isGameOver;
	public GameObject waterCam;

	void Awake()
	{
		obj = this;
		isoutofMovesAndTime = false;
	}

	public void GAMEOVER(int extraMoves)
	{
		isGameOver = true;
		PopUpNavigator.obj.ShowLevelFail();
	}

	public void GAMECONTINUE()
	{
		if (Continue())
			PopUpNavigator.obj.hideNoMovesPop();
	}

	public void TIME_GAMECONTINUE()
	{
		if (Continue())
			PopUpNavigator.obj.hideNoTimePop();
	}

	// Paid: the game resumes; short of coins: the purchase page opens.
	bool Continue()
	{
		if (!StoreManager.CHECK_COINS_AND_DEDUCT(StoreManager.CONTINUE_PRICE))
		{
			PopUpNavigator.obj.ShowPurchasePage();
			return false;
		}
		isoutofMovesAndTime = false;
		GameManager.gamePaused = false;
		return true;
	}
}
