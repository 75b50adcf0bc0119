using UnityEngine;

public class QuitBoard : MonoBehaviour {
	public static QuitBoard obj;
	// Use this for initialization
	void Start () {
		// Stores the instance and starts hidden, which also clears ismoreGamesShowing.
		obj = this;
		HideQuitBoard();
	}

	public void ShowQuitBoard()
    {
		gameObject.SetActive(true);
		gameConfigs.ismoreGamesShowing = true;
    }

	public void HideQuitBoard()
	{
		gameObject.SetActive(false);
		gameConfigs.ismoreGamesShowing = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
