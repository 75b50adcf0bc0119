// Stand-in for the Unity engine (not Unity itself): the built-in components the scripts use.
// Nothing is drawn or heard: they keep the state the scripts set, and the host prints it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string state = "";

		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { int v; integers.TryGetValue(name, out v); return v; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; bools.TryGetValue(name, out v); return v; }

		/// <summary>Enters a state at once (the host plays the clips).</summary>
		public void Play(string stateName) { state = stateName; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
	}

	public struct AnimatorStateInfo
	{
		readonly string state;

		internal AnimatorStateInfo(string state) { this.state = state; }

		public bool IsName(string name) { return state == name; }
	}

	/// <summary>A blank clip: a name and a length in seconds.</summary>
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float volume = 1;
		public float pitch = 1;
		bool playing;
		float startedAt;

		/// <summary>True from Play until a clip that is not looping has run its length, while the source is enabled.</summary>
		public bool isPlaying
		{
			get { return playing && enabled && (loop || Time.time < startedAt + clip.length); }
		}

		public void Play()
		{
			if (!enabled || !gameObject.activeInHierarchy || clip == null)
				return;
			playing = true;
			startedAt = Time.time;
		}

		public void Play(ulong delay) { Play(); }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
	}

	public class Camera : Behaviour
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	/// <summary>A blank placeholder for missing art.</summary>
	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class ParticleSystem : Component
	{
	}
}
