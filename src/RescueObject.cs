/*
 * RescueEnd freezes the Animator by disabling it and turns it back on two seconds later.
 */
using UnityEngine;

public class RescueObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    public void RescueEnd()
    {
        GetComponent<Animator>().enabled = false;
        Invoke("PlayAfter", 2);
    }
    void PlayAfter()
    {

        GetComponent<Animator>().enabled = true;
    }
}
