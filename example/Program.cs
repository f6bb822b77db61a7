// The example player: it does the engine's part, loading the levels and feeding the scripts the player's
// typed commands, one a line (see README).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Register must come before Load, which calls the registered builder; the loop ends on
		// Application.Quit or at the end of input, where ReadLine gives null.
		Levels.Register();
		Engine.Load(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Command(string line)
	{
		// Empty entries are dropped, so a blank line gives an empty array and w[0] throws
		// IndexOutOfRangeException, which the catch prints as an error.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w[0])
			{
				case "frames":
					// Stops early once a script quits, so a long run after Escape on the menu ends
					// at that frame.
					for (int i = int.Parse(w[1]); i > 0 && !Engine.quit; i--)
						Engine.Frame();
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(w[1]), 0, 0);
					break;
				case "axis":
					Input.axis = Number(w[1]);
					break;
				case "key":
					Input.Press(w[1]);
					break;
				case "click":
					var g = GameObject.Find(w[1]);
					if (g == null)
						Console.WriteLine("error: no object " + w[1]);
					else
						Engine.SendTo(g, "OnMouseDown");
					break;
				case "tap":
					// The tap lasts one frame: the first GUI.Button whose rect holds it takes it,
					// and Frame clears it after OnGUI either way.
					Engine.tap = new Vector2(Number(w[1]), Number(w[2]));
					break;
				case "show":
					Show();
					break;
				default:
					Console.WriteLine("error: unknown command " + line);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("error: " + line + ": " + e.Message);
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static void Show()
	{
		Console.WriteLine($"level {Engine.level}, time {Time.time:0.##}, timeScale {Time.timeScale}, volume {AudioListener.volume}");
		foreach (var g in Engine.scene)
		{
			string line = g.name + " " + g.transform.position;
			if (g.transform.localScale.x != 1)
				line += " scale " + g.transform.localScale;
			if (g.GetComponent<TextMesh>() is TextMesh t)
				line += " text \"" + t.text + "\"";
			if (g.GetComponent<Renderer>() is Renderer r)
				line += " colour " + r.material.color + " texture " + r.material.mainTexture?.name;
			Console.WriteLine(line);
		}
		foreach (var (what, rect) in Engine.drawn)
			Console.WriteLine(what + " " + rect);
	}
}
