/*
 * Spawns 50 copies of the effect objects, one every half second, each at the position one of the
 * template objects had when Start ran.
 */
using UnityEngine;
using System.Collections;

public class EffectInstance : MonoBehaviour {

	public GameObject[] Effects=new GameObject[4];
	Vector3[] posi=new Vector3[4];
	Quaternion[] rot=new Quaternion[4];

	int Num=50;

	// Use this for initialization
	void Start () {

		for(int i=0;i<Effects.Length;i++){
			posi[i] = Effects[i].transform.position;
			rot[i] = Effects[i].transform.rotation;
		}
		StartCoroutine(CreateAndBlastEff());
	}

	IEnumerator CreateAndBlastEff(){
		while(Num>0){
			// The integer overload of Random.Range excludes its upper bound, so posRand is 0 to 3,
			// which matches the four slots.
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
