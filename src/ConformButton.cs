using UnityEngine;

/// <summary>
/// The Yes or No button of the booster purchase confirm panel.
/// </summary>
public class ConformButton : MonoBehaviour
{
	public bool isYes;

	void OnMouseUpAsButton()
	{
		if (isYes)
		{
			Extrapack_btns.ConformPurchasesBooster();
			ExtraPack.mee.updatePowerpackText();
		}
		else
		{
			Extrapack_btns.ClearPurchases();
			BoosterStrip.obj.HidePurchaseConform();
		}
	}
}
