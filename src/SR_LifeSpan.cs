using UnityEngine;

public class SR_LifeSpan : MonoBehaviour {

	private Animator anim;

	// Use this for initialization
	void Awake () 
	{
		anim = gameObject.GetComponent<Animator>();
		
	}
	
	void OnEnable()
	{
		// The effect starts again on every enable.
		anim.SetBool("StartEffect", true);
	}
	
	// Update is called once per frame
	void Update () 
	{
	// The object destroys itself once base layer 0 reaches the state named "Complete".
	if(anim.GetCurrentAnimatorStateInfo(0).IsName("Complete"))
    Destroy(gameObject );
	}
	
	void stopAnim()
	{
		anim.SetBool("StartEffect", false);
		print ("stop anim");
	}
}
