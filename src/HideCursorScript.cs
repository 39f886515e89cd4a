/*
 * Hides the system cursor on every frame while this component stays enabled.
 */
using UnityEngine;

[System.Serializable]
public class HideCursorScript : MonoBehaviour {

	
	public void Update () {
		Screen.showCursor = false;
	}
	
	
}
