// Starts the game on the engine stand-in and reads a player's input from standard input, one
// command a line, until the input ends or the game quits.
using System;
using UnityEngine;

Host.Start();
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
	Host.Run(line);
