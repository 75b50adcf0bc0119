using UnityEngine;

/// <summary>
/// The strip of booster buttons: which boosters this level allows, the highlight of the selected
/// one, and the purchase confirm panel.
/// </summary>
public class BoosterStrip : MonoBehaviour
{
	public static BoosterStrip obj;
	public static bool LolyPopEnabled, MagicStickEnabled, RocketHEnabled, RocketVEnabled;
	public static bool ChacoPlusEnabled, FreeSwitchEnabled, ChacoGridEnabled, ColorChangerEnabled;
	public GameObject PurchaseConformPanel;
	public TextMesh conformText;
	public int shownOffer;

	void Awake()
	{
		obj = this;
		PurchaseConformPanel.SetActive(false);
	}

	void Start()
	{
		// Each booster unlocks at the level that its lock popup in Extrapack_btns names.
		int level = MironoLevelParserXML.currentLevel;
		LolyPopEnabled = level >= 5;
		ChacoPlusEnabled = level >= 7;
		ChacoGridEnabled = level >= 9;
		MagicStickEnabled = level >= 11;
		FreeSwitchEnabled = level >= 12;
		RocketHEnabled = RocketVEnabled = ColorChangerEnabled = true;
	}

	public void HiLightIcon(string name)
	{
		foreach (GameObject btn in ExtraPack.mee.specialPacks_btns)
		{
			if (btn.name == name)
				btn.transform.localScale = Vector3.one * 1.2f;
		}
	}

	public void HiLightDownToNorm()
	{
		foreach (GameObject btn in ExtraPack.mee.specialPacks_btns)
			btn.transform.localScale = Vector3.one;
	}

	public void ShowPurchaseConform(int offer)
	{
		shownOffer = offer;
		conformText.text = "Buy 3 " + Extrapack_btns.selectedPowerIs + " for " + StoreManager.BOOSTER_PACK_PRICE + " coins?";
		PurchaseConformPanel.SetActive(true);
	}

	public void HidePurchaseConform()
	{
		PurchaseConformPanel.SetActive(false);
	}
}
