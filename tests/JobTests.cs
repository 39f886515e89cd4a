/*
 * Each test drives the example through Play with the commands a player types. It then checks the
 * printed lines, the objects in GameObject.scene, and what GUI.drawn recorded for the last frame.
 * Play's constructor takes the screen size option, as in 999. Static game state and PlayerPrefs
 * are read directly where the output does not show them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each thing a player does, typed into the example.</summary>
public class JobTests
{
	/// <summary>
	/// Counts scene objects by tag, so a prefab that was never instantiated counts as zero.
	/// </summary>
	static int Count(string tag) { return GameObject.scene.Count(g => g.tag == tag); }

	[Fact]
	public void MainMenuAnswersAtItsScaledPlace()
	{
		Play play = new Play("2048x1536");
		Assert.Equal(1, Count("game"));
		Assert.Equal(1, Count("music"));
		Assert.True(Play.Drew("texture", "mainMenuBack"));
		foreach (string button in new[] { "startgame", "buygame", "help", "credits" })
			Assert.True(Play.Drew("button", "", button));
		// The click is in screen pixels, and GUI.Button tests it against the rect that Draw
		// already scaled by GUI.matrix, so it only lands on startgame if the menu scaled itself to
		// the doubled screen.
		Assert.Contains("level 1 novice1", play.Do("click 1023 583"));
	}

	[Fact]
	public void StartLoadsTheFirstNoviceHole()
	{
		Play play = new Play();
		Assert.Contains("level 1 novice1", play.Do("click startgame"));
		Assert.True(Screen.lockCursor);
		Assert.False(Screen.showCursor);
		// The second score label is hole 1's par, pars[1] = 3.
		Assert.Equal(new[] { "1", "3", "0", "-3" }, GUI.drawn.Where(d => d.style == "score").Select(d => d.text));
	}

	[Theory]
	[InlineData("buygame", "level 28 buygame")]
	[InlineData("help", "level 29 helpscreen")]
	[InlineData("credits", "level 30 creditsscreen")]
	public void SideScreensGoBackToTheMainMenu(string button, string level)
	{
		Play play = new Play();
		Assert.Contains(level, play.Do("click " + button));
		Assert.Contains("level 0 mainmenu", play.Do("click GoBack"));
		Assert.Contains("level 1 novice1", play.Do("click startgame"));
	}

	[Fact]
	public void AimTurnsThePivotAndTheShot()
	{
		Play play = new Play();
		play.Do("click startgame", "mouse 90");
		Transform pivot = Play.Find("ballCam").transform, ball = Play.Find("ball").transform;
		// A forward of (1, 0, 0) is a quarter turn about y from the starting (0, 0, 1), so the
		// later putt should run along x with z near 0.
		Assert.Equal(1, pivot.forward.x, 3);
		play.Do("click", "frames 19", "click", "frames 100");
		Assert.True(ball.position.x > 1 && System.Math.Abs(ball.position.z) < 0.01f);
		Assert.Equal(ball.position.ToString(), pivot.position.ToString());
	}

	[Fact]
	public void PuttChargesHitsAndCounts()
	{
		Play play = new Play();
		play.Do("click startgame", "click", "frames 59");
		Assert.True(Play.Drew("texture", "pBar9"));
		// A right click drops the charge, so no power-bar texture is drawn afterwards.
		play.Do("rclick");
		Assert.DoesNotContain(GUI.drawn, d => d.text.StartsWith("pBar"));
		string shot = play.Do("click", "frames 19", "click", "frames 5");
		Assert.Contains("sound ballHitSound", shot);
		Assert.Equal("1", GUI.drawn.Where(d => d.style == "score").ElementAt(2).text);
		// While the ball moves the arrow wears matInvisible. After 100 more frames the rolling
		// slowdown of 4 units a second each second has stopped the ball and the arrow shows again.
		Assert.Contains("arrow (0.00, 0.50, -1.00) matInvisible", play.Do("click", "show"));
		Assert.DoesNotContain(GUI.drawn, d => d.text.StartsWith("pBar"));
		Assert.Contains("arrow (0.00, 0.50, -1.00) matArrow", play.Do("frames 100", "show"));
		Assert.Equal(0, Play.Find("ball").GetComponent<Rigidbody>().velocity.magnitude);
	}

	[Fact]
	public void AFallReturnsTheBallAboveWhereItWasHit()
	{
		Play play = new Play();
		play.Do("click startgame");
		// Turned 90 degrees, the putt leaves the green past x = 2 and drops toward the fall limit
		// at y -5.
		string fall = play.Putt(60, "mouse 90");
		Assert.Matches("sound ahhhhSound\nsound ballcollision\n$", fall);
		// The ball is put back above the hit point at y 0.2, then falls onto the green's top at y
		// 0, which gives the final collision sound and the (0, 0, 0) position.
		Assert.Equal(0.2f, Play.Find("ball").GetComponent<ballControl>().hitPosition.y, 3);
		Assert.Equal("(0.00, 0.00, 0.00)", Play.Find("ball").transform.position.ToString());
	}

	[Fact]
	public void HoleOutShowsTheScorecard()
	{
		Play play = new Play();
		play.Do("click startgame");
		string holed = play.Putt(60);
		Assert.Equal(1, holed.Split('\n').Count(l => l == "sound ballInHole"));
		Assert.Equal(1, holed.Split('\n').Count(l => l == "sound apSound"));
		Assert.Equal(new[] { "3", "1", "-2", "-2" }, GUI.drawn.Where(d => d.kind == "label").Select(d => d.text));
		Assert.Equal("endholeinone", GUI.drawn.Last(d => d.text.StartsWith("endhole")).text);
		Vector3 forward = Play.Find("ballCam").transform.forward;
		// Once the ball is holed, another putt makes no sound and the mouse no longer turns the
		// pivot.
		Assert.DoesNotContain("sound", play.Putt(60, "mouse 90"));
		Assert.Equal(forward.ToString(), Play.Find("ballCam").transform.forward.ToString());
	}

	[Fact]
	public void NextHoleAndReload()
	{
		Play play = new Play();
		play.Do("click startgame");
		play.Putt(60);
		Assert.Contains("level 2 novice2", play.Do("click nexthole"));
		Assert.Equal(new[] { "2", "2", "0", "-2" }, GUI.drawn.Where(d => d.style == "score").Select(d => d.text));
		play.Putt(10);
		// Releasing r reloads the same hole. The single hit taken before the reload is still
		// counted.
		Assert.Contains("level 2 novice2", play.Do("down r", "up r"));
		Assert.Equal(1, game.noOfHits);
	}

	[Fact]
	public void ScorecardMainMenuGivesUpTheRound()
	{
		Play play = new Play();
		play.Do("click startgame");
		play.Putt(60);
		Assert.Contains("level 0 mainmenu", play.Do("click mainmenu"));
		Assert.False(game.isInHole);
		Assert.Equal(0, game.noOfHits);
		Assert.Equal(1, Play.Find("game").GetComponent<game>().curentHole);
		Assert.Contains("level 1 novice1", play.Do("click startgame"));
	}

	[Fact]
	public void FinishKeepsTheFinalScore()
	{
		Play play = new Play();
		play.Do("click startgame");
		play.HolesInOne(9);
		Assert.DoesNotContain(GUI.drawn, d => d.style == "nexthole");
		play.Do("click finish", "frames 1");
		// Nine holes in one against pars totalling 3+2+4+3+5+3+4+6+3 = 33 give 9 − 33 = −24.
		Assert.True(Play.Drew("label", "-24", "FinishScore"));
		Assert.Contains("level 31 leaderboard", play.Do("click continue"));
		Assert.Equal(-24, PlayerPrefs.GetInt("finalScore"));
		Assert.Equal(0, Play.Find("game").GetComponent<game>().totalGameScore);
		Assert.Equal(1, Play.Find("game").GetComponent<game>().curentHole);
	}

	[Fact]
	public void LeaderboardTakesANameOnce()
	{
		Play play = new Play();
		for (int i = 1; i <= 10; i++)
		{
			PlayerPrefs.SetString("highScoreName" + i, "p" + i);
			// The table is seeded full with −29 to −20, so −24 ties place 6.
			PlayerPrefs.SetInt("highScore" + i, i - 30);
		}
		play.Do("click startgame");
		play.HolesInOne(9);
		// The GUI stub's TextField appends the typed text and cuts it to the field's maxLength, so
		// only "Fitzgerald" is expected to remain.
		play.Do("click finish", "frames 1", "click continue", "type Fitzgerald Jones");
		Assert.True(Play.Drew("field", "Fitzgerald"));
		play.Do("click SUBMIT SCORE", "frames 1");
		Assert.False(Play.Drew("window", "Congratulations!"));
		string[] table = GUI.drawn.Where(d => d.style == "Score").Select(d => d.text).ToArray();
		// Rows are three labels each, so skipping 15 starts at place 6. The new −24 goes below the
		// equal p6, p7 moves to 8th, and p10's −20 drops out, leaving p9's −21 last.
		Assert.Equal(new[] { "6.", "p6", "-24", "7.", "Fitzgerald", "-24", "8.", "p7" }, table.Skip(15).Take(8));
		Assert.Equal("-21", table.Last());
		Assert.Contains("level 0 mainmenu", play.Do("click PLAY AGAIN"));
	}

	[Fact]
	public void PauseResumeMainMenuAndQuit()
	{
		Play play = new Play();
		play.Do("click startgame", "down escape");
		// With timeScale 0, Time.deltaTime is 0, so physics steps move nothing while paused.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Screen.showCursor);
		Assert.True(Play.Drew("button", "Resume"));
		play.Do("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("quit", play.Do("up escape"));
		Assert.False(Screen.showCursor);

		play = new Play();
		play.Do("click startgame", "down escape");
		Assert.Contains("level 0 mainmenu", play.Do("click Main Menu"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Drew("button", "", "startgame"));

		play = new Play();
		Assert.Contains("quit", play.Do("click startgame", "down escape", "click Quit"));
	}

	[Fact]
	public void MusicPlaysOnAndSceneryAnimates()
	{
		Play play = new Play();
		// Side screens and going back must not start a second music object or replay its clip.
		Assert.DoesNotContain("sound music", play.Do("click help", "click GoBack", "click credits", "click GoBack"));
		Assert.Equal(1, Count("music"));
		string shown = play.Do("click startgame", "show");
		Assert.Equal(1, Count("music"));
		Assert.Contains("animation windmill turn Loop", shown);
		Assert.Contains("animation mole idle", shown);
	}

	[Fact]
	public void GizmosDrawTheFallLimitAndIcons()
	{
		Play play = new Play();
		string drawn = play.Do("click startgame", "gizmos");
		string red = "RGBA(1.000, 0.000, 0.000, 1.000)";
		// The fall limit at y −5 draws two red 2000-unit lines through its position and a red
		// sphere of radius 0.5.
		Assert.Contains("line (-1000.00, -5.00, 0.00) (1000.00, -5.00, 0.00) " + red, drawn);
		Assert.Contains("line (0.00, -5.00, -1000.00) (0.00, -5.00, 1000.00) " + red, drawn);
		Assert.Contains("sphere (0.00, -5.00, 0.00) 0.5 " + red, drawn);
		Assert.Contains("icon (0.00, 0.00, 0.00) camcontrol.png", drawn);
		Assert.Contains("icon (0.00, 0.00, 10.00) flag.png", drawn);
	}
}
