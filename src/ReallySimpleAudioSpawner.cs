using UnityEngine;
using System.Collections;
using PathologicalGames;
 
/*
* A simple MonoBehaviour class that repeatedly spawns an AudioSource from the SpawnPool on the same object,
* giving each one a random pitch.
*/
public class ReallySimpleAudioSpawner : MonoBehaviour {
 
	// An AudioSource prefab to spawn
	public AudioSource prefab;
	
	// Time between automatic spawns
	public float spawnInterval = 2;
	
	// The SpawnPool component of this object
	SpawnPool pool;
 
	/// <summary>
	/// Start resolves the pool before the coroutine begins, because the spawn loop reads it on its
	/// first pass.
	/// </summary>
	void Start () {
		pool = this.GetComponent<SpawnPool>();
		StartCoroutine(Spawner());
	}
	
	/// <summary>
	/// Runs until the object is destroyed or disabled: each pass spawns one pooled source, then
	/// waits spawnInterval seconds.
	/// </summary>
	IEnumerator Spawner() {
		while(true) {
			AudioSource source = pool.Spawn(prefab, this.transform.position, this.transform.rotation);
            // Float Random.Range includes both ends, so each pitch lies in 0.7–1.4.
            source.pitch = Random.Range(0.7f, 1.4f);
			yield return new WaitForSeconds(spawnInterval);
		}
	}
}
