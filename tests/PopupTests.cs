/*
 * Exercises the in-level popups: level complete with its star string and cloud upload, level fail
 * with its life loss, ad, analytics and skip board, the out-of-moves and out-of-time offers, the
 * purchase page, skip settings, audio toggles, the settings menu, reopening the previous popup and
 * the back-button boards. Tests set game flags directly, send the messages the game would send,
 * and read PlayerPrefs, GameObjects and the recorded ad and analytics calls.
 */
using System.Xml;
using UnityEngine;
using Xunit;

public class PopupTests : HostTest
{
	/// <summary>
	/// One digit per level, level 1 first, padded with zeros to twelve digits.
	/// </summary>
	static string Stars { get { return PlayerPrefs.GetString(StoreManager.levelstarsStr); } }

	[Fact]
	public void LevelCompleteSavesStarsAndSendsThemWhenSignedIn()
	{
		FB.IsLoggedIn = true;
		// Two earlier fails; completing the level must reset the counter to 0.
		PopUpNavigator.FailCounter = 2;
		Run("load InGame 3");
		Assert.Equal("000000000000", Stars);
		// A bar value of 50 earns two stars, written to the third digit for level 3 and copied to
		// the cloud user data while signed in.
		bar.barDisplay = 50;
		Run("send PopUpNavigator ShowLeveComplete");
		Assert.Equal("002000000000", Stars);
		Assert.Equal(Stars, PlayFab.PlayFabClientAPI.userData[StoreManager.levelstarsStr]);
		Assert.NotNull(Find("LevelCom"));
		Assert.Equal(0, PopUpNavigator.FailCounter);
		// In challenge mode nothing is uploaded.
		LController.ChallengeMode = true;
		PlayFab.PlayFabClientAPI.userData.Clear();
		Run("send PopUpNavigator ShowLeveComplete");
		Assert.Empty(PlayFab.PlayFabClientAPI.userData);
	}

	/// <summary>
	/// Rows are bar value, saved digit for level 3 and expected digit: 60 gives 3, 59 gives 2 and
	/// 35 gives 1. A higher saved digit, such as 3 against 59, is kept. The four-digit saved string
	/// comes back padded to twelve, and because the player is signed out nothing is uploaded.
	/// </summary>
	[Theory]
	[InlineData(60, '0', '3')]
	[InlineData(59, '0', '2')]
	[InlineData(59, '3', '3')]
	[InlineData(35, '0', '1')]
	[InlineData(35, '2', '2')]
	public void StarDigitFollowsTheBarAndIsNeverLowered(float barDisplay, char saved, char expected)
	{
		PlayerPrefs.SetString(StoreManager.levelstarsStr, "10" + saved + "1");
		PlayFab.PlayFabClientAPI.userData.Clear();
		Run("load InGame 3");
		bar.barDisplay = barDisplay;
		Run("send PopUpNavigator ShowLeveComplete");
		Assert.Equal("10" + expected + "100000000", Stars);
		Assert.Empty(PlayFab.PlayFabClientAPI.userData);
	}

	[Fact]
	public void LevelFailTakesALifePausesAndRunsTheAdThenAnalytics()
	{
		// The first fail takes a life, 5 to 4, pauses and shows the fail page without the skip
		// board.
		Run("load InGame 2", "send PopUpNavigator ShowLevelFail");
		Assert.Equal(4, PlayerPrefs.GetInt("GameLifes"));
		Assert.True(GameManager.gamePaused);
		Assert.NotNull(Find("LevelFailNew"));
		Assert.Null(Find("SkipLevelBg"));
		int ads = ChartboostSDK.Chartboost.requests.Count;
		// The fail-page ad is requested only after LfAdDelay seconds, and the level 2 analytics
		// hit only after a further wait.
		Run("wait " + gameConfigs.LfAdDelay);
		Assert.Equal(ads + 1, ChartboostSDK.Chartboost.requests.Count);
		Assert.Equal(gameConfigs.LEVELFAIL_page, ChartboostSDK.Chartboost.requests[ads]);
		Assert.DoesNotContain("LF/L2", Analytics.gua.hits);
		Run("wait 2");
		Assert.Contains("LF/L2", Analytics.gua.hits);
	}

	[Fact]
	public void ThirdFailInARowShowsTheSkipBoard()
	{
		// The skip board appears on the third fail in a row, and the counter goes back to 0.
		Run("load InGame 1", "send PopUpNavigator ShowLevelFail", "send PopUpNavigator ShowLevelFail");
		Assert.Null(Find("SkipLevelBg"));
		Run("send PopUpNavigator ShowLevelFail");
		Assert.NotNull(Find("SkipLevelBg"));
		Assert.Equal(0, PopUpNavigator.FailCounter);
	}

	[Fact]
	public void OutOfMovesOkEndsTheLevel()
	{
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, 70);
		// Without the out-of-moves flag the popup does not open.
		Run("load InGame 1", "send PopUpNavigator showNoMovesPop");
		Assert.Null(Find("NoMovesPopup"));
		WinningConditions.isoutofMovesAndTime = true;
		Run("send PopUpNavigator showNoMovesPop");
		// The popup shows the saved coin total. OK ends the game and opens the fail page.
		Assert.Equal("70", PopUpNavigator.obj.totalcoins.GetComponent<TextMesh>().text);
		Assert.NotNull(Find("blackbg"));
		Run("send PopUpNavigator OkClicked");
		Assert.Null(Find("NoMovesPopup"));
		Assert.True(WinningConditions.obj.isGameOver);
		Assert.NotNull(Find("LevelFailNew"));
	}

	[Fact]
	public void KeepPlayingPaysToGoOnOrOpensTheStore()
	{
		// Exactly CONTINUE_PRICE coins pay for one continue. The flag is set on both sides of the
		// load so it is true when the popup is asked for.
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, StoreManager.CONTINUE_PRICE);
		WinningConditions.isoutofMovesAndTime = true;
		Run("load InGame 1");
		WinningConditions.isoutofMovesAndTime = true;
		// Keep playing on the time popup spends the whole balance, clears the flag and closes the
		// popup.
		Run("send PopUpNavigator showNoTimePop", "send PopUpNavigator TimekeepPlayin");
		Assert.Null(Find("NoTimePopup"));
		Assert.False(WinningConditions.isoutofMovesAndTime);
		Assert.Equal(0, StoreManager.SHOWCOINS());
		WinningConditions.isoutofMovesAndTime = true;
		// With 0 coins, keep playing leaves the moves popup open, opens the store and keeps the
		// game paused.
		Run("send PopUpNavigator showNoMovesPop", "send PopUpNavigator KeepPlayingClicked");
		Assert.NotNull(Find("NoMovesPopup"));
		Assert.NotNull(Find("PurchaseStore"));
		Assert.True(GameManager.gamePaused);
	}

	[Fact]
	public void PurchasePagePausesUntilClosed()
	{
		Run("load InGame 1", "send PopUpNavigator ShowPurchasePage");
		Assert.True(GameManager.gamePaused);
		Run("send PopUpNavigator HidePurchases");
		Assert.False(GameManager.gamePaused);
		Assert.Null(Find("PurchaseStore"));
		// In this timed show-then-hide sequence, the game is still paused after the final wait.
		Run("send PopUpNavigator ShowPurchasePage", "wait 0.3", "send PopUpNavigator HidePurchases", "wait 0.4");
		Assert.True(GameManager.gamePaused);
	}

	[Fact]
	public void SkipSettingFromGameconfigsKeepsTheSkipButtons()
	{
		// Skip is on in the default config, so both skip buttons show, and the board shows the
		// cost and the 40 saved coins.
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, 40);
		Run("load InGame 1");
		Assert.True(BribeviaLogoAnim.isSkipLeelbtn);
		Assert.True(PopUpNavigator.obj.skiptimeBtn.activeSelf && PopUpNavigator.obj.skipmoveBtn.activeSelf);
		Run("send PopUpNavigator ShowSkipLevelBoard");
		Assert.Equal(StoreManager.skiplevel_amt.ToString(), PopUpNavigator.obj.skiplevelcost.text);
		Assert.Equal("Available 40", PopUpNavigator.obj.skiptotalmoney.text);
		Run("send PopUpNavigator HideSkipLevelBoard");
		Assert.Null(Find("SkipLevelBg"));
	}

	[Fact]
	public void SkipSettingOffHidesTheSkipButtonsOnTheNextLoad()
	{
		((XmlElement)gameConfigs.mee.xmlDoc.SelectSingleNode("gameconfigs/skip")).SetAttribute("On", "0");
		// The loaded config XML is edited before the load, which reads it.
		Run("load InGame 1");
		Assert.False(BribeviaLogoAnim.isSkipLeelbtn);
		Assert.False(PopUpNavigator.obj.skiptimeBtn.activeSelf || PopUpNavigator.obj.skipmoveBtn.activeSelf);
	}

	[Fact]
	public void SoundAndMusicTogglesAreSavedAndApplied()
	{
		// Off is saved as 0 and mutes the player. The reload must restore the audio player's flags
		// and the toggle buttons from those values.
		Run("load InGame 1", "send PopUpNavigator SoundOff", "send PopUpNavigator MusicOff");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.True(RPlayer.obj.ismutesound && RPlayer.obj.ismutemusic);
		Assert.False(RPlayer.obj.MUSICSOURCE.isPlaying);
		Run("load InGame 1");
		Assert.False(PopUpNavigator.obj.ap.enableSoundFX || PopUpNavigator.obj.ap.enableMusic);
		Assert.NotNull(Find("sound_off"));
		Assert.Null(Find("music_on"));
		Assert.False(PopUpNavigator.obj.ap.bgmPlayer.isPlaying);
		Run("send PopUpNavigator SoundOn", "send PopUpNavigator MusicOn");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(PopUpNavigator.obj.ap.bgmPlayer.isPlaying);
		Assert.NotNull(Find("music_on"));
	}

	[Fact]
	public void SettingsMenuSlidesInAndOut()
	{
		// The first message slides the music button to -1.52 and shows the black backing. The
		// second closes the menu, back to -3.94 with the sound button scaled to 0.
		Run("load InGame 1", "send PopUpNavigator ShowExitButtons", "wait 1.2");
		GameObject music = PopUpNavigator.obj.musicBtn;
		Assert.Equal(-1.52f, music.transform.localPosition.y, 3);
		Assert.Equal(1f, PopUpNavigator.obj.Exit.transform.localScale.x, 3);
		Assert.Equal(-33f, music.transform.parent.position.z);
		Assert.NotNull(Find("blackbg"));
		Run("send PopUpNavigator ShowExitButtons", "wait 0.8");
		Assert.Equal(-3.94f, music.transform.localPosition.y, 3);
		Assert.Equal(0f, PopUpNavigator.obj.soundBtn.transform.localScale.x, 3);
		Assert.Null(Find("blackbg"));
		Assert.Null(Find("waterCam"));
	}

	[Fact]
	public void PreviousPopupReopens()
	{
		Run("load InGame 1", "send PopUpNavigator ShowPurchasePage", "send PopUpNavigator ShowPrevPopup", "wait 0.1");
		Assert.NotNull(Find("PurchaseStore"));
		int ads = ChartboostSDK.Chartboost.requests.Count;
		// Going back from the fail page restores the store, and going back again reopens the fail
		// page. The life, the fail count and the ad are still taken only once.
		Run("send PopUpNavigator ShowLevelFail", "send PopUpNavigator ShowPrevPopup");
		Assert.Null(Find("LevelFailNew"));
		Run("wait 0.1");
		Assert.NotNull(Find("PurchaseStore"));
		Assert.NotNull(Find("blackbg"));
		Run("send PopUpNavigator ShowPrevPopup", "wait " + (gameConfigs.LfAdDelay + 0.5f));
		Assert.NotNull(Find("LevelFailNew"));
		Assert.Equal(4, PlayerPrefs.GetInt("GameLifes"));
		Assert.Equal(1, PopUpNavigator.FailCounter);
		Assert.Equal(ads + 1, ChartboostSDK.Chartboost.requests.Count);
	}

	[Fact]
	public void BackInALevelShowsTheQuitBoardAndHideResumes()
	{
		// Inside a running level, back shows the quit board, pauses and plays ScoreMinus on source
		// 5, with no exit page. Hiding it resumes the game.
		Run("load InGame 1", "send ExitPage showNewExitU5");
		Assert.NotNull(Find("QuitBoard"));
		Assert.True(GameManager.gamePaused && gameConfigs.ismoreGamesShowing);
		Assert.Same(RPlayer.obj.source5clips[(int)PowerClips.ScoreMinus], RPlayer.obj.SOURCE5.clip);
		Assert.Null(Find("newExitBG"));
		Run("send ExitPage hideNewExitU5");
		Assert.Null(Find("QuitBoard"));
		Assert.False(GameManager.gamePaused || gameConfigs.ismoreGamesShowing);
	}

	[Fact]
	public void BackOnTheMapOrAfterTheLevelEndedShowsTheExitPage()
	{
		// On the map, or once the level has failed, back shows the exit page instead of the quit
		// board.
		Run("send ExitPage showNewExitU5");
		Assert.NotNull(Find("Exitcam"));
		Assert.NotNull(Find("newExitBG"));
		Run("send ExitPage hideNewExitU5", "load InGame 1", "send PopUpNavigator ShowLevelFail", "send ExitPage showNewExitU5");
		Assert.NotNull(Find("newExitBG"));
		Assert.Null(Find("QuitBoard"));
	}
}
