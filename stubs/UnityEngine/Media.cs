// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): sound, animation and UI members that the
// game's scripts call. No sound is heard and nothing is drawn: a sound that starts is logged with its
// object's name, and the example prints what the UI shows.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		bool playing, paused;
		public float pitch = 1f;

		public bool isPlaying { get { return playing && !paused; } }

		public void Play ()
		{
			playing = true;
			paused = false;
			Host.Log ("sound: " + name);
		}

		public void Stop ()
		{
			playing = false;
		}

		public void Pause ()
		{
			paused = true;
		}

		public void UnPause ()
		{
			paused = false;
		}
	}

	public static class AudioListener
	{
		// Pauses every sound.
		public static bool pause;
	}

	public struct AnimatorStateInfo
	{
	}

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	// Plays its one state for length scaled seconds, then calls OnStateExit of its behaviours, once;
	// it starts again when its object is activated again. The scene gives both.
	public class Animator : Behaviour
	{
		public float length;
		public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour> ();
		internal float elapsed;
		internal bool done;
	}

	public class Sprite : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image;
	}
}
