using UnityEngine;

/// <summary>
/// The second hole state that ballControl reads; menu starts off gameMenu, so in a round under game
/// each click counts once.
/// </summary>
[System.Serializable]
public class testhole : MonoBehaviour {

	public static bool	isInHole;			//are we in the hole?
	
	public static int gameMenu = 1;
	public static int menu;
}
