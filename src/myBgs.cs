using UnityEngine;

public class myBgs : MonoBehaviour {

	public GameObject[] AllBgs;



	// Use this for initialization
	void Start () {
		
		// Random.Range with ints excludes the maximum, so this is a valid index from 0 to
		// Length-1.
		int randNumb = Random.Range(0, AllBgs.Length);



	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

}
