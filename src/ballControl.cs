using UnityEngine;

[System.Serializable]
public class ballControl : MonoBehaviour {

	public Vector3 camDirection;

	public GameObject camObject;
	
	/// <summary>
	/// 0 is idle, 1 is charging the power bar, 2 fires the shot and resets to 0.
	/// </summary>
	public int clicks;

	public bool powerDown;
	
	
	public static float hitPower;
	
	public static bool ballMove;

	public static float speedX;
	public static float speedY;
	public static float speedZ;
	
	public Vector3 hitPosition;
	
	public AudioClip ahhhhSound;
	public AudioClip ballHitSound;
	
	public Texture2D[] pBar;	// Array contains the images for the power bar sprite

	public GUISkin gSkin;
	
	public void Update ()
	{
	  //Check if the ball is stationary
	  if(speedX == 0 && speedY == 0 && speedZ == 0) 
	  {
		//Check that the player hasn't put the ball in the original hole
		//Also check the pause variable to see if the game is running
        if (game.isInHole == false && game.menu == game.gameMenu)
        {
        
            // Check for mouse click event on release
            // http://unity3d.com/support/documentation/ScriptReference/Input.GetMouseButtonUp.html
        	if ( Input.GetMouseButtonUp (0))
        		{
        		//If first click count up
        		clicks ++;
        		
        		//If second click, shoot the ball
        		if(clicks == 2)
        			HitBall ();
        		}
        	
        	// If the right mouse button is released, reset clicks
        	if ( Input.GetMouseButtonUp (1) )
        		{
        		// Right click cancels the charge.
        		clicks = 0;
        		hitPower = 0;
        		}
 
        
        	//hitPower keeps climing until 18 is reached, on first click
        	if(clicks ==1)
        	{
        		//Checks if the value of HitPower is less than 18
        		//Checks if PowerDown has been triggered
        		
        		if (hitPower < 18 && powerDown == false)
        		{
        		//Increase the power loaded to the ball
        		hitPower = Mathf.Min(hitPower + 9 * Time.deltaTime, 18);
        	
        		}
        		else
        		{
        		// Power moves 9 per second each way: 2 seconds from 0 to 18 and 2 back, 0.15 per
        		// frame at 60 fps.
        		powerDown = true;
        		
        			if(hitPower > 0 && powerDown) //Works
        			{
        			hitPower = Mathf.Max(hitPower - 9 * Time.deltaTime, 0);
        			}
        			else
        			{
        			// At 0, clearing powerDown lets the bar climb again.
        			powerDown = false;
        			}
    				
        		}
        	}
		}
  
  
  
  
  
		//Check that the player hasn't put the ball in the original hole
		//Also check the pause variable to see if the game is running
        if (testhole.isInHole == false && testhole.menu == testhole.gameMenu)
        {
        
            // Check for mouse click event on release
            // http://unity3d.com/support/documentation/ScriptReference/Input.GetMouseButtonUp.html
        	if ( Input.GetMouseButtonUp (0))
        		{
        		//If first click count up
        		clicks ++;
        		
        		//If second click, shoot the ball
        		if(clicks == 2)
        			HitBall ();
        		}
        	
        	// If the right mouse button is released, reset clicks
        	if ( Input.GetMouseButtonUp (1) )
        		{
        		clicks = 0;
        		hitPower = 0;
        		}
 
        
        	//hitPower keeps climing until 18 is reached, on first click
        	if(clicks ==1)
        	{
        		//Checks if the value of HitPower is less than 18
        		//Checks if PowerDown has been triggered
        		
        		if (hitPower < 18 && powerDown == false)
        		{
        		//Increase the power loaded to the ball
        		hitPower = hitPower + 9 * Time.deltaTime;
        	
        		}
        		else
        		{
        		powerDown = true;
        		
        			if(hitPower > 0 && powerDown) //Works
        			{
        			hitPower = hitPower - 9 * Time.deltaTime;
        			}
        			else
        			{
        			powerDown = false;
        			}
    				
        		}
        	}
		}
	  }
	
	// If the Old Y position is greater than the fallLimit, continue playing.
	// Otherwise, play the Ahhhh sound and reset the ball's position
	
	if ( transform.position.y >= falllimit.fallLimit ){
	
	} else {
	
		// Below fallLimit the ball returns to the last hit spot, raised 0.2, with velocity zeroed
		// so it keeps no falling speed.
		transform.position = hitPosition;
		
		audio.PlayOneShot(ahhhhSound);  //Play fall sound
			
		rigidbody.velocity = new Vector3(0,0,0);
	
	}
	
	// Runs after any reset so the static speeds, read by the stationary checks, match this frame's
	// velocity.
	CheckSpeed();
	}
	
	/// <summary>
	/// Rounded power picks the frame, so pBar needs frames 0 through 18.
	/// </summary>
	public void OnGUI()
	{
	
	GUI.skin = gSkin;
		
	// Layout is authored at 1024x768; on 2048x1536 every rect is doubled.
	GUI.matrix = Matrix4x4.Scale (new Vector3 (Screen.width / 1024.0f, Screen.height / 768.0f, 1.0f));
	
	//Create Power Bar Check at 449, 638
	if(clicks == 1)
		GUI.DrawTexture(new Rect(450-1, 640-2, 126, 66), pBar[(int) Mathf.Round(hitPower)]);
	}
	
	public void CheckSpeed()
	{
	speedX = rigidbody.velocity.x;
	speedY = rigidbody.velocity.y;
	speedZ = rigidbody.velocity.z;
	}
	
	/// <summary>
	/// The flattened camera forward is normalized, so only hitPower sets impulse strength; a camera
	/// looking straight down gives zero direction and no force.
	/// </summary>
	public void HitBall()
	{
	//Locate the ball camera
	camObject = GameObject.FindWithTag("ballCam");	
	
	//Get the direction field of the ball camera
    camDirection = camObject.transform.forward;
    
    //Ignore vertical tilt whilst hitting the ball
    camDirection.y = 0;
    
    //Record the ball's present position in a vector for starting retries
    hitPosition = transform.position;
    
    //elevate the hitPosition so the ball is not placed on the surface,
    //in case the player manages to keep hitting the ball off the screen
    hitPosition.y = hitPosition.y + 0.2f;
    
    ++game.noOfHits;
    
    //execute the hit shot SFX here
    audio.PlayOneShot(ballHitSound);
            
    // Add this force to the ball
    rigidbody.AddForce(camDirection.normalized * hitPower, ForceMode.Impulse);
    
    //Make sure that the hit power and click status are 0
    clicks =0;
    
    hitPower =0;
	
	}
	
}
