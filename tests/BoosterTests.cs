/*
 * Drives the in-game booster strip through host commands and checks selection, the stock counts
 * shown, the level each booster unlocks at, and buying a pack when stock is empty. Stock and coins
 * are seeded in PlayerPrefs before the level loads, because the strip reads them then. Prefs start
 * cleared, so unseeded stock is zero.
 */
using UnityEngine;
using Xunit;

public class BoosterTests : HostTest
{
	/// <summary>
	/// Saves the eight-slot stock array. The purchase test shows MAGICBALL in slot 1, and the count
	/// test reads LOLYPOP from slot 0 and COLORCHANGER from slot 7.
	/// </summary>
	static void Stock(params int[] packs)
	{
		PlayerPrefsX.SetIntArray("powerPacks", packs);
	}

	[Fact]
	public void TapWithStockSelectsAndSecondTapDeselects()
	{
		// Two FREESWITCH packs in slot 5, used on level 12, the first level where FREESWITCH is
		// enabled.
		Stock(0, 0, 0, 0, 0, 2, 0, 0);
		// Set here so the test can check that deselecting clears it.
		ExtraPack.Switchfreely = true;
		Run("load InGame 12", "click FREESWITCH");
		Assert.Equal(StoreManager.FREESWITCH, Extrapack_btns.selectedPowerIs);
		// A selected button is scaled to 1.2 and goes back to 1 when deselected.
		Assert.Equal(1.2f, Find("FREESWITCH").transform.localScale.x, 3);
		Run("click FREESWITCH");
		Assert.Equal("None", Extrapack_btns.selectedPowerIs);
		Assert.Equal(1f, Find("FREESWITCH").transform.localScale.x, 3);
		Assert.False(ExtraPack.Switchfreely);
	}

	[Fact]
	public void SelectingAnotherBoosterMovesTheHighlight()
	{
		Stock(0, 0, 1, 1, 0, 0, 0, 0);
		Run("load InGame 1", "click ROCKET_H", "click ROCKET_V");
		Assert.Equal(StoreManager.ROCKET_V, Extrapack_btns.selectedPowerIs);
		Assert.Equal(1f, Find("ROCKET_H").transform.localScale.x, 3);
		Assert.Equal(1.2f, Find("ROCKET_V").transform.localScale.x, 3);
	}

	[Fact]
	public void NoTapActsWhileTheBoardCascadesOrTheGameIsOver()
	{
		Stock(0, 0, 1, 0, 0, 0, 0, 0);
		Run("load InGame 1");
		// The tap while the board is unsettled and the tap after game over must both be ignored.
		JMFRelay.isStabled = false;
		Run("click ROCKET_H");
		JMFRelay.isStabled = true;
		WinningConditions.obj.isGameOver = true;
		Run("click ROCKET_H");
		Assert.Equal("None", Extrapack_btns.selectedPowerIs);
	}

	[Fact]
	public void TapWithoutStockOpensTheConfirmPanel()
	{
		// No stock was seeded, so the tap opens the confirm panel naming the booster instead of
		// selecting it.
		Run("load InGame 1", "click COLORCHANGER");
		Assert.NotNull(Find("PurchaseConformPanel"));
		Assert.Contains("COLORCHANGER", BoosterStrip.obj.conformText.text);
		Assert.Equal(8, BoosterStrip.obj.shownOffer);
	}

	[Fact]
	public void LockedBoosterShowsTheLevelThatUnlocksIt()
	{
		// Level 6 is below CHOCOGRID's unlock level of 9, so only the lock popup appears.
		Run("load InGame 6", "click CHOCOGRID");
		Assert.NotNull(Find("BoosterLockPopup"));
		Assert.Equal("Grid Bomb unlocks at level 9", BoosterLockPopup.Obj.message.text);
		Assert.Null(Find("PurchaseConformPanel"));
	}

	/// <summary>
	/// Each row gives the enabled flags of the five locking boosters, which unlock at levels 5, 7,
	/// 9, 11 and 12. The rockets and the colour changer are expected enabled in every row.
	/// </summary>
	[Theory]
	[InlineData(4, false, false, false, false, false)]
	[InlineData(5, true, false, false, false, false)]
	[InlineData(7, true, true, false, false, false)]
	[InlineData(9, true, true, true, false, false)]
	[InlineData(11, true, true, true, true, false)]
	[InlineData(12, true, true, true, true, true)]
	public void BoostersUnlockAtTheirLevels(int level, bool lolypop, bool chocoPlus, bool chocoGrid, bool magicBall, bool freeSwitch)
	{
		Run("load InGame " + level);
		Assert.Equal(new[] { lolypop, chocoPlus, chocoGrid, magicBall, freeSwitch, true, true, true },
			new[] { BoosterStrip.LolyPopEnabled, BoosterStrip.ChacoPlusEnabled, BoosterStrip.ChacoGridEnabled, BoosterStrip.MagicStickEnabled,
				BoosterStrip.FreeSwitchEnabled, BoosterStrip.RocketHEnabled, BoosterStrip.RocketVEnabled, BoosterStrip.ColorChangerEnabled });
	}

	[Fact]
	public void YesBuysAPackOfThreeAndSavesIt()
	{
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, 100);
		Run("load InGame 11", "click MAGICBALL", "click Yes");
		Assert.Equal(100 - StoreManager.BOOSTER_PACK_PRICE, StoreManager.SHOWCOINS());
		Assert.Equal(new[] { 0, 3, 0, 0, 0, 0, 0, 0 }, StoreManager.getBoosterArray());
		Assert.Equal("3", Find("MAGICBALLCount").GetComponent<TextMesh>().text);
		Assert.Null(Find("PurchaseConformPanel"));
		Assert.Contains("POWERUP_BUY_STATUS/MAGICBALL", Analytics.gua.hits);
		Assert.Equal("None", Extrapack_btns.selectedPowerIs);
	}

	[Fact]
	public void YesShortOfCoinsOpensThePurchasePageAndTakesNothing()
	{
		// One coin short: Yes must leave the coins and all eight stock slots untouched and open
		// the store.
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, StoreManager.BOOSTER_PACK_PRICE - 1);
		Run("load InGame 1", "click ROCKET_V", "click Yes");
		Assert.Equal(StoreManager.BOOSTER_PACK_PRICE - 1, StoreManager.SHOWCOINS());
		Assert.Equal(new int[8], StoreManager.getBoosterArray());
		Assert.NotNull(Find("PurchaseStore"));
		Assert.Null(Find("PurchaseConformPanel"));
	}

	[Fact]
	public void NoClosesThePanelWithoutBuying()
	{
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, 500);
		Run("load InGame 1", "click ROCKET_H", "click No");
		Assert.Null(Find("PurchaseConformPanel"));
		Assert.Equal("None", Extrapack_btns.selectedPowerIs);
		Assert.Equal(500, StoreManager.SHOWCOINS());
	}

	[Fact]
	public void CountsShowAndZeroShowsPlus()
	{
		// A zero count shows '+' instead of a number.
		Stock(2, 0, 5, 0, 0, 0, 0, 1);
		Run("load InGame 1");
		Assert.Equal("2", Find("LOLYPOPCount").GetComponent<TextMesh>().text);
		Assert.Equal("+", Find("MAGICBALLCount").GetComponent<TextMesh>().text);
		Assert.Equal("1", Find("COLORCHANGERCount").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ColorbombPicksOneOfTheLevelsCandyColours()
	{
		Run("load InGame 3");
		// The colour is picked at random, so 40 rounds sample it. Assert.InRange includes both
		// ends, and the sprite must be that colour's skin of piece type 0.
		for (int i = 0; i < 40; i++)
		{
			Run("send BoosterStrip colorbomb");
			Assert.InRange(ExtraPack.ColorPowerNumber, 0, MironoLevelParserXML.currentLevelVo.activeCandyNums);
			Assert.Same(JMFUtils.gm.pieceTypes[0].skin[ExtraPack.ColorPowerNumber].GetComponent<SpriteRenderer>().sprite,
				ExtraPack.mee.colorchangerPwr.GetComponent<SpriteRenderer>().sprite);
		}
	}
}
