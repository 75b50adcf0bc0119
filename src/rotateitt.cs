using UnityEngine;

public class rotateitt : MonoBehaviour {


	public float Speed = -2f;

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		// Speed is in degrees per frame about z, so the spin rate follows the frame rate.
		transform.Rotate(0,0,Speed);
	
	
	}
}
