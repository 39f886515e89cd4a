/*
 * Shows the leaderboard after a game: Start loads the scores and checks whether the saved final
 * score qualifies, and each GUI pass then draws a name-entry window for a qualifying score, the
 * top-ten window and a button that reloads the first scene.
 */
using UnityEngine;
using System;

[Serializable]
public class standardTop10GUI : MonoBehaviour
{
	public highScore scoreManager;
	public GUISkin uiSkin;
	Rect highScoresWindowRect;
	Rect enterNameWindowRect;
	
	string nameInput = String.Empty;
	
	bool newHighScore;
	
	int gameScore;
	
	public void Awake()
	{
	    highScoresWindowRect = new Rect(Screen.width/2 - 240, Screen.height/2 - 180, 480, 480);
	    enterNameWindowRect = new Rect(Screen.width/2 - 210, Screen.height/2 - 85, 420, 220);
	}
	
	public void Start()
	{
	    scoreManager.setUpScores();
	    
	    // Reads the final score saved in PlayerPrefs; if the key is missing, GetInt returns 0.
	    gameScore = PlayerPrefs.GetInt ("finalScore");
	    
	    newHighScore = scoreManager.didGetHighScore(gameScore);
	}
	
	public void OnGUI()
	{
	    if (uiSkin)
	        GUI.skin = uiSkin;
	    
	    // GUI.Window returns the dragged position, so storing it back keeps the window where the
	    // player moved it.
	    if (newHighScore)
	        enterNameWindowRect = GUI.Window (1, enterNameWindowRect, id => DoEnterNameWindow(), "Congratulations!");
	    
	    highScoresWindowRect = GUI.Window (2, highScoresWindowRect, id => DoHighScoresWindow(), "DEMO LEADERBOARD");
	    
	    if (GUI.Button(new Rect(Screen.width/2 - 130, Screen.height - 72, 260, 32), "PLAY AGAIN"))
	    	Application.LoadLevel(0);
	}
	
	public void DoHighScoresWindow()
	{
	    // Ranks 1 to 10 sit 40 pixels apart, so rank 1 is at y 72 and rank 10 at y 432.
	    for (int i = 1; i <= 10; i++)
	    {
	        GUI.Label(new Rect(60, 32 + i * 40, 480, 100), i.ToString() + ".", "Score");
	        GUI.Label(new Rect(120, 32 + i * 40, 480, 100),
	            scoreManager.getNameAt(i), "Score");
	        GUI.Label(new Rect(400, 32 + i * 40, 480, 100),
	            scoreManager.getScoreAt(i).ToString(), "Score");
	    }
	}
	
	public void DoEnterNameWindow()
	{
	    GUI.Label(new Rect(0, 65, 420, 250),
	        "You made the leaderboard!\nEnter your name:");
	    
	    nameInput = GUI.TextField(new Rect(110, 125, 220, 32), nameInput, 10);
	    
	    if (GUI.Button(new Rect(20, 160, 380, 32), "SUBMIT SCORE"))
	    {
	        scoreManager.submitLocalScore (nameInput, gameScore);
	        newHighScore = false;
	    }

	}
	
}
