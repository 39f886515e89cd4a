/*
 * Holding Escape freezes game time, enables the pause menu and disables the cursor hider.
 */
using UnityEngine;

[System.Serializable]
public class UpdateScript : MonoBehaviour {
	
	public void Update () {
		
		if(Input.GetKey("escape"))
		{
		Time.timeScale = 0;
		
		((Behaviour)GetComponent("PauseMenuScript")).enabled = true;
		
		((Behaviour)GetComponent("HideCursorScript")).enabled = false;
		}
	}
	
}
