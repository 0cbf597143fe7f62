// The start: does the engine's part for the game's scripts. Reads a player's commands from standard
// input, one a line (blank lines and # comments skipped), and prints what each brings.
using System;
using UnityEngine;

foreach (string line in Game.Start ())
	Console.WriteLine (line);
string command;
while (!Host.quit && (command = Console.ReadLine ()) != null) {
	command = command.Trim ();
	if (command.Length == 0 || command.StartsWith ("#"))
		continue;
	Console.WriteLine ("> " + command);
	foreach (string line in Game.Do (command))
		Console.WriteLine (line);
}
