// The game's start: builds the first scene ("Menu", or the one its argument names), then takes one command a line
// from standard input (click X Y, click NAME, wait S, drag DY) and prints the screen after each.
using System;
using System.Globalization;
using UnityEngine;

Host.Start(args.Length > 0 ? args[0] : "Menu");
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Trim().Split(' ', 2);
	string rest = words.Length > 1 ? words[1] : "";
	string[] xy = rest.Split(' ');
	switch (words[0])
	{
		case "click" when xy.Length == 2 && float.TryParse(xy[0], CultureInfo.InvariantCulture, out float x)
				&& float.TryParse(xy[1], CultureInfo.InvariantCulture, out float y):
			Host.Click(x, y);
			break;
		case "click":
			if (!Host.Click(rest)) Console.WriteLine("no object " + rest);
			break;
		case "wait" when float.TryParse(rest, CultureInfo.InvariantCulture, out float seconds):
			Host.Wait(seconds);
			break;
		case "drag" when float.TryParse(rest, CultureInfo.InvariantCulture, out float dy):
			Host.Drag(dy);
			break;
		default:
			Console.WriteLine("commands: click X Y, click NAME, wait S, drag DY");
			break;
	}
	if (Application.quitRequested)
	{
		Console.WriteLine("quit");
		return;
	}
	Console.Write(Host.View());
}
