// The engine's part, as Unity's player does it: the scenes registered and scene 0 loaded, a player's
// commands fed in as touches and button presses, and one line of what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	// The HUD's buttons and the GameManager handlers that their pointer down and up call.
	static readonly Dictionary<string, string> holds = new Dictionary<string, string> {
		["throttle"] = "isThrottledefine", ["brake"] = "isbrakedefine", ["left"] = "isLeftdefine", ["right"] = "isrightdefine"
	};

	public static List<string> Start (int scene = 0)
	{
		Scenes.Register ();
		Host.Start (scene);
		return Output ();
	}

	// Runs one command; returns the log lines that arose and then the screen line.
	public static List<string> Do (string command)
	{
		string[] word = command.Trim ().Split (' ', 2);
		string arg = word.Length > 1 ? word [1].Trim () : "";
		switch (word [0]) {
		case "tap":
			Tap (arg);
			break;
		case "click":
			Click (arg);
			break;
		case "hold":
		case "release":
			if (holds.ContainsKey (arg) && Shown (arg)) {
				Host.Frame (() => Host.Send (GameManager.instance, holds [arg], word [0] == "hold"));
			} else
				Host.Log ("not on screen: " + arg);
			break;
		case "drag":
			Host.Drag (float.Parse (arg, CultureInfo.InvariantCulture));
			break;
		case "back":
			Host.KeyUp (KeyCode.Escape);
			break;
		case "wait":
			Host.Run (float.Parse (arg, CultureInfo.InvariantCulture));
			break;
		default:
			Host.Log ("unknown command: " + command);
			break;
		}
		return Output ();
	}

	static List<string> Output ()
	{
		List<string> lines = Host.TakeLog ();
		lines.Add (Screen ());
		return lines;
	}

	// A UI button is on screen when it is active and interactable.
	static bool Shown (string name)
	{
		return Host.Objects.Any (o => o.name == name && o.activeInHierarchy && o.GetComponent<Button> () is Button b && b.interactable);
	}

	// Runs the button's OnClick: the icons call their own methods, the rest the scene's handler.
	static void Tap (string name)
	{
		if (!Shown (name)) {
			Host.Log ("not on screen: " + name);
			return;
		}
		Host.Frame (() => {
			MonoBehaviour handler = Application.loadedLevel == 1 ? Menu.Instance : GameManager.instance;
			if (name.StartsWith ("Icon"))
				Host.Send (handler, name);
			else
				Host.Send (handler, handler is Menu ? "buttonsargs" : "Buttonsargs", name);
		});
	}

	// A touch released over the 3D object tagged so, when it is in the main camera's view.
	static void Click (string tag)
	{
		Camera cam = Camera.main;
		foreach (GameObject o in Host.Objects)
			if (cam != null && o.tag == tag && o.activeInHierarchy && o.GetComponent<Collider> () != null) {
				Transform view = cam.transform;
				Vector3 d = o.transform.position - view.position;
				float x = Vector3.Dot (d, view.rotation * Vector3.right), y = Vector3.Dot (d, view.rotation * Vector3.up);
				if (Vector3.Dot (d, view.rotation * Vector3.forward) > 0 && Math.Abs (x) <= 8 && Math.Abs (y) <= 5) {
					Host.Click (new Vector3 (x, y, 0));
					return;
				}
			}
		Host.Log ("not in view: " + tag);
	}

	static string Active (GameObject parent)
	{
		return string.Join (",", parent.transform.Cast<Transform> ().Where (t => t.gameObject.activeSelf).Select (t => t.name));
	}

	public static string Screen ()
	{
		List<string> s = new List<string> { Host.SceneName };
		GameObject[] shown = Host.Objects.Where (o => o.activeInHierarchy).ToArray ();
		Camera cam = shown.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
		if (cam != null)
			s.Add ("camera " + cam.name + " at " + cam.transform.position);
		foreach (GameObject o in shown) {
			if (o.name.EndsWith ("(Clone)"))
				s.Add (o.name + " at " + o.transform.position);
			if (o.name == "Canvas")
				s.Add ("panels " + Active (o));
			if (o.GetComponent<Text> () is Text t)
				s.Add (o.name + " " + t.text);
			if (o.GetComponent<Image> () is Image i && i.sprite != null)
				s.Add (o.name + " " + i.sprite.name);
		}
		if (Application.loadedLevel == 1 && Menu.Instance.garragePanel.activeSelf) {
			int b = Menu.bikeindex;
			s.Add (FormattableString.Invariant ($"bike {Menu.Instance.bikemodels [b].name} heading {Menu.Instance.bikemodels [b].transform.eulerAngles.y:0}"));
			s.Add ("buttons " + Active (Menu.Instance.Buybtn.transform.GetChild (b).gameObject) + Active (Menu.Instance.Ridebtn.transform.GetChild (b).gameObject));
			s.Add ("details " + Active (Menu.Instance.imgdetail));
		}
		if (Application.loadedLevel == 2 && Motorcycle_Controller.ins) {
			Transform bike = Motorcycle_Controller.ins.transform;
			float lean = bike.eulerAngles.z > 180 ? bike.eulerAngles.z - 360 : bike.eulerAngles.z;
			s.Add ("level " + Active (GameManager.instance.levels));
			s.Add (FormattableString.Invariant ($"bike {bike.name} at {bike.position} lean {lean:0} pitch {Motorcycle_Controller.ins.pitch:0.00}"));
			if (GameManager.instance.LevelCompletepanel.activeSelf)
				s.Add ("stars " + GameManager.instance.staranimated.transform.Cast<Transform> ().Count (t => t.gameObject.activeSelf));
		}
		if (AudioListener.pause)
			s.Add ("audio paused");
		s.Add ("time " + Time.timeScale.ToString (CultureInfo.InvariantCulture));
		return string.Join (" | ", s);
	}
}
