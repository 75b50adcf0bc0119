/*
 * Each time the object is enabled, records the template positions again and spawns four effect
 * copies, half a second apart, at randomly chosen recorded positions.
 */
using UnityEngine;
using System.Collections;

public class EffectInstanceSpinwheel : MonoBehaviour {

	public GameObject[] Effects=new GameObject[4];
	Vector3[] posi=new Vector3[4];
	Quaternion[] rot=new Quaternion[4];

	int Num=4;

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		print ("haiiiiiiiiiiiiii");
		// The count is reset here so that every enable starts a fresh run of four spawns, not just
		// the first one.
		Num = 4;
		for(int i=0;i<Effects.Length;i++){
			posi[i] = Effects[i].transform.position;
			rot[i] = Effects[i].transform.rotation;
		}
		StartCoroutine(CreateAndBlastEff());
	}

	IEnumerator CreateAndBlastEff(){
		while(Num>0){
			int posRand = Random.Range(0,4);
			GameObject Go= Instantiate(Effects[posRand], posi[posRand], Quaternion.identity) as GameObject ;
			Go.SetActive(true);
			Num--;
			yield return new WaitForSeconds(0.5f);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
