// Plays the engine's host part: one input line a frame from standard input, then the screen.
using System;

Host.Start();
string line;
while (!Host.quit && (line = Console.ReadLine()) != null)
	Host.Frame(line);
if (!Host.quit)
	Host.Screen();
