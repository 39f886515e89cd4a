/*
 * Checks highScore's ranking and its saving to PlayerPrefs. Each test starts a fresh Play, and
 * Board reads the places back from the saved prefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HighScoreTests
{
	static highScore Board()
	{
		highScore board = new GameObject("board").AddComponent<highScore>();
		board.setUpScores();
		return board;
	}

	[Fact]
	public void LowestTotalRanksFirstAndAFullTableDropsTheEleventh()
	{
		new Play();
		highScore board = Board();
		Assert.True(board.didGetHighScore(50));
		foreach (int score in new[] { 3, -2, 5, -2, 0, 1, 2, 4, 6, 7 })
			board.submitLocalScore("p" + score, score);
		// The two −2s keep their arrival order, and 5 lands eighth.
		Assert.Equal(new[] { -2, -2, 0, 1, 2, 3, 4, 5, 6, 7 }, Enumerable.Range(1, 10).Select(board.getScoreAt));
		Assert.Equal("p5", board.getNameAt(8));

		// A full table takes only totals below the tenth, 7, so 8 changes nothing.
		Assert.False(board.didGetHighScore(7));
		board.submitLocalScore("late", 8);
		Assert.Equal(7, board.getScoreAt(10));

		Assert.True(board.didGetHighScore(6));
		board.submitLocalScore("best", -5);
		Assert.Equal("best", board.getNameAt(1));
		Assert.Equal(6, board.getScoreAt(10));
	}

	[Fact]
	public void ANewHighScoreReadsTheSavedPlaces()
	{
		new Play();
		highScore board = Board();
		board.submitLocalScore("", 4);
		board.submitLocalScore("ann", 1);

		highScore again = Board();
		Assert.Equal("ann", again.getNameAt(1));
		Assert.Equal(4, again.getScoreAt(2));
		// Place 3 was never filled, so it reads as an empty name.
		Assert.Equal("", again.getNameAt(3));
		again.submitLocalScore("bob", 9);
		Assert.Equal(9, again.getScoreAt(3));
	}
}
