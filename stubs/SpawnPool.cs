// Stand-in for the PoolManager pooling library (not the library itself): a pool makes copies of a
// prefab and hands back a finished copy instead of a new one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName;
		readonly List<KeyValuePair<Component, Component>> spawned = new List<KeyValuePair<Component, Component>>();

		void Awake() { PoolManager.Pools[poolName] = this; }

		/// <summary>A copy of the source, played; a copy that has stopped playing is reused.</summary>
		public AudioSource Spawn(AudioSource prefab, Vector3 pos, Quaternion rot)
		{
			AudioSource source = Take(prefab, pos, rot, s => !s.isPlaying);
			source.Play();
			return source;
		}

		/// <summary>A copy of the particle system; an inactive copy is reused.</summary>
		public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot)
		{
			return Take(prefab, pos, rot, p => !p.gameObject.activeSelf);
		}

		T Take<T>(T prefab, Vector3 pos, Quaternion rot, Predicate<T> free) where T : Component
		{
			foreach (KeyValuePair<Component, Component> p in spawned)
			{
				if (p.Key == prefab && p.Value && free((T)p.Value))
				{
					p.Value.transform.position = pos;
					p.Value.transform.rotation = rot;
					p.Value.gameObject.SetActive(true);
					return (T)p.Value;
				}
			}
			T copy = Instantiate(prefab, pos, rot);
			copy.transform.parent = transform;
			copy.transform.position = pos;
			copy.gameObject.SetActive(true);
			spawned.Add(new KeyValuePair<Component, Component>(prefab, copy));
			return copy;
		}
	}
}
