// Stand-in for the Unity engine (not Unity itself): the frame loop, messages, Invoke, coroutines and scenes.
// The host registers its scene builders here and runs the game in fixed frames of 1/30 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		public const float FrameTime = 1f / 30f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> routines = new List<Pending>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int frame;

		/// <summary>The live objects in creation order (the host prints them as the screen).</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		/// <summary>Adds a scene to the build's scene list; Application.LoadLevel runs its builder.</summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes.RemoveAll(s => s.Key == name);
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>Destroys every object and clears the clock, as a fresh start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToList())
				DestroyTree(go);
			invokes.Clear();
			routines.Clear();
			frame = 0;
			Time.time = 0;
			Application.loadedLevelName = null;
		}

		/// <summary>Runs the game for the given seconds in fixed frames.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Ceiling(seconds / FrameTime - 0.001); n > 0; n--)
			{
				frame++;
				Time.time = frame * FrameTime;
				foreach (Pending p in invokes.Where(i => i.due <= Time.time + 0.0001f).ToList())
				{
					invokes.Remove(p);
					if (p.owner)
						Call(p.owner, p.method, null);
				}
				foreach (MonoBehaviour b in behaviours.ToList())
				{
					if (!b || !b.awoken || !b.enabled || !b.gameObject.activeInHierarchy)
						continue;
					if (!b.started)
					{
						b.started = true;
						Call(b, "Start", null);
					}
					Call(b, "Update", null);
				}
				foreach (Pending p in routines.Where(r => r.due <= Time.time + 0.0001f).ToList())
				{
					routines.Remove(p);
					if (p.owner && p.owner.gameObject.activeInHierarchy)
						Step(p);
				}
			}
		}

		internal static void Step(Pending p)
		{
			try
			{
				if (!p.routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Report(p.owner, "coroutine", e);
				return;
			}
			// Unity waits for a yielded nested IEnumerator or coroutine to finish, and
			// WaitForEndOfFrame has its own timing; in this stub any yielded value other than
			// WaitForSeconds resumes one frame later.
			WaitForSeconds wait = p.routine.Current as WaitForSeconds;
			p.due = Time.time + (wait == null ? FrameTime : wait.seconds);
			routines.Add(p);
		}

		internal static MethodInfo Find(Type type, string name, bool withArgument)
		{
			string key = type.FullName + "." + name + withArgument;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Count(p => !p.IsOptional) <= (withArgument ? 1 : 0)
						&& (!withArgument || m.GetParameters().Length > 0));
			return methods[key] = found;
		}

		/// <summary>Calls a message on a behaviour if it has it; an exception is printed and the frame goes on.</summary>
		public static bool Call(MonoBehaviour b, string name, object argument)
		{
			MethodInfo m = Find(b.GetType(), name, argument != null);
			if (m == null)
				return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Select(p => p.IsOptional ? p.DefaultValue : null).ToArray();
			if (argument != null)
				args[0] = ps[0].ParameterType.IsInstanceOfType(argument) ? argument : Convert.ChangeType(argument, ps[0].ParameterType);
			try
			{
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null)
					b.StartCoroutine(routine);
			}
			catch (Exception e)
			{
				Report(b, name, e);
			}
			return true;
		}

		static void Report(MonoBehaviour b, string name, Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			Debug.Log("Uncaught exception in " + b.name + " (" + b.GetType().Name + "." + name + "): " + e);
		}

		/// <summary>Sends a message to every behaviour of the object that has it; false when none has.</summary>
		public static bool Send(GameObject go, string name, object argument)
		{
			bool received = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				received |= Call(b, name, argument);
			return received;
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null);
			}
			if (b && b.enabled && b.gameObject.activeInHierarchy)
				Call(b, "OnEnable", null);
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeSelf)
				return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (b && go.activeInHierarchy)
					Wake(b);
			foreach (Transform child in go.transform.children.ToList())
				Activate(child.gameObject);
		}

		internal static void Deactivate(GameObject go)
		{
			if (!go.activeSelf)
				return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
			{
				routines.RemoveAll(r => r.owner == b);
				if (b.awoken && b.enabled)
					Call(b, "OnDisable", null);
			}
			foreach (Transform child in go.transform.children.ToList())
				Deactivate(child.gameObject);
		}

		internal static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name);
			copy.SetActive(false);
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				c.CopyTo(copy);
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, copy.transform).SetActive(child.gameObject.activeSelf);
			return copy;
		}

		internal static void DestroyTree(GameObject go)
		{
			if (!go)
				return;
			foreach (Transform child in go.transform.children.ToList())
				DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToList())
				DestroyComponent(c);
			go.transform.parent = null;
			go.destroyed = true;
			objects.Remove(go);
		}

		internal static void DestroyComponent(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			// Unity sends OnDisable before OnDestroy to an enabled behaviour destroyed on an
			// active object; this stub sends only OnDestroy.
			if (b != null && b.awoken)
				Call(b, "OnDestroy", null);
			c.destroyed = true;
			c.gameObject.components.Remove(c);
			behaviours.Remove(b);
			routines.RemoveAll(r => r.owner == b);
			invokes.RemoveAll(r => r.owner == b);
		}

		internal static void LoadLevel(string name)
		{
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
			{
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keep).ToList())
				DestroyTree(go);
			Application.loadedLevelName = name;
			scenes[index].Value();
			foreach (GameObject go in objects.ToList())
				if (go)
					Send(go, "OnLevelWasLoaded", index);
		}
	}
}
