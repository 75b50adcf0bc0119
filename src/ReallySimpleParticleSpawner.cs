using UnityEngine;
using System.Collections;
using PathologicalGames;
 
/*
* A simple MonoBehaviour class that repeatedly spawns a particle system from the named pool.
*/
public class ReallySimpleParticleSpawner : MonoBehaviour {
	public string poolName;
	// A particle system prefab to spawn
	public ParticleSystem prefab;
	
	// Time between automatic spawns
	public float spawnInterval = 1;
 
	void Start () {
		StartCoroutine(ParticleSpawner());
	}
	
	IEnumerator ParticleSpawner() {
		while(true) {
            // The pool is looked up by name on every pass, so poolName must match a pool
            // registered with PoolManager.
            PoolManager.Pools[poolName].Spawn(prefab, this.transform.position, this.transform.rotation);
			yield return new WaitForSeconds(spawnInterval);
		}
	}
}
