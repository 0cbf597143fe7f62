// Stand-in for the Unity engine (UnityEngine): the player loop, scenes, time, input, PlayerPrefs and the
// application, done plainly. Host is the player's side, for the example and the tests: it registers the
// scene builders, loads scene 0, runs frames, sets a frame's input and keeps the log of what no machine
// here can show (prints, URLs, quitting, sounds, ads, scene loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer
		{
			public MonoBehaviour target;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		const float step = 1f / 30f;
		public static string prefsFile = "playerprefs.txt";
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Timer> timers = new List<Timer> ();
		static readonly List<string> log = new List<string> ();
		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		internal static int current;
		static int? pending;
		static bool building;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }
		public static string SceneName { get { return scenes [current].name; } }

		public static void Register (int index, string name, Action build)
		{
			scenes [index] = (name, build);
		}

		public static void Start (int index = 0)
		{
			Load (index);
		}

		public static void Log (string line)
		{
			log.Add (line);
		}

		public static List<string> TakeLog ()
		{
			List<string> lines = log.ToList ();
			log.Clear ();
			return lines;
		}

		// Runs frames for the given seconds of unscaled time, or until the application quits.
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / step); i > 0 && !quit; i--)
				Frame ();
		}

		// One frame with mouse button 0 released at the screen point (world units from the view's centre).
		public static void Click (Vector3 screenPoint)
		{
			Input.mouse = screenPoint;
			Input.mouseUp = true;
			Frame ();
		}

		// One frame with Fire1 held and the mouse moved by dx.
		public static void Drag (float dx)
		{
			Input.fire1 = true;
			Input.mouseX = dx;
			Frame ();
		}

		// One frame in which the key is released.
		public static void KeyUp (KeyCode key)
		{
			Input.keyUp = key;
			Frame ();
		}

		// Calls a script's method as an event or message does: an exception is printed and play goes on.
		public static object Send (MonoBehaviour target, string method, params object[] args)
		{
			MethodInfo m = Find (target.GetType (), method);
			if (m == null)
				return null;
			try {
				return m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Error (e.InnerException, target.GetType ().Name + "." + method);
				return null;
			}
		}

		// Printed as Unity's console does.
		static void Error (Exception e, string where)
		{
			Log ("error: " + e.GetType ().Name + ": " + e.Message + " (" + where + ")");
		}

		static MethodInfo Find (Type type, string method)
		{
			if (!methods.TryGetValue ((type, method), out MethodInfo m))
				methods [(type, method)] = m = type.GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		static bool Live (Behaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static List<T> All<T> () where T : Component
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToList ();
		}

		// One frame; a UI event (a button's OnClick or pointer handler) runs after the Starts, as the
		// event system's does.
		public static void Frame (Action uiEvent = null)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in All<MonoBehaviour> ())
				if (!b.started && Live (b)) {
					b.started = true;
					if (Send (b, "Start") is IEnumerator routine)
						Resume (new Timer { target = b, routine = routine });
				}
			uiEvent?.Invoke ();
			foreach (MonoBehaviour b in All<MonoBehaviour> ())
				if (b.started && Live (b))
					Send (b, "Update");
			Physics.Step ();
			foreach (Timer t in timers.Where (t => t.due <= Time.time).ToList ()) {
				timers.Remove (t);
				if (t.method != null)
					Send (t.target, t.method);
				else if (t.target.gameObject.activeInHierarchy)
					Resume (t);
			}
			foreach (MonoBehaviour b in All<MonoBehaviour> ())
				if (b.started && Live (b))
					Send (b, "LateUpdate");
			foreach (Animator a in All<Animator> ())
				if (a.enabled && !a.done && (a.elapsed += Time.deltaTime) >= a.length) {
					a.done = true;
					foreach (StateMachineBehaviour s in a.behaviours)
						try {
							s.OnStateExit (a, new AnimatorStateInfo (), 0);
						} catch (Exception e) {
							Error (e, s.GetType ().Name + ".OnStateExit");
						}
				}
			Input.mouseUp = Input.fire1 = false;
			Input.mouseX = 0;
			Input.keyUp = KeyCode.None;
			if (pending is int index)
				Load (index);
		}

		// Runs a coroutine to its next yield: WaitForSeconds counts scaled time, anything else waits a frame.
		static void Resume (Timer t)
		{
			try {
				if (!t.routine.MoveNext ())
					return;
			} catch (Exception e) {
				Error (e, t.target.GetType ().Name + " coroutine");
				return;
			}
			t.due = Time.time + (t.routine.Current is WaitForSeconds w ? w.seconds : 0f);
			timers.Add (t);
		}

		internal static void RequestLoad (int index)
		{
			pending = index;
		}

		internal static void RequestLoad (string name)
		{
			pending = scenes.First (s => s.Value.name == name).Key;
		}

		// Replaces every object of the shown scene with the built scene; statics and time carry over.
		static void Load (int index)
		{
			pending = null;
			foreach (GameObject o in objects) {
				o.destroyed = true;
				o.components.ForEach (c => c.destroyed = true);
			}
			objects = new List<GameObject> ();
			timers = new List<Timer> ();
			Physics.contacts.Clear ();
			current = index;
			building = true;
			scenes [index].build ();
			building = false;
			Log ("scene: " + scenes [index].name);
			foreach (GameObject o in objects.Where (o => o.transform.parent == null).ToList ())
				if (o.activeSelf)
					Activate (o);
		}

		// Awake and OnEnable for the scripts of an object that has become active and of its active children.
		internal static void Activate (GameObject go)
		{
			if (building)
				return;
			foreach (Component c in go.components.ToList ()) {
				if (c is MonoBehaviour b) {
					if (!b.awoken) {
						b.awoken = true;
						Send (b, "Awake");
					}
					if (b.enabled && go.activeInHierarchy)
						Send (b, "OnEnable");
				} else if (c is Animator a) {
					a.elapsed = 0;
					a.done = false;
				}
			}
			foreach (Transform child in go.transform.children.ToList ())
				if (child.gameObject.activeInHierarchy)
					Activate (child.gameObject);
		}

		// Sends a message to the live scripts of an object.
		internal static void Message (GameObject go, string message, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (Live (b))
					Send (b, message, arg);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
		// Scaled seconds since the start.
		public static float time;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel { get { return Host.current; } }

		// The scene loads at the end of the frame.
		public static void LoadLevel (int index)
		{
			Host.RequestLoad (index);
		}

		public static void LoadLevel (string name)
		{
			Host.RequestLoad (name);
		}

		public static void OpenURL (string url)
		{
			Host.Log ("url: " + url);
		}

		public static void Quit ()
		{
			Host.Log ("quit");
			Host.quit = true;
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	// A phone's touches are not here: the host feeds the mouse, Fire1 and keys.
	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool mouseUp, fire1;
		internal static float mouseX;
		internal static KeyCode keyUp;

		public static Vector3 mousePosition { get { return mouse; } }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }

		public static float GetAxis (string axisName)
		{
			return axisName == "Mouse X" ? mouseX : 0f;
		}

		public static bool GetButton (string buttonName)
		{
			return buttonName == "Fire1" && fire1;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return key != KeyCode.None && key == keyUp;
		}
	}

	// Kept in a plain file of key=value lines (Host.prefsFile), written on every change.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values ()
		{
			if (values == null)
				values = File.Exists (Host.prefsFile)
					? File.ReadAllLines (Host.prefsFile).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
					: new Dictionary<string, int> ();
			return values;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Values ().TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Values () [key] = value;
			File.WriteAllLines (Host.prefsFile, values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.SocialPlatforms.Impl
{
}
