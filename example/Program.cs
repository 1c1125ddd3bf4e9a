// The start: plays Unity's part. It loads the scenes in build order from the splash screen and reads
// commands from standard input, one a line, until the input ends or the game quits.
using System;
using UnityEngine;

Engine.Output = Console.WriteLine;
Host.Start();
for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
	Host.Do(line);
