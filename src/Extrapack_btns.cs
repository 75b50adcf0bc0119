/*
 * Handles taps on the in-game booster buttons and the purchase of boosters. A tap stores the
 * button's object name in selectedPowerIs and compares it with the StoreManager booster names.
 * Each booster owns a fixed slot, 0 to 7, in ExtraPack.powerPacks and in clickcount. A booster
 * with stock toggles between selected and deselected, one without stock opens the purchase
 * confirmation, and a locked one mostly opens the lock popup. ConformPurchasesBooster later buys
 * the remembered booster, adds three to its slot and saves the array.
 */
using UnityEngine;

public class Extrapack_btns : MonoBehaviour
{

	/// <summary>
	/// Name of the tapped or selected booster, or "None" when there is none.
	/// </summary>
	public static string selectedPowerIs = "None";
	public static string powerOnpanel = "None";
	/// <summary>
	/// Display names for the lock popup; each index matches the first argument passed with it to
	/// ShowBoosterLockpopup.
	/// </summary>
	public static string[] powerupnames={"Digger", "Zip Zap", "Grid Bomb", "Rainbow Fruit", "Swapper"};
	/// <summary>
	/// One flag per booster slot, where 1 means that booster is selected. The array is static, so
	/// all button instances share one selection state.
	/// </summary>
	static int[] clickcount;


	void Start() {
		// Every button instance runs this and replaces the shared array, so any previous selection
		// flags are dropped.
		clickcount = new int[8];
		selectedPowerIs = "None";
	}

	public static void ClearPurchases()
	{	
		selectedPowerIs = "None";
	}

	/// <summary>
	/// Callers run this before selecting a booster, so that at most one flag is 1 at a time.
	/// </summary>
	public static void clearSelections()
	{
		BoosterStrip.obj.HiLightDownToNorm();
		for(int i=0;i<clickcount.Length;i++)
		{
			clickcount[i] = 0;
		}
	}

	/// <summary>
	/// Runs after the purchase confirmation opens: it refreshes the count labels and drops any
	/// selection.
	/// </summary>
	void commonCodeForPowerUps(){
		Debug.Log("deselct effect");
		BoosterStrip.obj.HiLightDownToNorm();
		ExtraPack.mee.updatePowerpackText();
		clearSelections();
	}

	/// <summary>
	/// Must run while selectedPowerIs still holds the name set by the tap, and at most one branch
	/// matches it. A successful store call adds three to that slot, and a failed one opens the
	/// purchase page. Either way the confirmation is hidden.
	/// </summary>
	public static void ConformPurchasesBooster()
	{	
		if(selectedPowerIs == StoreManager.LOLYPOP)
		{
			if(StoreManager.GET_LOLYPOP())
			{
				ExtraPack.powerPacks[0] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.LOLYPOP ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			
			BoosterStrip.obj.HidePurchaseConform();
		}
		if(selectedPowerIs == StoreManager.MAGICBALL)
		{
			if(StoreManager.GET_MAGICALBALL())
			{
				ExtraPack.powerPacks[1] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.MAGICBALL ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			BoosterStrip.obj.HidePurchaseConform();
		}
		if(selectedPowerIs == StoreManager.ROCKET_H)
		{
			if(StoreManager.GETROWCLEAR_BOOSTER())
			{
				ExtraPack.powerPacks[2] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.ROCKET_H ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			BoosterStrip.obj.HidePurchaseConform();
		}
		if(selectedPowerIs == StoreManager.ROCKET_V)
		{
			if(StoreManager.GETCOLUMNCLEAR_BOOSTER())
			{
				ExtraPack.powerPacks[3] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.ROCKET_V ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			BoosterStrip.obj.HidePurchaseConform();
		}
		if(selectedPowerIs == StoreManager.CHOCO_PLUS_PWR)
		{
			if(StoreManager.GET_CHOCOPLUSPOWER())
			{
				ExtraPack.powerPacks[4] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.CHOCO_PLUS_PWR ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			BoosterStrip.obj.HidePurchaseConform();
		}
		if(selectedPowerIs == StoreManager.FREESWITCH)
		{
			if(StoreManager.GET_FREESWITCH())
			{
				ExtraPack.powerPacks[5] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.FREESWITCH ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			BoosterStrip.obj.HidePurchaseConform();
		}
		if(selectedPowerIs == StoreManager.CHOCOGRID)
		{
			if(StoreManager.GET_CHOCOGRID())
			{
				ExtraPack.powerPacks[6] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.CHOCOGRID ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			BoosterStrip.obj.HidePurchaseConform();
		}
		if(selectedPowerIs == StoreManager.COLORCHANGER)
		{
			if(StoreManager.GET_COLORCHANGER())
			{
				ExtraPack.powerPacks[7] += 3;
				ListenerClass.sendEventTypeOf( M3MEvents.POWERUP_BUY_STATUS,StoreManager.COLORCHANGER ); //Analytics
			}else{
				PopUpNavigator.obj.ShowPurchasePage ();}
			BoosterStrip.obj.HidePurchaseConform();
		}

		// The array is saved even when nothing matched or the purchase failed, and only then is
		// the selection reset to "None".
		StoreManager.saveBoosterArray (ExtraPack.powerPacks);
		ClearPurchases ();
	}

	void OnMouseUpAsButton()
	{

        // Taps are ignored once the game is over or while JMFRelay.isStabled is false.
        if( !WinningConditions.obj.isGameOver && JMFRelay.isStabled) {
            // The button's object name must equal one of the StoreManager booster names for any
            // branch below to run.
            selectedPowerIs = transform.name;

        if(selectedPowerIs == StoreManager.LOLYPOP)
        {
			if(BoosterStrip.LolyPopEnabled){
				if( ExtraPack.powerPacks[0] > 0)
				{
					// The first tap, with flag 0, clears the other selections and selects this
					// one, and a second tap deselects it. Example: tapping the lollipop with stock
					// 2 sets flag 0 to 1 and highlights the icon; tapping again clears all flags
					// and sets selectedPowerIs to "None".
					if(clickcount[0] <= 0)
					{
						clearSelections();
						clickcount[0] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);

					}else
					{
						clearSelections();
						selectedPowerIs = "None";
					}
				}else{
					
					// With no stock, selectedPowerIs keeps the booster name, so
					// ConformPurchasesBooster knows which booster to buy.
					BoosterStrip.obj.ShowPurchaseConform(1);
					commonCodeForPowerUps();
				}
			} else{
				// Only the first two arguments are tied to powerupnames; the last number is passed
				// through as is.
				BoosterLockPopup.Obj.ShowBoosterLockpopup(0,Extrapack_btns.powerupnames[0], 5);
			}
        } 
        // The branches are plain ifs, not else-if. A name matches only one, and a branch that sets
        // "None" cannot trigger a later branch.
        if(selectedPowerIs == StoreManager.MAGICBALL)
        {
			if(BoosterStrip.MagicStickEnabled){
				if( ExtraPack.powerPacks[1] > 0)
				{
					if(clickcount[1] <= 0)
					{
						clearSelections();
						clickcount[1] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);
					}else{
						selectedPowerIs = "None";
						clearSelections();
					}
				}else{
					
					BoosterStrip.obj.ShowPurchaseConform(2);
					commonCodeForPowerUps();
				}
			}else{
				BoosterLockPopup.Obj.ShowBoosterLockpopup(3,Extrapack_btns.powerupnames[3], 11);
			}
        }
        if(selectedPowerIs == StoreManager.ROCKET_H)
        {
			// This branch, like the ROCKET_V and COLORCHANGER branches, has no else, so tapping it
			// while disabled does nothing.
			if(BoosterStrip.RocketHEnabled){
				if( ExtraPack.powerPacks[2] > 0)
				{
					if(clickcount[2] <= 0)
					{
						clearSelections();
						clickcount[2] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);
					}else{
						selectedPowerIs = "None";
						clearSelections();
					}
				}else{
					
					BoosterStrip.obj.ShowPurchaseConform(8);
					commonCodeForPowerUps();
				}
			}
        }
        if(selectedPowerIs == StoreManager.ROCKET_V)
        {
			if(BoosterStrip.RocketVEnabled){
                if( ExtraPack.powerPacks[3] > 0)
                {
					if(clickcount[3] <= 0)
					{
						clearSelections();
						clickcount[3] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);
					}else{
						selectedPowerIs = "None";
						clearSelections();
					}
                }else{
                    
                   	BoosterStrip.obj.ShowPurchaseConform(8);
                    commonCodeForPowerUps();
                }
			}
        }
        if(selectedPowerIs == StoreManager.CHOCO_PLUS_PWR)
        {
			if(BoosterStrip.ChacoPlusEnabled){
				if( ExtraPack.powerPacks[4] > 0)
				{
					if(clickcount[4] <= 0)
					{
						clearSelections();
						clickcount[4] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);

					}else{
						selectedPowerIs = "None";
						clearSelections();
					}
				}else{
					BoosterStrip.obj.ShowPurchaseConform(3);
					commonCodeForPowerUps();
				}
			}else{

				BoosterLockPopup.Obj.ShowBoosterLockpopup(1,Extrapack_btns.powerupnames[1], 7);
			}
        }
        if(selectedPowerIs == StoreManager.FREESWITCH)
        {
			if(BoosterStrip.FreeSwitchEnabled){
				if( ExtraPack.powerPacks[5] > 0)
				{
					if(clickcount[5] <= 0)
					{
						clearSelections();
						clickcount[5] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);

					}else{
						selectedPowerIs = "None";
						clearSelections();

						// Deselecting free switch also turns off ExtraPack.Switchfreely; no other
						// branch here resets that flag.
						ExtraPack.Switchfreely = false;
						Debug.Log("Free Switch Deactivated..");
					}
				}else{
					
				BoosterStrip.obj.ShowPurchaseConform(4);
				commonCodeForPowerUps();
				}
			}else{
				BoosterLockPopup.Obj.ShowBoosterLockpopup(4,Extrapack_btns.powerupnames[4], 12);
			}
        }
        // Slot 6 holds the grid booster; the lock popup uses name index 2.
        if(selectedPowerIs == StoreManager.CHOCOGRID)
        {	
			if(BoosterStrip.ChacoGridEnabled){
				if( ExtraPack.powerPacks[6] > 0)
				{
					if(clickcount[6] <= 0)
					{
						clearSelections();
						clickcount[6] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);

					}else{
						selectedPowerIs = "None";
						clearSelections();
					}
				}else{
					
					BoosterStrip.obj.ShowPurchaseConform(5);
					commonCodeForPowerUps();
				}
			}else{
				BoosterLockPopup.Obj.ShowBoosterLockpopup(2,Extrapack_btns.powerupnames[2], 9);
			}
        }
        if(selectedPowerIs == StoreManager.COLORCHANGER)
        {	
			if(BoosterStrip.ColorChangerEnabled){
				// The colour changer uses slot 7, the last slot in clickcount and in the booster
				// array.
				if( ExtraPack.powerPacks[7] > 0)
				{
					if(clickcount[7] <= 0)
					{
						clearSelections();
						clickcount[7] = 1;
						BoosterStrip.obj.HiLightIcon(selectedPowerIs);

					}else{
						selectedPowerIs = "None";
						clearSelections();
					}
				}else{
					
					BoosterStrip.obj.ShowPurchaseConform(8);
					commonCodeForPowerUps();
				}
			}
        }
        }
	}
}
