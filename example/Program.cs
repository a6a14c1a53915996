using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's host: loads "intro" and reads commands, one a line, until the input ends or
/// "quit". "android" as the first argument runs it as the Android player.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "android")
			Application.platform = RuntimePlatform.Android;
		Scenes.Register();
		Application.LoadLevel("intro");
		Host.Frames(1);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			KeyCode key;
			if (words[0] == "click" && words.Length > 1)
				Console.WriteLine(Host.Click(words[1]) ? "clicked " + words[1] : "no active " + words[1]);
			else if (words[0] == "key" && words.Length > 1 && Enum.TryParse(words[1], true, out key))
				Host.Key(key, words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0);
			else if (words[0] == "wait" && words.Length > 1)
				Host.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			else if (words[0] == "show")
				Console.WriteLine(Host.Show());
			else
				Console.WriteLine("commands: click NAME, key NAME [S], wait S, show, quit");
		}
	}
}
