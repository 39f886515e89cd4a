using UnityEngine;

/// <summary>
/// Sits on a persistent object and drives every menu and the scorecard through the static menu
/// value, so one instance carries a round across scene loads.
/// </summary>
[System.Serializable]
public class game : MonoBehaviour {

	/// <summary>
	/// The statics are shared with code outside this class, which counts strokes and sets isInHole
	/// when the ball drops.
	/// </summary>
	public static int 	noOfHits;			//number of hits for the current hole
	public static bool	isInHole;			//are we in the hole? is true when the player has finished the hole
	public static bool	isNoviceLevel;		//is novice level selected
	public static bool	isExpertLevel;		//is expert level selected
	public static bool	isProLevel;			//is pro level selected
	
	public int noOfHoles;					//how many holes are in the level
	/// <summary>
	/// Indexed by hole number from 1 to 9, so index 0 is unused and the array needs at least
	/// noOfHoles + 1 entries.
	/// </summary>
	public int[] holes;						//array of the par for each hole
	public int[] holesHits;					//array of the number of hits for each hole
	/// <summary>
	/// Each entry is hits minus par for that hole, e.g. 5 hits on a par 3 stores +2.
	/// </summary>
	public int[] holesTotal;				//array of the number of total score relative to par for the hole ie -x or 0 or +x for the hole
	
	public int curentHole;					//what is the current hole
	public int holeTotalScore;				//the player's total to par for the hole
	public int totalGameScore;				//the player's total to par for the game
	
	/// <summary>
	/// The reference layout size; every rect below is in these units, and the centering maths
	/// assumes 1024 by 768.
	/// </summary>
	public float normalSW;					//the width of the gui background to scale the gui drawing against
	public float normalSH;					//the height of the gui background to scale the gui drawing against
	
	public GUISkin minigolfSkin;			//the gui skin for the game
	
	public Texture2D mainMenuBack;			//gui texture
	public Texture2D helpMenuBack;
	public Texture2D scores9;				//gui texture for the scores at the end of a hole
	public Texture2D parHits;				//the backround for the par/hits/total/gametotal text at the beginning of a hole
	public Texture2D holeTotal;				//the background for the holescore and current score at the beginning of a hole
	public Texture2D totalScoreTex;			//the background for the final score screen
	
	public Texture2D endholepar;			//the background for the result of the hole - par
	public Texture2D endholeinone;			//the background for the result of the hole - inone
	public Texture2D endhole4orless;
	public Texture2D endholebogey;			//the background for the result of the hole - Boggey
	public Texture2D endholedoublebogey;	//the background for the result of the hole - Double boggey
	public Texture2D endholetriplebogey;	//the background for the result of the hole - Triple boggey
	public Texture2D endhole4ormore;		//the background for the result of the hole - 4 or more boggeys
	public Texture2D endholebirdie;			//the background for the result of the hole - Birdie
	public Texture2D endholeeagle;			//the background for the result of the hole - eagle
	public Texture2D endholealbatross;		//the background for the result of the hole - albatross
	
	//menu numbers for easy navigation
	public static int gameMenu = 1; 
	public static int scoreMenu = 2; 
	public static int leaderboardMenu = 3; 
	public static int helpMenu = 4; 
	public static int creditsMenu = 5;
	public static int buygameMenu = 6;
	
	/// <summary>
	/// menu and mainMenu both start at 0 unless set elsewhere, so the main menu shows first.
	/// </summary>
	public static int menu;
	public static int mainMenu;
	
	
	//called when the gameobject is created
	public virtual void Awake (){	
		// Keeps the hole arrays and running score alive while each hole loads as its own scene.
		DontDestroyOnLoad(this);					//don't destroy when the next level is loaded
		// Hole 1 is also the novice scene index used when Start is pressed.
		curentHole = 1;								//start at the first hole
	}
	
	//called when drawing the gui
	public virtual void OnGUI (){
		GUI.skin = minigolfSkin;
		// rescale the GUI matrix. It's a 4x4 matrix used to transform 2D vectors into 3D space before rendering to the screen. In the function call we scale the texel coords based on the difference between the current resolution and the normal screen resolution so it 'fits'. 
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / normalSW, Screen.height / normalSH, 1));
		//if we're on the main menu
		if (menu == mainMenu){
			GUI.DrawTexture(new Rect(0, 0, normalSW, normalSH), mainMenuBack);
			// The menu buttons are offered only from scene 0, not while a hole scene is loaded.
			if (Application.loadedLevel == 0){	//you can't do this in the game you'll need a pause menu
				if (GUI.Button (new Rect(275, 260, 473, 63), "", "startgame")){
					// Loads the novice scene for hole 1, matching the novice default set just
					// below.
					Application.LoadLevel(curentHole);
					Screen.lockCursor = true;			//lock the cursor to the screen to make mouselook works better under webplayer
					Screen.showCursor = false;
					
					isNoviceLevel = true;				//default level to novice
					isExpertLevel = false;
					isProLevel = false;
					
					menu = gameMenu;
				}
				if (GUI.Button (new Rect(275, 330, 473, 63), "", "buygame")){		//buy the game button
					Application.LoadLevel("buygame");
					menu = buygameMenu;
				}
				if (GUI.Button (new Rect(212, 460, 600, 63), "", "help")){			//help for the game button
					Application.LoadLevel("helpscreen");
					menu = helpMenu;
				}

				if (GUI.Button (new Rect(275, 520, 473, 63), "", "credits")){		//credits button
					Application.LoadLevel("creditsscreen");
					menu = creditsMenu;
				}
				
			}
			if (menu == leaderboardMenu)
				GUI.DrawTexture(new Rect(0, 0, normalSW, normalSH), mainMenuBack);
		}
		
		if (menu == buygameMenu){
			if (GUI.Button (new Rect(275, 620, 473, 63), "", "GoBack")){			//go back button  - consistant across all menus
					Application.LoadLevel(0);
					menu = mainMenu;
			}
		}
		if (menu == helpMenu){
			if (GUI.Button (new Rect(275, 620, 473, 63), "", "GoBack")){			//go back button
					Application.LoadLevel(0);
					menu = mainMenu;
			}
		}
		if (menu == creditsMenu){
			if (GUI.Button (new Rect(275, 620, 473, 63), "", "GoBack")){			//go back button
					Application.LoadLevel(0);
					menu = mainMenu;
			}
		}
		
		
		//if you try and render the final scores it draws in that menu
		if (menu == scoreMenu){
			// Centered in the 1024 by 768 reference space, so it stays centered after the matrix
			// scaling.
			GUI.DrawTexture(new Rect((1024-totalScoreTex.width)/2, (768-totalScoreTex.height)/2, totalScoreTex.width, totalScoreTex.height), totalScoreTex);		//the background
			GUI.Label(new Rect(460, 376, 80, 40), "" + totalGameScore, "FinishScore");	//and the total score
			if (GUI.Button (new Rect(380, 460, 236, 35), "", "continue")){			//the continue button	
				// Stored before totalGameScore is zeroed a few lines down, otherwise the saved
				// score would be 0.
				PlayerPrefs.SetInt("finalScore", totalGameScore);			//final scores are stored as a player preference
				 
				Screen.lockCursor = false;										//unlock the mouse so they can access the mouse menu
				Screen.showCursor = true;	
				// Resets the round so the next Start begins at hole 1 with an empty score.
				menu = mainMenu;												//fix all of the variables back to their default states
				isInHole = false;							
				curentHole = 1;
				noOfHits = 0;
				holeTotalScore = 0;
				totalGameScore = 0;
				
				//where do we go at the end of the game
				if (isProLevel)
					Application.LoadLevel("leaderboard3");
				if (isExpertLevel)
					Application.LoadLevel("leaderboard2");
				if (isNoviceLevel)
					Application.LoadLevel("leaderboard");
			}
		}
		
		
		//draw the current hole, par for the hole and the number of hits for this hole
		if (menu == gameMenu && isInHole == false){
			GUI.DrawTexture(new Rect(0, 1, parHits.width, parHits.height), parHits);		//the backgrounds for the hole features
			GUI.DrawTexture(new Rect(1024-holeTotal.width, 1, holeTotal.width, holeTotal.height), holeTotal);
			
			//draw the text for those features
			GUI.Label(new Rect(160, 5, 80, 60), "" + curentHole, "score");
			// Par comes from the 1-based holes array, so curentHole must stay within its bounds.
			GUI.Label(new Rect(160, 65, 80, 60), "" + holes[curentHole], "score");
			GUI.Label(new Rect(772, 5, 80, 60), "" + noOfHits, "score");
			GUI.Label(new Rect(772, 65, 80, 60), "" + holeTotalScore, "score");
			
		}
		
		//IS IN HOLE - specific
		if (isInHole && menu == gameMenu){		//if the current bool is in the hole does this, doesn't allow mouselocking
			// Zeroed every frame and rebuilt by the loop further down, so the total never adds the
			// same hole twice.
			totalGameScore = 0;
			Screen.lockCursor = false;										//unlock the mouse so they can access the mouse menu
			Screen.showCursor = true;	
			
			// The card is centered horizontally on the 1024-wide reference layout.
			GUI.DrawTexture(new Rect((1024-scores9.width)/2, 100, scores9.width, scores9.height), scores9);				//draw the background
			//graph for the current state of the game
			if (curentHole > 0){
				GUI.Label(new Rect(235, 249, 40, 30), "" + holes[1], "par");
				GUI.Label(new Rect(235, 297, 40, 30), "" + holesHits[1], "hits");
				GUI.Label(new Rect(235, 345, 40, 30), "" + holesTotal[1], "total");
				// Every finished hole draws its result into the same rect, so the highest hole
				// drawn, which is the current one, ends up on top.
				if (holesHits[1] == holes[1])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[1] == holes[1]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[1] == holes[1]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[1] == holes[1]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[1] == holes[1]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[1] == holes[1]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[1] == holes[1]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[1] == holes[1]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				// Four or more over par shares one banner, so it uses >= rather than ==.
				if (holesHits[1] >= holes[1]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                // Drawn after the par-relative checks so a single stroke shows the hole-in-one
                // banner over, for example, the eagle banner on a par 3.
                if (holesHits[1] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone); 
			}
			if (curentHole > 1){
				GUI.Label(new Rect(299, 249, 40, 30), "" + holes[2], "par");
				GUI.Label(new Rect(299, 297, 40, 30), "" + holesHits[2], "hits");
				GUI.Label(new Rect(299, 345, 40, 30), "" + holesTotal[2], "total");
				if (holesHits[2] == holes[2])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[2] == holes[2]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[2] == holes[2]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[2] == holes[2]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[2] == holes[2]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[2] == holes[2]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[2] == holes[2]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[2] == holes[2]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[2] >= holes[2]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[2] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone); 
			}
			if (curentHole > 2){
				GUI.Label(new Rect(363, 249, 40, 30), "" + holes[3], "par");
				GUI.Label(new Rect(363, 297, 40, 30), "" + holesHits[3], "hits");
				GUI.Label(new Rect(363, 345, 40, 30), "" + holesTotal[3], "total");
				if (holesHits[3] == holes[3])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[3] == holes[3]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[3] == holes[3]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[3] == holes[3]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[3] == holes[3]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[3] == holes[3]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[3] == holes[3]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[3] == holes[3]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[3] >= holes[3]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[3] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone); 
			}
			if (curentHole > 3){
				GUI.Label(new Rect(427, 249, 40, 30), "" + holes[4], "par");
				GUI.Label(new Rect(427, 297, 40, 30), "" + holesHits[4], "hits");
				GUI.Label(new Rect(427, 345, 40, 30), "" + holesTotal[4], "total");
				if (holesHits[4] == holes[4])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[4] == holes[4]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[4] == holes[4]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[4] == holes[4]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[4] == holes[4]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[4] == holes[4]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[4] == holes[4]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[4] == holes[4]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[4] >= holes[4]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[4] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone); 
			}
			if (curentHole > 4){
				GUI.Label(new Rect(491, 249, 40, 30), "" + holes[5], "par");
				GUI.Label(new Rect(491, 297, 40, 30), "" + holesHits[5], "hits");
				GUI.Label(new Rect(491, 345, 40, 30), "" + holesTotal[5], "total");
				if (holesHits[5] == holes[5])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[5] == holes[5]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[5] == holes[5]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[5] == holes[5]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[5] == holes[5]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[5] == holes[5]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[5] == holes[5]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[5] == holes[5]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[5] >= holes[5]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[5] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone); 
			}
			if (curentHole > 5){
				GUI.Label(new Rect(555, 249, 40, 30), "" + holes[6], "par");
				GUI.Label(new Rect(555, 297, 40, 30), "" + holesHits[6], "hits");
				GUI.Label(new Rect(555, 345, 40, 30), "" + holesTotal[6], "total");
				if (holesHits[6] == holes[6])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[6] == holes[6]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[6] == holes[6]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[6] == holes[6]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[6] == holes[6]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[6] == holes[6]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[6] == holes[6]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[6] == holes[6]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[6] >= holes[6]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[6] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone); 
			}
			if (curentHole > 6){
				GUI.Label(new Rect(619, 249, 40, 30), "" + holes[7], "par");
				GUI.Label(new Rect(619, 297, 40, 30), "" + holesHits[7], "hits");
				GUI.Label(new Rect(619, 345, 40, 30), "" + holesTotal[7], "total");
				if (holesHits[7] == holes[7])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[7] == holes[7]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[7] == holes[7]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[7] == holes[7]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[7] == holes[7]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[7] == holes[7]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[7] == holes[7]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[7] == holes[7]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[7] >= holes[7]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[7] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone); 
			}
			if (curentHole > 7){
				GUI.Label(new Rect(683, 249, 40, 30), "" + holes[8], "par");
				GUI.Label(new Rect(683, 297, 40, 30), "" + holesHits[8], "hits");
				GUI.Label(new Rect(683, 345, 40, 30), "" + holesTotal[8], "total");
				if (holesHits[8] == holes[8])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[8] == holes[8]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[8] == holes[8]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[8] == holes[8]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[8] == holes[8]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[8] == holes[8]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[8] == holes[8]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[8] == holes[8]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[8] >= holes[8]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[8] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone);
			}
			if (curentHole > 8){
				GUI.Label(new Rect(747, 249, 40, 30), "" + holes[9], "par");
				GUI.Label(new Rect(747, 297, 40, 30), "" + holesHits[9], "hits");
				GUI.Label(new Rect(747, 345, 40, 30), "" + holesTotal[9], "total");
				if (holesHits[9] == holes[9])
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholepar);					//tell the player the hole's result
				if (holesHits[9] == holes[9]-1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebirdie);
				if (holesHits[9] == holes[9]-2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeeagle);
				if (holesHits[9] == holes[9]-3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholealbatross);
				if (holesHits[9] == holes[9]-4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4orless);
				if (holesHits[9] == holes[9]+1)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholebogey);
				if (holesHits[9] == holes[9]+2)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholedoublebogey);
				if (holesHits[9] == holes[9]+3)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endholetriplebogey);
				if (holesHits[9] >= holes[9]+4)
					GUI.DrawTexture(new Rect(125, 390, 773, 85), endhole4ormore);
                if (holesHits[9] == 1)
                    GUI.DrawTexture(new Rect(125, 390, 773, 85), endholeinone);
			}
			
			// Sums holes 1 through the current one, e.g. +1, 0 and -1 give 0; holesTotal needs an
			// entry at curentHole.
			for (int i = 1; i <= curentHole; i++)
				totalGameScore =  totalGameScore + holesTotal[i];
			
			GUI.Label(new Rect(812, 276, 60, 30), "" + totalGameScore, "gametotal");	//the game total to date to par
			// Main menu and next hole are offered only before the last hole; the finish button
			// takes their place on the last hole.
			if (curentHole < noOfHoles){
				if (GUI.Button (new Rect(130, 500, 236, 35), "", "mainmenu")){				//the main menu button
						// Going back mid-round throws the round away and resets the same state as
						// the end-of-game continue.
						Application.LoadLevel(0);
						Screen.lockCursor = false;												//unlock the cursor for the gui
						Screen.showCursor = true;	
						menu = mainMenu;
						isInHole = false;														//reset the game state
						curentHole = 1;
						noOfHits = 0;
						holeTotalScore = 0;
						totalGameScore = 0;
				}
				// curentHole is raised before the scene load so the next hole's scene is chosen.
				if (GUI.Button (new Rect(690, 500, 205, 34), "", "nexthole")){		//the next hole button
					if (curentHole < noOfHoles)
						curentHole = curentHole + 1;
					
					Screen.lockCursor = true;										//relock the mouse to the game
					Screen.showCursor = false;
					
					//we need to return to the starting level for the correct difficulty
					if (isProLevel){								
						Application.LoadLevel(18+curentHole);
						// Clearing isInHole hides the scorecard and shows the in-hole display
						// again for the new hole.
						isInHole = false;										//reset variables, notice we don't reset curentHole as we're going the next one
						noOfHits = 0;
						holeTotalScore = 0;
					}
					
					if (isExpertLevel){
						Application.LoadLevel(9+curentHole);
						isInHole = false;
						noOfHits = 0;
						holeTotalScore = 0;
					}
					
					if (isNoviceLevel){
						Application.LoadLevel(curentHole);
						isInHole = false;
						noOfHits = 0;
						holeTotalScore = 0;
					}
				}
			}
			
			// On the last hole only the finish button is shown, which leads to the final score
			// screen.
			if (curentHole == noOfHoles){														//if it's the last hole we want to have an end button to see the final total score
				if (GUI.Button (new Rect(125, 520, 773, 85), "", "finish")){
					menu = scoreMenu;
				}
			}
		}
	}
	
	//called every frame
	public virtual void Update (){
		// Recomputed every frame while the player putts, e.g. 2 hits on a par 4 shows -2.
		holeTotalScore = noOfHits - holes[curentHole];	//player's current hit total
		//if they've finished the hole set the relative score in their personalised tables
		if (isInHole){
			holesTotal[curentHole] = holeTotalScore;
			holesHits[curentHole] = noOfHits;
		}
		
		// Escape quits the application from any screen.
		if (Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
		
		// R reloads the current hole's scene for the active difficulty, using the same index
		// blocks as the next hole button; the stroke counters are not reset here.
		if (Input.GetKeyUp(KeyCode.R)){
			if (isProLevel)
				Application.LoadLevel(18+curentHole);
			if (isExpertLevel)
				Application.LoadLevel(9+curentHole);
			if (isNoviceLevel)
				Application.LoadLevel(curentHole);
		}
	}
}
