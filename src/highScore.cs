using UnityEngine;
using System;

/// <summary>
/// The leaderboard's ten places, kept in PlayerPrefs. A round's score is its total to par, so the
/// lowest total ranks first; index 0 is unused, so ranks read 1 to 10.
/// </summary>
[Serializable]
public class highScore : MonoBehaviour
{
	string[] names = new string[11];	// null where a place is empty
	int[] scores = new int[11];
	
	public void setUpScores()
	{
	    for (int i = 1; i <= 10; i++)
	    {
	        names[i] = PlayerPrefs.HasKey("highScore" + i) ? PlayerPrefs.GetString("highScoreName" + i) : null;
	        scores[i] = PlayerPrefs.GetInt("highScore" + i);
	    }
	}
	
	// Places fill from the top, so the tenth is the one to beat.
	public bool didGetHighScore(int score)
	{
	    return names[10] == null || score < scores[10];
	}
	
	public string getNameAt(int i)
	{
	    return names[i] ?? String.Empty;
	}
	
	public int getScoreAt(int i)
	{
	    return scores[i];
	}
	
	// A total equal to one already there goes below it.
	public void submitLocalScore(string name, int score)
	{
	    int rank = 1;
	    while (rank <= 10 && names[rank] != null && scores[rank] <= score)
	        rank++;
	    if (rank > 10)
	        return;
	    
	    for (int i = 10; i > rank; i--)
	    {
	        names[i] = names[i - 1];
	        scores[i] = scores[i - 1];
	    }
	    names[rank] = name;
	    scores[rank] = score;
	    
	    for (int i = rank; i <= 10 && names[i] != null; i++)
	    {
	        PlayerPrefs.SetString("highScoreName" + i, names[i]);
	        PlayerPrefs.SetInt("highScore" + i, scores[i]);
	    }
	}
}
