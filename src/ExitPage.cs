/*
 * Drives the exit dialog and the friend-invite and ask-for-lives panels by switching child objects
 * and cameras on and off. The single instance persists across scene loads and is reached through
 * Obj. hideAllChildrens is the common reset that most show paths run first. In the InGame scene,
 * an exit request is routed to the quit board and pauses the game. hideNewExitU5 undoes that
 * pause. LController is switched off while a panel is open and back on when it closes.
 */
using UnityEngine;

public class ExitPage : MonoBehaviour
{
		//GameObject
		public GameObject Close;	//Exit Button
		public GameObject BG;	//ScrollBackGround
		public GameObject AllFriends;
		public GameObject AppFriends;
		public GameObject Send;
		public GameObject SelectAll;
		public GameObject Tint;		
		public GameObject fbinvitetext;

		public static ExitPage Obj;	//static reference for accessing anywhre
		public Camera Exitcam;	//Reference to Exit
		public Camera PopupCamera;	//Reference to Popup
		public Camera ScrollCamera;	//Reference to ScrollCamera
		public GameObject InviteBtn;
		public GameObject newExitBG;
		public GameObject ExitImg;
		public GameObject FriendListPopup;


		/// <summary>
		/// Obj is set and the object survives scene loads, so the static reference stays valid
		/// across levels, and every panel starts hidden.
		/// </summary>
		void Awake ()
		{
				Obj = this;
				DontDestroyOnLoad (gameObject);
				hideAllChildrens ();
		}

		/// <summary>
		/// For Ask For Lives when U5 disable
		/// </summary>
		public void ShowInviteOnly ()
		{
				hideAllChildrens ();
				// When not logged in to Facebook nothing is shown, and the panels stay hidden from
				// the reset above.
				if (FB.IsLoggedIn) { 
						Debug.Log ("Riva ShowExitPage custom");
						Exitcam.gameObject.SetActive (true);
						Close.SetActive (true);
						BG.SetActive (true);
						Tint.SetActive (true);
						InviteBtn.SetActive (true);
						FBMainMenu.Instance.OpenPopup ();
						AllFriends.SetActive (false);
						Send.SetActive (false);
						AppFriends.SetActive (false);
						ExitImg.SetActive (false);	
						fbinvitetext.SetActive (true);	
						// Input through LController stays off until HideInviteOnly turns it back
						// on.
						LController.isEnabled = false;

				
				}
	
		}

		/// <summary>
		/// Unlike ShowInviteOnly, this does not reset first, check the login or turn on Exitcam; it
		/// only adds the friends-list pieces.
		/// </summary>
		public void ShowBGAskLives ()
		{
				Debug.Log ("ExitPage SHowGAskLives");
				Close.SetActive (true);
				BG.SetActive (true);
				AllFriends.SetActive (true);
				Send.SetActive (true);
				SelectAll.SetActive (true);
				Tint.SetActive (true);
				AppFriends.SetActive (true);
				LController.isEnabled = false;
		}

		public void HideInviteOnly ()
		{
				LController.isEnabled = true;
				hideAllChildrens ();
				ExitImg.SetActive (true);
		}

		public void showNewExitU5 ()
		{
				Debug.Log ("---- showNewExitU5-----");
				
				// Any open requests-list popup clone is destroyed before the exit view is shown.
				if (GameObject.Find ("RequestsListPopup(Clone)")) {
						Debug.Log ("---RequestListPopUpOpened");
						Destroy (GameObject.Find ("RequestsListPopup(Clone)"));

				}
				// Unity's object test is true only when the camera is assigned and not destroyed.
				if (ScrollCamera) {
						Debug.Log ("---- showNewExitU5 scrollCamera-----");
						HideInviteOnly ();
						FBMainMenu.IsFBPopupOpened = false;
						ScrollCamera.gameObject.SetActive (false);

				}
				if (PopupCamera) {
						Debug.Log ("---- showNewExitU5 PopupCamera-----");
						FBMainMenu.IsFBPopupOpened = false;
						// Slides the friend list popup to y = 30 over half a second.
						iTween.MoveTo (FriendListPopup, iTween.Hash ("y", 30, "time", 0.5f));

				} 
				// The quit board is used only in the InGame scene, and only while no fail or
				// complete screen exists and the game is not over; otherwise the generic exit
				// background is shown.
				if (Application.loadedLevelName == "InGame" && GameObject.Find ("LevelFailNew") == null && GameObject.Find ("LevelCom") == null && !WinningConditions.obj.isGameOver) {
						RPlayer.obj.PlaySource5Clip ((int)PowerClips.ScoreMinus, 1000);
						QuitBoard.obj.ShowQuitBoard ();
						GameManager.gamePaused = true;
						Debug.Log ("Riva Ingame Quit");
				} else {

						Exitcam.gameObject.SetActive (true);
						newExitBG.SetActive (true);
						Debug.Log ("Riva Normal Quit");
				}
		}

		public void hideNewExitU5 ()
		{
				Debug.Log ("---- hideNewExitU5-----");
				hideAllChildrens ();
				gameConfigs.ismoreGamesShowing = false;

				// Undoes the quit board and pause that showNewExitU5 sets in the InGame scene.
				if (Application.loadedLevelName == "InGame") {
						QuitBoard.obj.HideQuitBoard ();
						GameManager.gamePaused = false;
				}
		}

		/// <summary>
		/// Everything except ExitImg, PopupCamera, ScrollCamera and FriendListPopup is switched off
		/// here.
		/// </summary>
		private void hideAllChildrens ()
		{
				newExitBG.SetActive (false);
				fbinvitetext.SetActive (false);
				Exitcam.gameObject.SetActive (false);
				Close.SetActive (false);
				BG.SetActive (false);
				AllFriends.SetActive (false);
				Send.SetActive (false);
				SelectAll.SetActive (false);
				Tint.SetActive (false);
				AppFriends.SetActive (false);
				InviteBtn.SetActive (false);
		}
}
