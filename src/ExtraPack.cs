/*
 * Holds the booster counts shared with the booster buttons, loads them from StoreManager and shows
 * them on the pack labels. It also picks a random piece skin for the colour-changer booster.
 */
using UnityEngine;

public class ExtraPack : MonoBehaviour {

	public TextMesh[] specialPacks_txt;
	public GameObject[] specialPacks_btns;
	public static ExtraPack mee;
	public GameObject colorchangerPwr;
	private int randomcheck;
	public static bool Switchfreely = false;
	public static bool SwitchingFree = false;
	public static int ColorPowerNumber=0;
    public static int[] powerPacks = new int[0];
    private static GameManager gm { get { return JMFUtils.gm; } }

	// Use this for initialization
	void Start () {
		powerPacks = StoreManager.getBoosterArray();
		// When no stored key exists yet, the loaded array is saved, so the first run writes the
		// starting counts.
		if(!PlayerPrefs.HasKey(StoreManager.KEY_BOOSTERS))
		{
			StoreManager.saveBoosterArray(powerPacks);
		}

		updatePowerpackText ();



	}
	void Awake(){
		mee = this;
	}

	public void colorbomb(){
		// The upper bound is exclusive: with activeCandyNums of 5 the number is 0 to 5, giving six
		// skins to choose from.
		ColorPowerNumber = Random.Range(0,MironoLevelParserXML.currentLevelVo.activeCandyNums+1); //power up has one extra frame name
        colorchangerPwr.GetComponent<SpriteRenderer>().sprite = gm.pieceTypes[0].skin[ColorPowerNumber].GetComponent<SpriteRenderer>().sprite;    
	}

	public void updatePowerpackText(){

		for(int i=0;i<specialPacks_txt.Length;i++){
			// Label i reads powerPacks[i], so the array needs at least as many entries as there
			// are labels. A count of zero or below shows "+".
			if(powerPacks[i] > 0)
			{
				specialPacks_txt[i].text = powerPacks[i]+"";
			}
			else
			{
				specialPacks_txt[i].text = "+";

			}
		}

	}


}
