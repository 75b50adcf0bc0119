/*
 * Covers the map-side services: the signed-in invite and ask-lives overlays, the audio player's
 * sources, refilling lives for coins, the rating popup, push payloads, local reminders and the
 * lives cap. Most tests send clicks or messages through the host and read GameObjects or
 * PlayerPrefs. The audio tests call the player directly and use waits to let clips end.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MapAndServiceTests : HostTest
{
	[Fact]
	public void InviteOnlyAndAskLivesOverlaysWhenSignedIn()
	{
		// Signed out, the invite overlay is not shown at all.
		Run("send ExitPage ShowInviteOnly");
		Assert.Null(Find("InviteBtn"));
		FB.IsLoggedIn = true;
		Run("send ExitPage ShowInviteOnly");
		// Signed in, the invite parts appear without the ask-lives list, and the level controller
		// stays disabled until the overlay is hidden.
		Assert.True(new[] { "Exitcam", "Close", "BG", "Tint", "InviteBtn", "fbinvitetext", "FriendListPopup" }.All(n => Find(n) != null));
		Assert.Null(Find("AllFriends"));
		Assert.True(FBMainMenu.IsFBPopupOpened);
		Assert.False(LController.isEnabled);
		Run("send ExitPage HideInviteOnly");
		Assert.Null(Find("InviteBtn"));
		Assert.True(LController.isEnabled);
		Run("send ExitPage ShowBGAskLives");
		Assert.True(new[] { "AllFriends", "AppFriends", "Send", "SelectAll", "Tint" }.All(n => Find(n) != null));
		Assert.False(LController.isEnabled);
	}

	[Fact]
	public void MusicPlaysFromTheStartAndFollowsTheSwitches()
	{
		RPlayer rp = RPlayer.obj;
		Assert.True(rp.MUSICSOURCE.isPlaying && rp.MUSICSOURCE.loop);
		rp.DisableMusic();
		Assert.False(rp.MUSICSOURCE.isPlaying);
		// While music is disabled, a play request stays silent; only EnableMusic restarts it.
		rp.PlayBgM(true);
		Assert.False(rp.MUSICSOURCE.isPlaying);
		rp.EnableMusic();
		Assert.True(rp.MUSICSOURCE.isPlaying);
		rp.StopBgM();
		Assert.False(rp.MUSICSOURCE.isPlaying);
	}

	[Fact]
	public void ClipsIgnoreBadIndexesMuteAndABusyFourthSource()
	{
		RPlayer rp = RPlayer.obj;
		// Each index equals its array's length, one past the end, so every call must be ignored
		// without throwing.
		rp.PlayClip(rp.soundclips.Length, 0);
		rp.PlaySource3Clip(rp.source3clips.Length, 0);
		rp.PlaySource5Clip(rp.source5clips.Length, 0);
		Assert.False(rp.SOUNDSOURCE.isPlaying || rp.SOURCE3.isPlaying || rp.SOURCE5.isPlaying);
		rp.PlayClip(1, 0, 0.5f);
		Assert.Same(rp.soundclips[1], rp.SOUNDSOURCE.clip);
		Assert.Equal(0.5f, rp.SOUNDSOURCE.volume);
		rp.PlaySource4Clip(0, 0);
		// Source 4 is still busy, so this call is dropped and the first clip stays.
		rp.PlaySource4Clip(1, 0);
		Assert.Same(rp.source4clips[0], rp.SOURCE4.clip);
		Run("wait 1.1");
		Assert.False(rp.SOUNDSOURCE.isPlaying || rp.SOURCE4.isPlaying);
		rp.PlaySource4Clip(1, 0);
		Assert.Same(rp.source4clips[1], rp.SOURCE4.clip);
		// While sounds are muted even source 3 stays silent. Once they are re-enabled, the same
		// call is still playing two seconds later.
		rp.DisableSounds();
		rp.PlaySource3Clip(0, 0, true);
		Assert.False(rp.SOURCE3.isPlaying || rp.SOURCE4.isPlaying);
		rp.EnableSounds();
		rp.PlaySource3Clip(0, 0, true);
		Run("wait 2");
		Assert.True(rp.SOURCE3.isPlaying);
	}

	[Fact]
	public void RefillLivesForCoins()
	{
		// 2 lives and 150 coins: the refill sets lives to 5 and leaves 50, so it costs 100. It
		// then closes the life page and logs a toast.
		PlayerPrefs.SetInt("GameLifes", 2);
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, 150);
		Run("click RefillLives", "wait 0.4");
		Assert.Equal(5, PlayerPrefs.GetInt("GameLifes"));
		Assert.Equal(50, StoreManager.SHOWCOINS());
		Assert.Null(Find("LifePage"));
		Assert.Contains("Toast: Refilled 5 lifes!", Log);
		Run("wait 0.5");
		Assert.Equal(0f, Find("Board").transform.localScale.x, 3);
	}

	[Fact]
	public void RefillLivesShortOfCoinsOpensTheStoreAndFullLivesDoNothing()
	{
		// No coins were seeded, so the life page closes and the store opens only within the
		// further 1.5 seconds; lives stay at 1.
		PlayerPrefs.SetInt("GameLifes", 1);
		Run("click RefillLives", "wait 0.4");
		Assert.Null(Find("LifePage"));
		Assert.Null(Find("storePage"));
		Run("wait 1.5");
		Assert.NotNull(Find("storePage"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameLifes"));
		PlayerPrefs.SetInt(StoreManager.KEY_COINS, 500);
		// With lives already at 5, the refill leaves the page open and takes no coins.
		PlayerPrefs.SetInt("GameLifes", 5);
		Run("load Map", "click RefillLives", "wait 0.4");
		Assert.NotNull(Find("LifePage"));
		Assert.Equal(500, StoreManager.SHOWCOINS());
	}

	[Fact]
	public void RatingPopupOpensOnConfiguredLevels()
	{
		// On map level 3 the popup is still at scale 0 after 0.9 seconds and at 0.3 by 1.1
		// seconds. On level 4 it has not opened by 1.1 seconds.
		Run("load Map 3", "wait 0.9");
		Assert.Equal(0f, Find("RatingPopup").transform.localScale.x);
		Run("wait 0.2");
		Assert.Equal(0.3f, Find("RatingPopup").transform.localScale.x);
		Assert.NotNull(Find("blackImage"));
		Run("send RatingPopup CloseRatingPopup");
		Assert.Null(Find("blackImage"));
		Run("load Map 4", "wait 1.1");
		Assert.Equal(0f, Find("RatingPopup").transform.localScale.x);
	}

	[Fact]
	public void PushTokenIsKeptAndFullLivesPayloadGrantsUnlimitedLives()
	{
		// The fulllives value must sit under userdata.custom. It sets unlimited lives and the
		// GivenLives key, so a later level fail leaves lives at 5.
		Run("send Pushwoosh onRegisteredForPushNotifications token-1",
			"send Pushwoosh onPushNotificationsReceived {\"userdata\": {\"custom\": \"fulllives\"}}");
		Assert.Equal("token-1", PushNotificator.PushTag);
		Assert.True(GameConfigs2015.mee.GotUnlimitedLives);
		Assert.True(PlayerPrefs.HasKey("GivenLives"));
		Run("load InGame 1", "send PopUpNavigator ShowLevelFail");
		Assert.Equal(5, PlayerPrefs.GetInt("GameLifes"));
	}

	[Fact]
	public void BadPushPayloadsGrantNothing()
	{
		// Invalid JSON, the value at the top level, another value and a failed registration must
		// each grant nothing. The invalid JSON logs the deserialising message.
		Run("send Pushwoosh onPushNotificationsReceived not json",
			"send Pushwoosh onPushNotificationsReceived {\"custom\": \"fulllives\"}",
			"send Pushwoosh onPushNotificationsReceived {\"userdata\": {\"custom\": \"other\"}}",
			"send Pushwoosh onFailedToRegisteredForPushNotifications offline");
		Assert.False(GameConfigs2015.mee.GotUnlimitedLives);
		Assert.False(PlayerPrefs.HasKey("GivenLives"));
		Assert.Contains("Got Exception in deserializing unlimi", Log);
	}

	[Fact]
	public void LocalRemindersForFullLivesAndFiveMoreEveryThreeDays()
	{
		// After both calls only six reminders remain. The first is the full-lives one at the later
		// call's 1200 seconds, and the other five sit at 3, 6, 9, 12 and 15 days of 86400 seconds.
		PushNotificator.ShowLocalNotification(600);
		PushNotificator.ShowLocalNotification(1200);
		var scheduled = Find("PushNotificator").GetComponent<PushNotificationsAndroid>().scheduled.Values.ToList();
		Assert.Equal(6, scheduled.Count);
		Assert.Equal(1200, scheduled[0].Value);
		Assert.Contains("Lives are FULL", scheduled[0].Key);
		Assert.Equal(new[] { 3, 6, 9, 12, 15 }, scheduled.Skip(1).Select(s => s.Value / 86400));
	}

	[Fact]
	public void LivesStartAtFiveAndNeverPassFive()
	{
		// Lives start at 5. Two losses give 3, one gain gives 4, and adding 5 stops at the cap of
		// 5.
		Assert.Equal(5, PlayerPrefs.GetInt("GameLifes"));
		CountTimer.Instance.DecreaseLive();
		CountTimer.Instance.DecreaseLive();
		CountTimer.Instance.AddLives(1);
		Assert.Equal(4, PlayerPrefs.GetInt("GameLifes"));
		CountTimer.Instance.AddLives(5);
		Assert.Equal(5, PlayerPrefs.GetInt("GameLifes"));
	}
}
