/*
 * Spins the object 8 degrees about z on each frame while enabled, so its speed follows the frame
 * rate.
 */
using UnityEngine;

public class RotateRound : MonoBehaviour {
    bool isEnable;
    void OnEnable()
    {
        isEnable = true;
    }
    void OnDisable()
    {

        isEnable = false;
    }
	// Update is called once per frame
	void Update () {
        if (isEnable)
        {
            transform.Rotate(new Vector3(0, 0, 8));
        }
	}
}
