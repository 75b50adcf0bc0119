/*
 * Plays a gem burst once at start: after 0.3 s each gem is shown and bounces out from its parent's
 * local origin to its placed position, stays about a second, slides back toward that origin, then
 * is hidden.
 */
using UnityEngine;
using System.Collections;

public class objecthrowing : MonoBehaviour {

	public GameObject[] Gems;
	int randX;
	int randY;
	// Use this for initialization
	void Start () {

		StartCoroutine ("shoowEffect");

	}

	IEnumerator shoowEffect()
	{
		yield return new WaitForSeconds (0.3f);
		for (int i=0; i<Gems.Length; i++) 
		{
			iTween.MoveFrom (Gems[i],  iTween.Hash ("position", Vector3.zero
			                                         , "time", 0.3f,  "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
			Gems[i].SetActive(true);

		}

		yield return new WaitForSeconds (1);
		for (int i=0; i<Gems.Length; i++) 
		{
			iTween.MoveTo (Gems[i],  iTween.Hash ("position", Vector3.zero
			                                        , "time", 0.3f,  "islocal", true, "easetype", iTween.EaseType.easeOutSine));
			
		}
		// This 0.2 s wait is shorter than the 0.3 s return tween, so gems are hidden before they
		// fully reach the origin.
		yield return new WaitForSeconds (0.2f);
		for (int i=0; i<Gems.Length; i++) 
		{
			Gems[i].SetActive(false);
			
		}

	}
}
