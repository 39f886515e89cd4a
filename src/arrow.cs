/*
 * Shows the arrow material only while the ball has zero speed on every axis and is not in the
 * hole.
 */
using UnityEngine;

[System.Serializable]
public class arrow : MonoBehaviour {

	public Material matArrow;
	public Material matInvisible;
	
	public void Update ()
	{
	    if(ballControl.speedX == 0 && ballControl.speedY == 0 && ballControl.speedZ == 0 && !game.isInHole)
	        renderer.material = matArrow;
	    else
	        renderer.material = matInvisible;	
	}
	
}
