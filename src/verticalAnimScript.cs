/*
 * On enable, the object grows to scale 4 and then fades out; on disable, its tweens are stopped
 * and it is reset to scale zero and full alpha.
 */
using UnityEngine;

public class verticalAnimScript : MonoBehaviour {
	void OnEnable()
	{
		animate ();
	}
	
	void OnDisable()
	{
		init ();
	}
	
	void init()
	{
		iTween.Stop(gameObject);
		iTween.ScaleTo(gameObject,iTween.Hash("x",0f,"y",0f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1f,"time",0.1f));
	}

	
	
	void animate()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",4f,"y",4f,"time",0.2f,"easetype",iTween.EaseType.linear));
		// The fade delay equals the scale time, so the fade starts as the growth ends.
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"delay",0.2f,"time",0.2f));
	}
	

}
