/*
 * Picks random cry and smile values from fixed tables, keeps a static reference to the latest
 * instance, and halts iTween motion when animation methods are called. The static callingKnock
 * flag is set by helloAnim and cleared by randomSmiles or Start; while it is set, randomCries
 * skips its pick.
 */
using UnityEngine;

public class monkeyAnims : MonoBehaviour {
	public static monkeyAnims obj=null;
	private Animator anim;
	public bool 			isFoxLevel;
	private int no=1;
	private int Num;
	public static bool 		callingKnock;
	private int[] criesNum=new int[]{1,1,0,0,0,1,1,1,0};
	private int[] smileNum=new int[]{3,4,3,4,3,3,4,4,4};
	
	// Use this for initialization
	void Awake () {
		obj=this;
		anim=GetComponent<Animator>();
		// Slides the object 45 units along x over 0.1 seconds.
		if(MironoLevelParserXML.isanimalRescueGame)iTween.MoveTo(gameObject,transform.localPosition+new Vector3(45,0,0),0.1f);
	}
	void Start () {
		isFoxLevel=false;
		callingKnock=false;
	}
	public void randomCries()
	{
		if(callingKnock==false)
		{
		    callingKnock=false;
			// Integer Random.Range excludes its maximum, so the index runs from 0 to 8.
			Num=criesNum[Random.Range(0,criesNum.Length)];
			}
	    }
	
	public void randomSmiles()
	{
		Num=smileNum[Random.Range(0,smileNum.Length)];
		callingKnock=false;
		Invoke("randomCries",2f);
	}
	
	 
	public void idle1anim()
	{

		iTween.Stop(gameObject);
	}
	public void idle2anim()
	{
		
		iTween.Stop(gameObject);
	
	}
	public void helloAnim()
	{
		
		callingKnock=true;
		iTween.Stop(gameObject);
		// Invoke finds the method by its name, so renaming randomCries silently breaks these
		// delayed calls.
		Invoke("randomCries",3);
		
	}

	public void delayIdle()
	{
		
		Invoke("randomCries",1.5f);
	}
	public void sleepAnim()
	{
		
		iTween.Stop(gameObject);
	}
	
	
	public void cryanim()
	{
		
	}
	
	
	public void smileanim()
	{
		
		iTween.Stop(gameObject);
	
		
	}
	public void smileanim2()
	{
		
		iTween.Stop(gameObject);
	
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
