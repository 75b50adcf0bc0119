/*
 * Moves the object in a loop through the poses waypoints in local space, starting at index Targ
 * and wrapping back to index zero after the last one.
 */
using UnityEngine;

public class rotateInARect : MonoBehaviour {

		public float timeToTake;
		public Transform[] poses;
		private float distance;
		public int Targ = 1; 
	 
	private float speedMultiplyer = 0.5f;
	
		void Awake()
		{
		float distance = Vector3.Distance (transform.localPosition, poses[Targ].localPosition);
		// With a distance of 4 and an inspector value of 2, the first leg takes 4/2*0.5 = 1
		// second.
		timeToTake = distance/timeToTake*speedMultiplyer;
		Moveit ();
		}
	// Update is called once per frame
	void Update () {

		    distance = Vector3.Distance (transform.localPosition, poses[Targ].localPosition);
			// A new leg starts only when the local position exactly equals the waypoint, and later
			// legs take distance*0.5 seconds.
			if (distance == 0)
			{
				if(Targ < poses.Length-1)
					Targ++;
				else Targ = 0;
				
				float distance = Vector3.Distance (transform.localPosition, poses[Targ].localPosition);
				timeToTake = distance*speedMultiplyer;
				Moveit ();
			}
	}

	
	void Moveit()
    {
        iTween.MoveTo (gameObject, iTween.Hash ("position", poses[Targ].localPosition, "time", timeToTake, "easeType", iTween.EaseType.linear, "islocal", true));
    }

}
