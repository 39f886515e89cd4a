using UnityEngine;

[System.Serializable]
public class PauseMenuScript : MonoBehaviour {
 
	public GUISkin newSkin;
	public Texture2D logoTexture;
	
	/// <summary>
	/// The group is centered and 300 wide; the box, logo and buttons are placed relative to it.
	/// </summary>
	public void thePauseMenu ()
	{
	//Create GUI group
	GUI.BeginGroup (new Rect (Screen.width / 2 - 150, 50, 300, 250));
	
	GUI.Box( new Rect (0, 0, 300, 250), "");
	GUI.Label( new Rect(15, 10, 300, 68), logoTexture);
	
	if(GUI.Button(new Rect(55,100,180,40), "Resume"))
	{
		// Undoes the zero timeScale set by Escape; disabling this script removes the menu and
		// hides the cursor again.
		Time.timeScale = 1;
		
		((Behaviour)GetComponent("PauseMenuScript")).enabled = false;
		
		((Behaviour)GetComponent("HideCursorScript")).enabled = true;
	}
	
	//create and action to main menu button
	if(GUI.Button(new Rect(55, 150, 180, 40), "Main Menu"))
	{
		// Time runs again and the main menu shows its own buttons to a free cursor.
		Time.timeScale = 1;
		game.menu = game.mainMenu;
		Screen.lockCursor = false;
		Application.LoadLevel (0);
	}
	
	//create and action to quit button
	if(GUI.Button(new Rect(55, 200, 180, 40), "Quit"))
		Application.Quit();
	
	GUI.EndGroup();
	}
	
	public void OnGUI () {
	
	//Set Gui Skin
	GUI.skin = newSkin;
	
	//Set cursor visibility
	//HideCursorScript sets the cursor to be invisible during gameplay
	//Show cursor here
	Screen.showCursor = true;
	
	//Call PauseMenu function
	thePauseMenu ();
	}
}
