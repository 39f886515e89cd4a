// The start: plays the engine's part. It reads commands, one a line, turns them into mouse and keys,
// runs the frames through the stand-in and prints what happens.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Start(Console.Out, args);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>Options: a screen size such as 2048x1536.</summary>
	public static void Start(TextWriter output, params string[] args)
	{
		string[] size = (args.FirstOrDefault(a => a.Contains('x')) ?? "1024x768").Split('x');
		Screen.width = int.Parse(size[0]);
		Screen.height = int.Parse(size[1]);
		Player.Start(output, Scenes.names, Scenes.Layout);
	}

	public static void Do(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		int frames = 1;
		switch (words[0])
		{
			case "frames": frames = int.Parse(arg); break;
			case "click": Click(arg); break;
			case "rclick": Input.buttonUp[1] = true; break;
			case "mouse": Input.mouseX = float.Parse(arg, CultureInfo.InvariantCulture); break;
			case "down": Input.held.Add(arg); break;
			case "up": Input.held.Remove(arg); Input.released.Add(arg); break;
			case "type": Input.typed = arg; break;
			case "show": case "gizmos": case "": break;
			default: Player.output.WriteLine("unknown command: " + words[0]); return;
		}
		bool loaded = false;
		for (int i = 0; i < frames && !Application.quit; i++)
			loaded = Player.Frame();
		if (loaded)
			Player.Frame();		// so that the last frame shows the level loaded
		if (words[0] == "show")
			Show();
		if (words[0] == "gizmos")
			Player.DrawGizmos().ForEach(Player.output.WriteLine);
	}

	/// <summary>A left click on a named button of the last frame, at a screen point, or away from any button.</summary>
	static void Click(string at)
	{
		string[] xy = at.Split(' ');
		Drawn button = GUI.drawn.LastOrDefault(d => d.kind == "button" && at != "" && (d.text == at || d.style == at));
		if (button != null)
		{
			Input.clickX = button.rect.x + button.rect.width / 2;
			Input.clickY = button.rect.y + button.rect.height / 2;
		}
		else if (xy.Length == 2)
		{
			Input.clickX = float.Parse(xy[0], CultureInfo.InvariantCulture);
			Input.clickY = float.Parse(xy[1], CultureInfo.InvariantCulture);
		}
		else if (at != "")
		{
			Player.output.WriteLine("no button " + at);
			return;
		}
		else
			Input.clickX = Input.clickY = -1;
		Input.buttonUp[0] = true;
	}

	static void Show()
	{
		TextWriter o = Player.output;
		GUI.drawn.ForEach(d => o.WriteLine("  " + d));
		o.WriteLine("  cursor " + (Screen.showCursor ? "shown" : "hidden") + (Screen.lockCursor ? ", locked" : ", unlocked"));
		foreach (GameObject g in GameObject.scene)
		{
			Renderer r = g.GetComponent<Renderer>();
			if (r)
				o.WriteLine("  " + g.name + " " + g.transform.position + " " + r.material?.name);
			Animation a = g.GetComponent<Animation>();
			if (a && a.playing != null)
				o.WriteLine("  animation " + g.name + " " + a.playing + " " + a.wrapMode);
		}
	}
}
