using UnityEngine;

public class myanim : MonoBehaviour {

	Animator anim;
	public string AnimName="chef";
	public int animstate_numb =1;
	
	void Start () 
	{
		// SetInteger throws if no Animator is attached to this object.
		anim = GetComponent<Animator> ();
		// AnimName is the name of an Animator integer parameter, not the name of a state.
		anim.SetInteger (AnimName, animstate_numb);

	}
	
	// Update is called once per frame
	void Update ()
	{

	
	}

}
