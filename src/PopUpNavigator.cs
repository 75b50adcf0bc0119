/*
 * Drives the in-game popups (level fail, level complete, out of moves, out of time, purchase store
 * and skip level) and the slide-out music, sound and exit buttons. Each popup's Show method
 * records its own method name in a two-entry history, and ShowPrevPopup reopens the older entry by
 * passing that name to Invoke, so the stored strings must match method names exactly. Most Show
 * methods call HideAllPages first, so one popup page is visible at a time over the shared blackbg
 * backdrop. Awake hides every page and publishes this instance through the static obj, which other
 * code uses to reach these methods.
 */
using UnityEngine;
using Facebook.MiniJSON;

public class PopUpNavigator : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static PopUpNavigator obj;
    public GameObject blackbg;
    //References
    public GameObject totalcoins;
    public GameObject popupbg;
    public GameObject endgame, keepPlaying;
    public GameObject TotCoins, Bg, Quit;
    public GameObject keepPlay;
    public GameObject LevelFailBg, LEVELNO, LF_Close, LF_Char,Replay_button;
    public GameObject Facebook;
    public GameObject PUR_Close, purchase_store_bg;
	[HideInInspector]
	public bool OnExit;
	public GameObject sound_on,sound_off,music_on,music_off,Exit;
	public GameObject soundBtn,musicBtn;
    public GameObject Levelcomplete;
    public GameObject SkipLevelBg;
    public static bool isContinuedGame;
    public GameObject skiptimeBtn, skipmoveBtn;
    public TextMesh skiplevelcost;
    public TextMesh skiptotalmoney;
    public static int FailCounter;
    public GameObject loadingFrndsTxt;
    public AudioPlayer ap;
    /// <summary>
    /// prevPop1 is the popup opened last and prevPop2 the one before it; being static they survive
    /// scene loads, which is why Start resets both.
    /// </summary>
    private static string prevPop1 = null;
    private static string prevPop2 = null;
    // The popup that ShowPrevPopup is reopening, so ShowLevelFail can tell a return from a new fail.
    private string reopenedPop;
    public string end = "*****(NoMoves_popup)";
    public string end4 = "*****(NoTImes_popup)";
    public string end2 = "************(LF)";
    public string end3 = "************(PURCHASES)";
    public string end5 = "************(SKIP LEVEL)";
    void Awake()
    {
        // Reads TargetBoard.obj, so that object must already be set up when this Awake runs.
        LEVELNO.GetComponent<TextMesh>().text = "Level " + TargetBoard.obj.LevelNo;
        ap = GameObject.Find("GameManagerPanel").GetComponent<AudioPlayer>();
        obj = this;
        HidePurchases();
        hideNoMovesPop();
        hideNoTimePop();
        HideSkipLevelBoard();
        HideLevelFail();
        // Shows the coin balance saved under StoreManager.KEY_COINS.
        GameObject.Find("messageTxt").GetComponent<TextMesh>().text = (PlayerPrefs.GetInt(StoreManager.KEY_COINS)).ToString();
        setSounds();
        Levelcomplete.SetActive(false);

    }

    void Start()
    {
        // Clears history carried over from an earlier scene, so ShowPrevPopup finds nothing to
        // reopen until two popups have opened here.
        prevPop1 = string.Empty;
        prevPop2 = string.Empty;
        OnExit = false;
        // The skip-time and skip-move buttons stay hidden unless BribeviaLogoAnim.isSkipLeelbtn is
        // set.
        if (!BribeviaLogoAnim.isSkipLeelbtn)
        {
            skiptimeBtn.SetActive(false);
            skipmoveBtn.SetActive(false);
        }
    }


    //Sounds on and off when toggled
    public void setSounds()
    {
        // Only the off states are acted on: SoundOff and MusicOff update the toggle visuals, the
        // player flags and the saved keys, while the on states keep the scene's defaults.
        SETTINGUTILS.GetSaved_SoundStatus();
        if (SETTINGUTILS.sound == true)
        {
        }
        else
           SoundOff();
        SETTINGUTILS.GetSaved_MusicStatus();
        if (SETTINGUTILS.music == true)
        {
           
        }
        else
            MusicOff();
    }

    public void SoundOn()
    {
       sound_on.SetActive(true);
        sound_off.SetActive(false);
        ap.enableSoundFX = true;
        SETTINGUTILS.sound = true;
        SETTINGUTILS.saveSoundKey();
    }

    public void SoundOff()
    {
        sound_on.SetActive(false);
       sound_off.SetActive(true);
        ap.enableSoundFX = false;
        SETTINGUTILS.sound = false;
        SETTINGUTILS.saveSoundKey();
        // Needs RPlayer.obj to exist at this point.
        RPlayer.obj.DisableSounds();
    }

    public void MusicOn()
    {
        ap.bgmPlayer.Play();
        ap.enableMusic = true;
        music_on.SetActive(true);
	    music_off.SetActive(false);
        SETTINGUTILS.music = true;
        SETTINGUTILS.saveMusicKey();
    }

    public void MusicOff()
    {
        music_on.SetActive(false);
       music_off.SetActive(true);
        SETTINGUTILS.music = false;
        SETTINGUTILS.saveMusicKey();
        RPlayer.obj.DisableMusic();
        ap.bgmPlayer.Pause();
        ap.enableMusic = false;
    }
   /// <summary>
   /// History example: after ShowLevelFail and then ShowPurchasePage, prevPop1 is
   /// "ShowPurchasePage" and prevPop2 is "ShowLevelFail"; this invokes ShowLevelFail, which then
   /// shifts the history so "ShowPurchasePage" becomes prevPop2.
   /// </summary>
   public void ShowPrevPopup()
   {
       // Reopens the popup shown before the current one, and skips this when no earlier popup is
       // recorded or both history entries name the same popup.
       if(!string.IsNullOrEmpty(prevPop2) && prevPop2 !=prevPop1)
       {
           print("ravi:=" + prevPop1+":=prev popup shp:="+ prevPop2);
           HideAllPages();
           blackbg.SetActive(true);
           reopenedPop = prevPop2;
           Invoke(prevPop2, 0);
       }
       
   }
	public void ShowExitButtons()
	{
		print("Hide Exit butonn.......ravi" + OnExit);
		// OnExit picks the direction and is flipped at the end, so each tap goes the other way. False slides the
		// music, sound and exit buttons in, staggered by delays of 0.4, 0.2 and 0 seconds. True
		// shrinks them to zero and moves them to local y -3.94.
		if(!OnExit)
		{
			blackbg.SetActive (true);
            // Moving the parent to z -33 puts the buttons in front while shown; the hide branch
            // moves it back to z -1.
            musicBtn.transform.parent.position = new Vector3(musicBtn.transform.parent.position.x, musicBtn.transform.parent.position.y, -33);
			iTween.MoveTo(musicBtn,iTween.Hash("y",-1.52f,"time",0.7,"delay",0.4,"islocal",true));
            iTween.ScaleTo(musicBtn, iTween.Hash("x", 1f, "y", 1f, "time",0.7,"delay",0.4,"islocal",true));
			
			iTween.MoveTo(soundBtn,iTween.Hash("y",0.52f,"time",0.7,"delay",0.2,"islocal",true));
            iTween.ScaleTo(soundBtn, iTween.Hash("x", 1f, "y", 1f, "time",0.7,"delay",0.2,"islocal",true));
			
			iTween.MoveTo(Exit,iTween.Hash("y",2.21f,"time",1,"delay",0,"islocal",true));
            iTween.ScaleTo(Exit,iTween.Hash("x",1f,"y",1f,"time",1, "delay",0,"islocal",true));
		}
		else if(OnExit)
		{
            WinningConditions.obj.waterCam.SetActive(false);
            blackbg.SetActive(false);
            
            musicBtn.transform.parent.position = new Vector3(musicBtn.transform.parent.position.x, musicBtn.transform.parent.position.y, -1);
			iTween.MoveTo(musicBtn,iTween.Hash("y",-3.94f,"time",0.5,"delay",0,"islocal",true));
			iTween.ScaleTo(musicBtn,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0,"islocal",true));
			
			iTween.MoveTo(soundBtn,iTween.Hash("y",-3.94f,"time",0.5,"delay",0.1,"islocal",true));
			iTween.ScaleTo(soundBtn,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.1,"islocal",true));
			
			iTween.MoveTo(Exit,iTween.Hash("y",-3.94f,"time",0.5,"delay",0.2,"islocal",true));
			iTween.ScaleTo(Exit,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.2,"islocal",true));
		}
		OnExit = !OnExit;
	}

    

    /// <summary>
    /// Star progress is a string with one digit per level, at index currentLevel - 1. A bar of 60
    /// or more always writes '3'; above 35 and below 60 writes '2' only over a lower saved digit;
    /// 35 or less writes '1' only over '0'. Example: saved "320", level 3, bar 50: index 2 holds
    /// '0', so it becomes "322". In challenge mode nothing is written and stars stays empty.
    /// </summary>
    public void ShowLeveComplete()
    {
        string stars = "";
        if (LController.ChallengeMode == true)
        {
 
        }
        else
        {
        if (bar.barDisplay >= 60)
        {
            // The saved string must be at least currentLevel characters long, or the index is out
            // of range.
            char[] starDigits = PlayerPrefs.GetString(StoreManager.levelstarsStr).ToCharArray();
            starDigits[MironoLevelParserXML.currentLevel - 1] = '3';
            stars = "";
            for (int i = 0; i < starDigits.Length; i++)
            {
                stars += starDigits[i].ToString();
            }
            PlayerPrefs.SetString(StoreManager.levelstarsStr, stars);

        }
        else if (bar.barDisplay > 35 && bar.barDisplay < 60)
        {

            char[] starDigits = PlayerPrefs.GetString(StoreManager.levelstarsStr).ToCharArray();
            int savedStars = int.Parse(starDigits[MironoLevelParserXML.currentLevel - 1].ToString());
            if (savedStars < 2)
            {
                starDigits[MironoLevelParserXML.currentLevel - 1] = '2';
            }
            stars = "";
            for (int i = 0; i < starDigits.Length; i++)
            {
                stars += starDigits[i].ToString();
            }
            PlayerPrefs.SetString(StoreManager.levelstarsStr, stars);

        }
        else
        {

            char[] starDigits = PlayerPrefs.GetString(StoreManager.levelstarsStr).ToCharArray();
            int savedStars = int.Parse(starDigits[MironoLevelParserXML.currentLevel - 1].ToString());
            if (savedStars < 1)
            {
                starDigits[MironoLevelParserXML.currentLevel - 1] = '1';
            }
            stars = "";
            for (int i = 0; i < starDigits.Length; i++)
            {
                stars += starDigits[i].ToString();
            }
            PlayerPrefs.SetString(StoreManager.levelstarsStr, stars);


        }
        }

        // Records this popup in the history before the pages are hidden.
        prevPop2 = prevPop1;
        prevPop1 = "ShowLeveComplete";
        HideAllPages();

        // The whole star string is sent to PlayFab only when the handler exists, the player is
        // logged in to Facebook and stars were recorded (not in challenge mode).
        if (PlayFabHandler.Instance && FB.IsLoggedIn && !LController.ChallengeMode)
        {
            PlayFabHandler.Instance.SetPlayerData(new string[1] { StoreManager.levelstarsStr }, new string[1] { stars });
        }
        Levelcomplete.SetActive(true);
        // A completed level resets the fail streak that leads to the skip-level board.
        FailCounter = 0;
    }


    /// <summary>
    /// FailCounter is static, so the streak runs across level attempts. On the third fail it
    /// reaches 3, the skip-level board is shown and the counter returns to 0. HideAllPages does not
    /// hide SkipLevelBg, so the board stays visible behind the fail page.
    /// </summary>
    public void ShowLevelFail()
    {
        if (FadeImage.Instance)
        {
            FadeImage.Instance.SetFade(false);
        }
        // Requires ShuffleAnimation.Instance to be set.
        ShuffleAnimation.Instance.Reset();

        prevPop2 = prevPop1;
        prevPop1 = "ShowLevelFail";
        // A return through ShowPrevPopup only shows the page again: the fail is counted, a life used
        // and the ad run once, when the level fails.
        bool reopened = reopenedPop == prevPop1;
        reopenedPop = null;
        if (!reopened)
            FailCounter++;
        if (FailCounter >= 3)
        {
            SkipLevelBg.SetActive(true);
            FailCounter = 0;
        }
        HideAllPages();
        blackbg.SetActive(true);
        LevelFailBg.transform.parent.gameObject.SetActive(true);
        LFAnim.obj.startPageAnimation();
        // Each time the level fails, one life is used; each time this popup opens, the game is paused.
        if (!reopened)
            CountTimer.Instance.DecreaseLive();
        GameManager.gamePaused = true;
        if (!reopened)
            Invoke("delayAdLF",gameConfigs.LfAdDelay);
    }

    public void HideLevelFail()
    {
        // Guarded because LFAnim.obj can be unset, for example when called from Awake.
        if (LFAnim.obj)
        {
            LFAnim.obj.HidePageAnimation();
        }
        LevelFailBg.transform.parent.gameObject.SetActive(false);
        blackbg.SetActive(false);
    }

    void delayAdLF()
    {
         gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, MironoLevelParserXML.currentLevel);
        Invoke("delayAnalytics", 2);

    }
    void delayAnalytics()
    {
        Analytics.gua.sendEventHit("LF", "L" + MironoLevelParserXML.currentLevel);
    }


    /// <summary>
    /// Opens only when WinningConditions.isoutofMovesAndTime is set; otherwise it just clears the
    /// backdrop. The popup page is the parent of TotCoins, which shows the current coin count.
    /// </summary>
    public void showNoTimePop()
    {
        
        if (WinningConditions.isoutofMovesAndTime)
        {
            HideAllPages();
            print("ravi totalcoins:=" + StoreManager.SHOWCOINS());
            TotCoins.GetComponent<TextMesh>().text =StoreManager.SHOWCOINS().ToString();

            prevPop2 = prevPop1;
            prevPop1 = "showNoTimePop";
            TotCoins.transform.parent.gameObject.SetActive(true);
            blackbg.SetActive(true);
            print(" ravi show notime popup..");
            
        }
        else
        {
            blackbg.SetActive(false);
        }
    }

    public void hideNoTimePop()
    {
        TotCoins.transform.parent.gameObject.SetActive(false);
        blackbg.SetActive(false);
    }



    

    /// <summary>
    /// Same flow as showNoTimePop, but the page is the parent of totalcoins.
    /// </summary>
    public void showNoMovesPop()
    {
        Debug.Log(WinningConditions.isoutofMovesAndTime + ":=isgameover");
        if (WinningConditions.isoutofMovesAndTime)
        {
            HideAllPages();
            totalcoins.GetComponent<TextMesh>().text = StoreManager.SHOWCOINS().ToString();
         
            prevPop2 = prevPop1;
            prevPop1 = "showNoMovesPop";
            totalcoins.transform.parent.gameObject.SetActive(true);
            blackbg.SetActive(true);
            print(" ravi showNoMovesPop..");

        }
        else
        {
            blackbg.SetActive(false);
        }

    }

    public void hideNoMovesPop()
    {
        // Also closes the no-time popup, so one call clears both out-of-resource pages.
        hideNoTimePop();
        totalcoins.transform.parent.gameObject.SetActive(false);
        blackbg.SetActive(false);
    }


    /// <summary>
    /// Opens on top of whatever is showing, without hiding other pages or recording history, and
    /// shows the skip price and the available coins.
    /// </summary>
    public void ShowSkipLevelBoard()
    {

        SkipLevelBg.SetActive(true);
        skiplevelcost.text = StoreManager.skiplevel_amt.ToString();
        skiptotalmoney.text = "Available " +StoreManager.SHOWCOINS();
    }

    public void HideSkipLevelBoard()
    {
        SkipLevelBg.SetActive(false);
    }

    // *****************NOMOVES POPUP********************

    public void OkClicked(int extraMoves = 0)
    {
        // extraMoves, 0 when not given, is passed straight to WinningConditions.GAMEOVER after the
        // popup closes.
        print("END GAME POPUP");
        hideNoMovesPop();
        WinningConditions.obj.GAMEOVER(extraMoves);
    }

    public void KeepPlayingClicked()
    {

        WinningConditions.obj.GAMECONTINUE();
        Debug.Log("KEEP PLAAYY");

    }

    public void TimekeepPlayin()
    {
        WinningConditions.obj.TIME_GAMECONTINUE();
    }

    /// <summary>
    /// Unlike the other Show methods it does not hide the other pages first. It pauses at once and
    /// again 0.6 seconds later through StopGame.
    /// </summary>
    public void ShowPurchasePage()
    {

        prevPop2 = prevPop1;
        prevPop1 = "ShowPurchasePage";
        blackbg.SetActive(true);
        purchase_store_bg.transform.parent.gameObject.SetActive(true);
        GameManager.gamePaused = true;
        Invoke("StopGame", 0.6f);
    }

    void StopGame()
    {
        GameManager.gamePaused = true;
        Debug.Log("Game Has Stoped...Ravi");
    }


    public void HidePurchases()
    {
        purchase_store_bg.transform.parent.gameObject.SetActive(false);
        // Closing the store unpauses the game.
        GameManager.gamePaused = false;
        blackbg.SetActive(false);
    }


    public void ShowBoosterPopUp()
    {
        print("show booster popup");
    }
    /// <summary>
    /// Closes the no-moves, no-time, level-fail and purchase pages and unpauses. The skip-level
    /// board and the level-complete object are left unchanged.
    /// </summary>
    void HideAllPages()
    {
        hideNoMovesPop();
        HideLevelFail();
        HidePurchases();
        hideNoTimePop();
        GameManager.gamePaused = false;
        blackbg.SetActive(false);
    }
}
