// Stand-in for the Unity engine, a host that can't be had here: not the engine, only the members
// that the scripts of src/ and the example start call, with a frame loop (Engine) in place of
// Unity's player. Nothing is drawn or heard, so each thing a player would see or hear is written
// as one line: the simulated time, the object's name and what happened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			if (obj is GameObject go && Engine.objects.Remove(go)) {
				Engine.Stop(go);
				Engine.Log(go.name, "destroyed");
			}
		}
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			if (!value)
				Engine.Stop(this);
			Engine.Log(name, value ? "shown" : "hidden");
		}

		public Component AddComponent (Type type)
		{
			var component = (Component) Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : Component => (T) AddComponent(typeof(T));

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get => on;
			set { on = value; Engine.Log(name, GetType().Name + (value ? " on" : " off")); }
		}
	}

	public class Camera : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play () => PlayOneShot(clip, 1);

		public void PlayOneShot (AudioClip clip, float volume) => Engine.Log(name, $"plays {clip.name} at volume {volume}");
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;

		public void Play () => Engine.Log(name, $"plays {clip.name}");
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			var running = new Engine.Routine { owner = this, steps = routine };
			Engine.routines.Add(running);
			running.Step();
		}

		public void StartCoroutine_Auto (IEnumerator routine) => StartCoroutine(routine);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static void SetInt (string key, int value)
		{
			prefs[key] = value;
			Engine.Log("PlayerPrefs", $"{key} = {value}");
		}

		public static int GetInt (string key) => prefs.GetValueOrDefault(key);
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			Engine.Log("Application", "loaded level " + name);
		}
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public class Texture2D : Object { }

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class GUI
	{
		public static Color color;

		// Drawing is the renderer's part: nothing is drawn here.
		public static void DrawTexture (Rect position, Texture2D image) { }
	}

	/// <summary>
	/// The frame loop: each frame starts the behaviours of active objects that have not started,
	/// calls their Update, resumes the coroutines whose wait has passed, then calls their OnGUI.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float at;

			public void Step ()
			{
				if (steps.MoveNext())
					at = Time.time + ((steps.Current as WaitForSeconds)?.seconds ?? 0);
				else
					routines.Remove(this);
			}
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		public static List<string> log = new List<string>();
		const float step = 1 / 64f;
		static int frames;

		public static void Reset ()
		{
			objects.Clear();
			routines.Clear();
			log.Clear();
			frames = 0;
			Time.time = 0;
			Application.loadedLevelName = null;
		}

		public static void Frame ()
		{
			Time.deltaTime = frames == 0 ? 0 : step;
			Time.time = frames++ * step;
			foreach (var behaviour in Live().Where(b => !b.started)) {
				behaviour.started = true;
				if (Call(behaviour, "Start") is IEnumerator routine)
					behaviour.StartCoroutine(routine);
			}
			foreach (var behaviour in Live())
				Call(behaviour, "Update");
			foreach (var routine in routines.ToList())
				if (routines.Contains(routine) && Time.time >= routine.at)
					routine.Step();
			foreach (var behaviour in Live())
				Call(behaviour, "OnGUI");
		}

		/// <summary>Runs the frames that follow, up to the given seconds from now.</summary>
		public static void Run (float seconds)
		{
			for (float end = Time.time + seconds; frames * step <= end;)
				Frame();
		}

		internal static void Stop (GameObject go) => routines.RemoveAll(r => r.owner.gameObject == go);

		internal static void Log (string who, string what)
		{
			var line = $"{Time.time:0.00} {who} {what}";
			log.Add(line);
			Console.WriteLine(line);
		}

		static List<MonoBehaviour> Live () => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static object Call (MonoBehaviour behaviour, string method) => behaviour.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(behaviour, null);
	}
}
