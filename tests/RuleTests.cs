/*
 * Each test builds a fresh Play, which restores statics and deletes preferences. It then either
 * sets game's statics directly or types clicks and frame steps, and checks which labels GUI drew
 * or ballControl's power.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the round rests on: the banner for each result, the power bar's turns, the totals.</summary>
public class RuleTests
{
	static string[] Labels() { return GUI.drawn.Where(d => d.kind == "label").Select(d => d.text).ToArray(); }

	[Fact]
	public void EachResultAgainstParGetsItsBanner()
	{
		Play play = new Play();
		Play.Find("game").GetComponent<game>().curentHole = 8;
		game.menu = game.gameMenu;
		game.isInHole = true;
		// The banner is picked at index hits minus 1, so the 11th hit repeats the last one.
		string[] banners = { "inone", "4orless", "albatross", "eagle", "birdie", "par", "bogey", "doublebogey", "triplebogey", "4ormore", "4ormore" };
		for (int hits = 1; hits <= banners.Length; hits++)
		{
			game.noOfHits = hits;
			play.Do("frames 1");
			Assert.Equal("endhole" + banners[hits - 1], GUI.drawn.Last(d => d.text.StartsWith("endhole")).text);
			// The second-to-last label is hits minus 6, so 4 hits shows "-2".
			Assert.Equal((hits - 6).ToString(), Labels()[^2]);
		}
	}

	[Fact]
	public void PowerBarTurnsAt18AndAt0()
	{
		Play play = new Play();
		play.Do("click startgame", "click");
		List<float> power = new List<float>();
		List<string> bar = new List<string>();
		for (int frame = 0; frame < 300; frame++)
		{
			play.Do("frames 1");
			power.Add(ballControl.hitPower);
			bar.Add(GUI.drawn.Last().text);
		}
		int top = power.IndexOf(power.Max());
		// The peak may pass 18 by at most one 0.15 step.
		Assert.InRange(power[top], 18, 18.16f);
		Assert.Equal("pBar18", bar[top]);
		// The minimum is searched only after the peak, so it is the turn at 0.
		int bottom = power.IndexOf(power.Skip(top).Min());
		Assert.InRange(power[bottom], -0.15f, 0.001f);
		Assert.Equal("pBar0", bar[bottom]);
		Assert.True(power.Last() > 1);

		// A coarse step of 1.05 a frame overshoots neither end of the 19 frames.
		Time.timeScale = 7;
		play.Do("frames 40");
		Assert.InRange(ballControl.hitPower, 0, 18);
	}

	[Fact]
	public void HoleAndGameTotalsAddUpOverHoles()
	{
		Play play = new Play();
		play.Do("click startgame");
		// Ten frames at 0.15 each give a 1.5-power putt.
		play.Putt(10);
		Assert.Equal(new[] { "1", "3", "1", "-2" }, Labels());
		// A 60-frame charge gives 9 power, the straight putt that Play.HolesInOne uses.
		play.Putt(60);
		play.Do("click nexthole");
		play.Putt(60);
		Assert.Equal(new[] { "3", "2", "-1", "2", "1", "-1", "-2" }, Labels());
	}
}
