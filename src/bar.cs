/*
 * Star-rating display in which each Show call pops a star, flies it to its slot and pulses a
 * yellow circle on it, while static fields hold the score and bar state for other code.
 */
using UnityEngine;

public class bar : MonoBehaviour {
    private float xPosition;
    public static float scalevalue;
	public static float gemscore;
    public static GameObject bars;
	public static float barwidth;
    public GameObject[] Stars;
    public static bar obj;
    
    public static int StarCount;
    private float StarScaleval;
    private float BeforeScaleval;
    public GameObject[] starposi;
    public GameObject YellowCircle;
    private int index;
	public static float barDisplay = 0;

    /// <summary>
    /// Statics survive scene loads, so Start resets them, and the bar starts with zero x scale.
    /// </summary>
    void Start()
    {
		
		index = 0;
        obj = this;
        StarScaleval = 0.8f;
        BeforeScaleval = 5f;
		gemscore = 0;
		scalevalue = 0;
        bars = GameObject.Find("Barscale");
        barwidth = 90f;
        bars.transform.localScale = new Vector3(0, 3.3f, 0);
        YellowCircle.transform.localScale = Vector3.zero;
    }
    /// <summary>
    /// Reads index when the Invoke fires, so it marks the star whose NStar method ran last.
    /// </summary>
    void YellowCir()
    {
        YellowCircle.transform.position = Stars[index].transform.position;
        // Grows to 3 in 0.5 s and shrinks back to zero in the next 0.5 s.
        iTween.ScaleTo(YellowCircle, iTween.Hash("scale", (Vector3.one*3), "time", 0.5f, "delay", 0.0f,"islocal",true));
        iTween.ScaleTo(YellowCircle, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "delay", 0.5f,"islocal",true));
    }
    /// <summary>
    /// Runs as the onComplete of ShowOneStar's tween, shrinking the star from 5 to 0.8 while it
    /// moves to starposi[0], and the circle pulses 1.1 s later, just after the 1 s move ends.
    /// </summary>
    void OneStar()
    {
        iTween.MoveTo(Stars[0], iTween.Hash("x", starposi[0].transform.position.x, "y", starposi[0].transform.position.y, "z", starposi[0].transform.position.z, "time", 1, "delay", 0,"islocal",true));
        iTween.ScaleTo(Stars[0], iTween.Hash("x", StarScaleval, "y", StarScaleval, "z", StarScaleval, "time", 1, "delay", 0,"islocal",true));
        index = 0;
        Invoke("YellowCir", 1.1f);
    }
    public void ShowOneStar()
    {
		RPlayer.obj.PlayClip (1, 1000, 0.5f);
        // onCompleteTarget points the callback at this object, since OneStar lives on this
        // component and not on the star being tweened.
        iTween.ScaleTo(Stars[0], iTween.Hash("x", BeforeScaleval, "y", BeforeScaleval, "z", BeforeScaleval, "time", 0.3, "delay", 0,"islocal",true,"onComplete","OneStar","onCompleteTarget",gameObject));
        // StarCount is set at once, before the animation finishes.
        StarCount = 1;
    }
    void TwoStar()
    {
        iTween.MoveTo(Stars[1], iTween.Hash("x", starposi[1].transform.position.x, "y", starposi[1].transform.position.y, "z", starposi[1].transform.position.z, "time", 1, "delay", 0,"islocal",true));
        iTween.ScaleTo(Stars[1], iTween.Hash("x", StarScaleval, "y", StarScaleval, "z", StarScaleval, "time", 1, "delay", 0,"islocal",true));
        index = 1;
        Invoke("YellowCir", 1.1f);
    }
    public void ShowTwoStar()
    {
		RPlayer.obj.PlayClip (1, 1000, 0.5f);
        iTween.ScaleTo(Stars[1], iTween.Hash("x", BeforeScaleval, "y", BeforeScaleval, "z", BeforeScaleval, "time", 0.3, "delay", 0,"islocal",true,"onComplete","TwoStar","onCompleteTarget",gameObject));
        StarCount = 2;
    }
    void ThreeStar()
    {        
        iTween.MoveTo(Stars[2], iTween.Hash("x", starposi[2].transform.position.x, "y", starposi[2].transform.position.y, "z", starposi[2].transform.position.z, "time", 1, "delay", 0,"islocal",true));
        iTween.ScaleTo(Stars[2], iTween.Hash("x", StarScaleval, "y", StarScaleval, "z", StarScaleval, "time", 1, "delay", 0,"islocal",true));
        index = 2;
        Invoke("YellowCir", 1.1f);
    }
    /// <summary>
    /// Stars and starposi need at least three entries for the third star.
    /// </summary>
    public void ShowThreeStar()
    {
		RPlayer.obj.PlayClip (1, 1000, 0.5f);
        iTween.ScaleTo(Stars[2], iTween.Hash("x", BeforeScaleval, "y", BeforeScaleval, "z", BeforeScaleval, "time", 0.3, "delay", 0,"islocal",true,"onComplete","ThreeStar","onCompleteTarget",gameObject));
        StarCount = 3;
    }
    // Update is called once per frame
    void Update()
    {
	
      
    }
}
