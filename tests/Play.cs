using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The scripts keep static state, as a Unity game does: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the program as a new process would (every static back to its first value, PlayerPrefs in a
// file of the test's own holding only the saved state given) and plays it through the example's commands.
static class Play
{
	static readonly List<(FieldInfo field, object value)> firstValues = typeof (Menu).Assembly.GetTypes ()
		.Where (t => !t.ContainsGenericParameters)
		.SelectMany (t => {
			RuntimeHelpers.RunClassConstructor (t.TypeHandle);
			return t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
		})
		.Where (f => !f.IsInitOnly && !f.IsLiteral)
		.Select (f => (f, f.GetValue (null))).ToList ();

	public static string Start (int scene, params (string key, int value)[] saved)
	{
		foreach ((FieldInfo field, object value) in firstValues)
			field.SetValue (null, value);
		Host.prefsFile = Path.GetTempFileName ();
		foreach ((string key, int value) in saved)
			PlayerPrefs.SetInt (key, value);
		Host.TakeLog ();
		return string.Join ("\n", Game.Start (scene));
	}

	// The menu once its intro has handed over to the main camera.
	public static string Menu (params (string key, int value)[] saved)
	{
		Start (1, saved);
		return Do ("wait 4.1");
	}

	// Runs the commands; returns all they printed.
	public static string Do (params string[] commands)
	{
		return string.Join ("\n", commands.SelectMany (Game.Do));
	}

	// Waits in steps of 0.1 s until the output holds the text (at most the given seconds).
	public static string Until (string text, float seconds = 20)
	{
		string output = "";
		for (float t = 0; t < seconds && !output.Contains (text); t += 0.1f)
			output += "\n" + Do ("wait 0.1");
		Assert.Contains (text, output);
		return output;
	}

	// From the menu through the garage and its bike to the chosen level button's ride.
	public static void Ride (string levelButton, params (string key, int value)[] saved)
	{
		Menu (saved);
		Do ("click Play", "click Ride", "tap " + levelButton, "wait 6.1");
	}

	// Rides level one past its checkpoint, then lets go of the throttle.
	public static void PastCheckpoint (params (string key, int value)[] saved)
	{
		Ride ("levelone", saved);
		Do ("hold throttle");
		Until ("sound: CheckpointSound");
		Do ("release throttle");
	}

	// Crashes, waits for the offer to continue and takes it.
	public static void Respawn ()
	{
		Crash ();
		Do ("wait 3", "tap WatchVideo", "wait 0.1");
	}

	// Leans back until the neck touches the ground.
	public static string Crash ()
	{
		Do ("hold left");
		string output = Until ("sound: BonesCrackSound");
		Do ("release left");
		return output;
	}

	// The bike's x on the screen line.
	public static float BikeX ()
	{
		string screen = Game.Screen ();
		int at = screen.IndexOf (" at (", screen.IndexOf ("| bike ")) + 5;
		return float.Parse (screen.Substring (at, screen.IndexOf (',', at) - at), System.Globalization.CultureInfo.InvariantCulture);
	}

	public static GameObject Find (string name)
	{
		return Host.Objects.First (o => o.name == name);
	}
}
