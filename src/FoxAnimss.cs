/*
 * Sets the attached Animator's "Bear_anim" integer to codes 0 to 4 so its transitions can pick a
 * fox animation. Start publishes the instance through the static mee, and changeAnim chooses a
 * code from Board.foxNumhealth unless StopAnimating is set.
 */
using UnityEngine;

public class FoxAnimss : MonoBehaviour
{
    public static bool PlayHittingAnim;
    public static bool StopAnimating = false;
    public static FoxAnimss mee;
    private int randomNumm;

    // Use this for initialization
    void Start()
    {
        // Each instance's Start overwrites mee, so it refers to the last one started.
        mee = this;
        GetComponent<Animator>().SetInteger("Bear_anim", 1);
    }

    public void changeAnim()
    {
        if (!StopAnimating)
        {
            // Checks run top down with strict greater-than, so health 60 or 40 gives 2, 10 gives
            // 3, and 0 or below leaves the code unchanged.
            if (Board.foxNumhealth > 70f)
                GetComponent<Animator>().SetInteger("Bear_anim", 1);
            else if (Board.foxNumhealth > 50f)
                GetComponent<Animator>().SetInteger("Bear_anim", 2);
            else if (Board.foxNumhealth > 30f)
                hittype1();
            else if (Board.foxNumhealth > 0f)
                hittype2();
        }
    }


    public void idleAnim()
    {
		GetComponent<Animator>().SetInteger("Bear_anim", 0);
	}

    public void happyAnim()
    {
		GetComponent<Animator>().SetInteger("Bear_anim", 1);
	}

    public void hittype1()
    {
		GetComponent<Animator>().SetInteger("Bear_anim", 2);
	}
    public void hittype2()
    {
		GetComponent<Animator>().SetInteger("Bear_anim", 3);
	}
    public void hittype3()
    {
		GetComponent<Animator>().SetInteger("Bear_anim", 3);
	}
    public void DieAnim()
    {
		GetComponent<Animator>().SetInteger("Bear_anim", 4);
	}
}
