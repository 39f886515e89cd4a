// What each scene holds, laid out in code in place of the engine's scene files, with blank placeholder art.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Levels are loaded by index into this order. Index 0 is mainmenu and 1 to 27 are novice1 to
	/// pro9 in blocks of nine. 28 to 30 are the side screens and 31 to 33 the leaderboards, 34
	/// names in all.
	/// </summary>
	public static readonly string[] names = new[] { "mainmenu" }
		.Concat(new[] { "novice", "expert", "pro" }.SelectMany(block => Enumerable.Range(1, 9).Select(i => block + i)))
		.Concat(new[] { "buygame", "helpscreen", "creditsscreen", "leaderboard", "leaderboard2", "leaderboard3" }).ToArray();

	/// <summary>The par of holes 1 to 9; index 0 is unused.</summary>
	public static int[] pars = { 0, 3, 2, 4, 3, 5, 3, 4, 6, 3 };

	public static void Layout(int level)
	{
		// Every hole index gets the same course. The side screens 28 to 30 get no objects from
		// here.
		if (level == 0)
			MainMenu();
		else if (level <= 27)
			Hole();
		else if (names[level].StartsWith("leaderboard"))
		{
			GameObject board = new GameObject("leaderboard");
			// The leaderboard script gets its art and, as its score manager, a highScore on the
			// same object.
			Art(board.AddComponent<standardTop10GUI>()).scoreManager = board.AddComponent<highScore>();
		}
	}

	static void MainMenu()
	{
		// Game and music are prefabs outside GameObject.scene, so they get no frames until
		// instantiated. Because playOnAwake is set, an instantiated music copy plays its clip at
		// once.
		GameObject gamePrefab = new GameObject("game", false) { tag = "game" };
		game g = Art(gamePrefab.AddComponent<game>());
		g.noOfHoles = 9;
		// The game gets this array itself, not a copy, so pars[n] is hole n's par.
		g.holes = pars;
		g.holesHits = new int[10];
		g.holesTotal = new int[10];
		g.normalSW = 1024;
		g.normalSH = 768;
		GameObject music = new GameObject("music", false) { tag = "music" };
		music.AddComponent<musicscript>();
		AudioSource source = music.AddComponent<AudioSource>();
		source.clip = new AudioClip { name = "music" };
		source.playOnAwake = true;
		startgame start = new GameObject("start").AddComponent<startgame>();
		start.game = gamePrefab;
		start.music = music;
	}

	/// <summary>One course for every hole: a green running along z from the tee, with the cup 10 along it.</summary>
	static void Hole()
	{
		GameObject green = new GameObject("green");
		// Centred at y −0.5 with height 1, the green's top is y 0, where the ball rests. It spans
		// x −2 to 2 and z −4 to 24.
		green.transform.position = new Vector3(0, -0.5f, 10);
		green.AddComponent<Collider>().size = new Vector3(4, 1, 28);
		green.AddComponent<Renderer>().material = new Material { name = "green" };

		GameObject ball = new GameObject("ball", false) { tag = "ball" };
		ballControl control = Art(ball.AddComponent<ballControl>());
		// Art fills no array fields, so the 19 charge textures pBar0 to pBar18 are made here.
		control.pBar = Enumerable.Range(0, 19).Select(i => new Texture2D(126, 66) { name = "pBar" + i }).ToArray();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<AudioSource>().clip = new AudioClip { name = "ballcollision" };
		ball.AddComponent<soundballcollision>();
		ball.AddComponent<Collider>().size = new Vector3(0.1f, 0.1f, 0.1f);
		ball.AddComponent<Renderer>().material = new Material { name = "ball" };
		GameObject pivot = new GameObject("camPivot", false) { tag = "ballCam" };
		pivot.AddComponent<camPivot>().sensitivity = 1;

		GameObject tee = new GameObject("tee");
		startscript start = tee.AddComponent<startscript>();
		start.ball = ball;
		start.camControl = pivot;
		tee.AddComponent<gizmoscript>().gizmoname = "tee.png";

		GameObject cup = new GameObject("cup");
		cup.transform.position = new Vector3(0, 0, 10);
		Art(cup.AddComponent<triggercontrol>());
		cup.AddComponent<AudioSource>();
		Collider hole = cup.AddComponent<Collider>();
		hole.size = new Vector3(1, 1, 1);
		// As a trigger, the ball passes through this unit box around (0, 0, 10), and entering it
		// sends OnTriggerEnter to the cup.
		hole.isTrigger = true;
		cup.AddComponent<gizmoscript>().gizmoname = "flag.png";

		new GameObject("falllimit").AddComponent<falllimit>().transform.position = new Vector3(0, -5, 0);

		GameObject arrowObject = new GameObject("arrow");
		arrowObject.transform.position = new Vector3(0, 0.5f, -1);
		Art(arrowObject.AddComponent<arrow>());
		arrowObject.AddComponent<Renderer>();

		GameObject menus = new GameObject("menus");
		menus.AddComponent<UpdateScript>();
		// Art runs first so the menu's art is set. While disabled the menu gets no Start, Update
		// or OnGUI; enabling it sends OnEnable.
		Art(menus.AddComponent<PauseMenuScript>()).enabled = false;
		menus.AddComponent<HideCursorScript>();

		GameObject windmill = new GameObject("windmill");
		windmill.AddComponent<Animation>().clips = new[] { "turn" };
		windmill.AddComponent<wrapmode>();
		GameObject mole = new GameObject("mole");
		mole.AddComponent<Animation>().clips = new[] { "idle", "dig" };
		mole.AddComponent<selectanimation>();
	}

	/// <summary>Gives each art and sound field of a script a blank placeholder named after the field.</summary>
	static T Art<T>(T script) where T : Component
	{
		// GetFields gives T's public fields, static ones included. Only fields typed exactly
		// Texture2D, GUISkin, Material or AudioClip get art, named after the field, which is what
		// GUI output shows.
		foreach (var field in typeof(T).GetFields())
		{
			UnityEngine.Object art = field.FieldType == typeof(Texture2D) ? new Texture2D(400, 200)
				: new[] { typeof(GUISkin), typeof(Material), typeof(AudioClip) }.Contains(field.FieldType) ? (UnityEngine.Object)Activator.CreateInstance(field.FieldType) : null;
			if (art != null)
			{
				art.name = field.Name;
				field.SetValue(script, art);
			}
		}
		return script;
	}
}
