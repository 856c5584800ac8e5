using UnityEngine;

public class PlayerActualScript : MonoBehaviour
{

    public GameObject playerExplode;								// Reference to player explode prefab

	public GameObject closeCall1Particle;							// Reference to closecall1 prefab
	public GameObject closeCall2Particle;							// Reference to closecall2 prefab
	public GameObject closeCall3Particle;							// Reference to closecall3 prefab

	GameObject playerMain;											// Reference to main player gameobject

	// Gravity and point zones state variables
    GameObject blackHoleZone1a;
    GameObject blackHoleZone2a;
    GameObject blackHoleZone2b;
    GameObject blackHoleZone3a;
    GameObject blackHoleZone3b;
    GameObject blackHoleZone4a;
    GameObject blackHoleZone4b;

    GameObject zone01Sprite;
    GameObject zone02Sprite;
    GameObject zone03Sprite;
    GameObject zone04Sprite;

    // References to camera
    GameObject cam;
	GameObject bing;
    GameObject bong;

    public static float BingPlayerPitch;
    public static float BongPlayerPitch;

    float soundTimer; 

    // Use this for initialization
    void Start()
        {
        	// All these lookups run once in Start. Every tag must exist when this object starts,
        	// or the GetComponent calls in Update and in the triggers throw on a null reference.
        	playerMain = GameObject.FindGameObjectWithTag("PlayerMain");															// Initialise references
        
			blackHoleZone1a = GameObject.FindGameObjectWithTag("BlackHoleZone1a");
			blackHoleZone2a = GameObject.FindGameObjectWithTag("BlackHoleZone2a");
			blackHoleZone2b = GameObject.FindGameObjectWithTag("BlackHoleZone2b");
			blackHoleZone3a = GameObject.FindGameObjectWithTag("BlackHoleZone3a");
			blackHoleZone3b = GameObject.FindGameObjectWithTag("BlackHoleZone3b");
			blackHoleZone4a = GameObject.FindGameObjectWithTag("BlackHoleZone4a");
			blackHoleZone4b = GameObject.FindGameObjectWithTag("BlackHoleZone4b");

			zone01Sprite = GameObject.FindGameObjectWithTag("Zone01Sprite");
			zone02Sprite = GameObject.FindGameObjectWithTag("Zone02Sprite");
			zone03Sprite = GameObject.FindGameObjectWithTag("Zone03Sprite");
			zone04Sprite = GameObject.FindGameObjectWithTag("Zone04Sprite");
		}
   
    // Update is called once per frame
    void Update()
        {

        	// This runs every frame while the game is off, so any ring that a late trigger lights
        	// after death is hidden again on the next frame.
        	if(!Gameplay.gameOn) {																				// Turn off gravity and point zone sprites if game is dead 
				blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

				Gameplay.pointZone1 = false;																				
				Gameplay.pointZone2 = false;
				Gameplay.pointZone3 = false;
				Gameplay.pointZone4 = false;
			}

			// The timer is never capped and keeps growing while no tone plays, so the first
			// crossing after a quiet spell always sounds.
			soundTimer += Time.deltaTime;                                                                           // Incerement sound timer
        }


    /// <summary>
    /// Unity never calls this name as a message, so this empty method is never invoked by the
    /// engine.
    /// </summary>
    void OnTriggerIntouch(Collider other)
		{
			
		}

	void OnTriggerEnter(Collider other)
		{
			// Check zone the game is in to update the gameplay score speed
			
			// Blackholes
			if (other.gameObject.tag == "BlackHole" && !Instruct.instructActive)                                                           // If hit a blackhole and instructions are off
			{		
				// Turn off gravity and point zones		
                blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;                                                 
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

				// Outside the instructions a black hole only raises playerDeath, with no explosion
				// and no Destroy here, and PlayerScript acts on that flag. Inside the instructions
				// playerDeathInstruct is raised instead and Gameplay.collided is left alone, so no
				// score or music state changes.
				PlayerScript.playerDeath = true;                                                                                // Indicate player died by blackhole to tell playder script to destroy the player 
				Gameplay.collided = true;																						// to update gameplay state score and music bools		

				AudioManager.Instance.PlayShrinkPop();																			// Play shrink pop sound

            }

			else if (other.gameObject.tag == "BlackHole" && Instruct.instructActive)											// If player hit a blackhole and instructions are on
			{				
			    blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

            	PlayerScript.playerDeathInstruct = true;																			// Indicate player died by blackhole to respawn in instructions
				AudioManager.Instance.PlayShrinkPop();	
			}				

			// Gravity zones

			else if (other.gameObject.tag == "BlackHoleZone1")                          										// If player hit first gravity zone                                                       
            {
				// soundTimer is shared by every bing and bong, so at most one zone tone plays per
				// 0.25 seconds; a crossing that lands inside that window changes the rings and
				// flags but makes no sound.
				if (soundTimer >= 0.25f)																						// Play a bing at a pitch that rises as player gets closer to blackholes
			    {			
			    	// Entering a zone sets the bing pitch by depth: zone 1 is 0.8, zone 2 is 0.7,
			    	// zone 3 is 0.6 and zone 4 is 0.5. PlayBing is called after the pitch is set
			    	// so that it can read the new value.
			    	BingPlayerPitch = 0.8f;
					soundTimer = 0;
					AudioManager.Instance.PlayBing();
			    }

				// Turn on corresponding gravity and point zones
                blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = true;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

                zone01Sprite.GetComponent<SpriteRenderer>().enabled = true;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;													
                
                Gameplay.pointZone1 = true;
                Gameplay.pointZone2 = false;
				Gameplay.pointZone3 = false;
				Gameplay.pointZone4 = false;


            }

        	else if (other.gameObject.tag == "BlackHoleZone2")																	// If player hit second gravity zone
            {
				if (soundTimer >= 0.25f)
			    {			
			    	BingPlayerPitch = 0.7f;
					soundTimer = 0;
					AudioManager.Instance.PlayBing();
			    }

                blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = true;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = true;
                blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = true;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;
				
				Gameplay.pointZone1 = false;
                Gameplay.pointZone2 = true;
				Gameplay.pointZone3 = false;
				Gameplay.pointZone4 = false;

            }

			else if (other.gameObject.tag == "BlackHoleZone3")																	// If player hit third zone
                {
				if (soundTimer >= 0.25f)
			    {			
			    	BingPlayerPitch = 0.6f;
					soundTimer = 0;
					AudioManager.Instance.PlayBing();
			    }

			    blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = true;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = true;
			    blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = true;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

				Gameplay.pointZone1 = false;
                Gameplay.pointZone2 = false;
				Gameplay.pointZone3 = true;
				Gameplay.pointZone4 = false;

                }   
																								

			else if (other.gameObject.tag == "BlackHoleZone4")																	// If player hit fourth zone
                {
				if (soundTimer >= 0.25f)
			    {			
			    	BingPlayerPitch = 0.5f;
					soundTimer = 0;
					AudioManager.Instance.PlayBing();
			    }

			    blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = true;
			    blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = true;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = true;

				Gameplay.pointZone1 = false;
                Gameplay.pointZone2 = false;
				Gameplay.pointZone3 = false;
				Gameplay.pointZone4 = true;	
	
                }   


			// Enemies

			// If player collidied with an enemy gameobject
			if (other.gameObject.tag == "Enemy01" || other.gameObject.tag == "Enemy02" || other.gameObject.tag == "Enemy03" || other.gameObject.tag == "Enemy04" || other.gameObject.tag == "Enemy05" || other.gameObject.tag == "Enemy06")
			{
				// The camera shaker is looked up on every enemy hit, not cached in Start. It must
				// exist in the scene with a CameraShakeNew component, or the shake throws before
				// the death handling runs.
				cam = GameObject.FindGameObjectWithTag("CamShaker"); 															// Get reference to camerashaker object											
				cam.GetComponent<CameraShakeNew>().ShakeBig();																	// Shake the camera
				
				// If player collided with an enemy in normal gameplay (not instruction page)
				if (!Instruct.instructActive)
				{

					blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;													// Turn off gravity and point zone sprites
					blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
					blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
					blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
					blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
					blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
					blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;
					
					zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
					zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
					zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
					zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

					Instantiate(playerExplode, transform.position, Quaternion.identity);											// Spawn player explosion and sound

					// playerDeath is cleared because this path destroys the player itself.
					// Clearing it keeps the black hole death handling in PlayerScript from also
					// acting on this death.
					PlayerScript.playerDeath = false;
					AudioManager.Instance.PlayEnemyExplode();
					// playerMain is the tagged root object found in Start, not necessarily this
					// GameObject, so destroying it removes the whole player hierarchy.
					Destroy(playerMain);

					Gameplay.collided = true;        																			// Update gameplay score and music states
					AudioManager.Instance.PlayShrinkPop();																		// Player shrink pop sound

				}

				// If collided with enemy during instructions page / video
				else if (Instruct.instructActive)
				{

					Instantiate(playerExplode, transform.position, Quaternion.identity);											// Spawn player explosion on collision with enemy												
					// In the instructions playerSpawn2 asks the instruction flow to respawn the
					// player, and Gameplay.collided is not set, so the score and game state are
					// untouched.
					PlayerScript.playerDeathInstruct = false;																	// Toggle bools for player spawn in instructions												
					Instruct.playerSpawn2 = true;																				// to respawn in instructions playerspawning and player death script													
					AudioManager.Instance.PlayEnemyExplode();																	// uses these bools to respawn
					Destroy(playerMain);
				}

			}

			// This is also a separate if, and it runs in both normal play and the instructions. In the
			// instructions the death goes through playerDeathInstruct, as for the central black hole.
			if (other.gameObject.tag == "Enemy02Blackhole")																	// If player collides with the black hole spawned by enemy 02
			{				
			    blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

				AudioManager.Instance.PlayShrinkPop();																		// turn off all gameobjects, play blackhole death, keep track ofo enemy for reference by collision prefabs
				if (Instruct.instructActive)
				{
					PlayerScript.playerDeathInstruct = true;																		// Indicate player died by blackhole to respawn in instructions
				}
				else
				{
					// The enemy black hole is stored so PlayerScript can handle this death through
					// playerDeath2 instead of playerDeath. playerDeath is cleared so that only one
					// death path runs.
					PlayerScript.enemy02Blackhole = other.gameObject;											
					PlayerScript.playerDeath = false;
					PlayerScript.playerDeath2 = true;
					Gameplay.collided = true;     
				}

			}

		}

	void OnTriggerExit(Collider other)
		{
			
			if (other.gameObject.tag == "BlackHoleZone1")																		// If player exited first gravity zone
			{	
				if (soundTimer >= 0.25f)																						// Play zone BongPlayer
			    {			
			    	// Leaving a zone sets the bong pitch one step below its entry bing: zone 1
			    	// gives 0.7, zone 2 gives 0.6, zone 3 gives 0.5 and zone 4 gives 0.4.
			    	BongPlayerPitch = 0.7f;
					soundTimer = 0;
					AudioManager.Instance.PlayBong();
			    }

				// Leaving zone N lights the rings of zone N+1, so zone 1 is treated as the
				// innermost and zone 4 as the outermost. Leaving zone 4 clears every ring and
				// point flag.
				blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = true;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = true;
                blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = true;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

				Gameplay.pointZone1 = false;
                Gameplay.pointZone2 = true;
				Gameplay.pointZone3 = false;
				Gameplay.pointZone4 = false;

			}

			if (other.gameObject.tag == "BlackHoleZone2")																		// If player exitted second gravity zone															
                {
				if (soundTimer >= 0.25f)
			    {			
			    	BongPlayerPitch = 0.6f;
					soundTimer = 0;
					AudioManager.Instance.PlayBong();
			    }


			    blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = true;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = true;
			    blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = true;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

				Gameplay.pointZone1 = false;
                Gameplay.pointZone2 = false;
				Gameplay.pointZone3 = true;
				Gameplay.pointZone4 = false;

                }

			if (other.gameObject.tag == "BlackHoleZone3")																		// If player exitted third gravity zone
			    { 
				if (soundTimer >= 0.25f)
			    {			
			    	BongPlayerPitch = 0.5f;
					soundTimer = 0;
					AudioManager.Instance.PlayBong();
			    }

			    blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = true;
			    blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = true;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = true;

				Gameplay.pointZone1 = false;
                Gameplay.pointZone2 = false;
				Gameplay.pointZone3 = false;
				Gameplay.pointZone4 = true;

                }   

			if (other.gameObject.tag == "BlackHoleZone4")																		// If player exited fourth gravity and point zone
                {
				if (soundTimer >= 0.25f)
			    {			
			    	BongPlayerPitch = 0.4f;
					soundTimer = 0;
					AudioManager.Instance.PlayBong();
			    }

			    blackHoleZone1a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2a.GetComponent<SpriteRenderer>().enabled = false;
                blackHoleZone2b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone3a.GetComponent<SpriteRenderer>().enabled = false;
				blackHoleZone3b.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4a.GetComponent<SpriteRenderer>().enabled = false;
			    blackHoleZone4b.GetComponent<SpriteRenderer>().enabled = false;

				zone01Sprite.GetComponent<SpriteRenderer>().enabled = false;
                zone02Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone03Sprite.GetComponent<SpriteRenderer>().enabled = false;
				zone04Sprite.GetComponent<SpriteRenderer>().enabled = false;

				Gameplay.pointZone1 = false;
                Gameplay.pointZone2 = false;
				Gameplay.pointZone3 = false;
				Gameplay.pointZone4 = false;	

                }   


			// Gameplay close calls 

			if (other.gameObject.tag == "CloseCall" &&  Gameplay.gameOn)														// If player exitted a close call trigger once 
			{

				SaveManager.nearMisses ++;																						// increment closecall counter for achievements
				// This check runs on every near miss while the count is between 50 and 55, so
				// SetAchievement may be called up to six times. A run of misses that carries the
				// count from below 50 to past 55 between checks can never happen, because the
				// count rises by exactly one per miss.
				if (SaveManager.nearMisses >= 50 && SaveManager.nearMisses <= 55)												// check for achievements
				{			
					// SetAchievement only changes the local Steam stats here; no StoreStats call
					// follows it in this method.
					Steamworks.SteamUserStats.SetAchievement("ACH_NearMiss");													// if achievement is reached, then set the steam achievement
				}

				AudioManager.Instance.PlayCloseCall();																			// playe close call music
				Instantiate(closeCall1Particle, transform.position, Quaternion.identity);										// Close all particle
				Gameplay.playerScore ++;																						// increeement gameplay score
			}

			else if (other.gameObject.tag == "CloseCall2" &&  Gameplay.gameOn)													// If player exitted a close call trigger twice
			{

				SaveManager.nearMisses ++;																						// repeat as above (with 2 times the score)
				if (SaveManager.nearMisses >= 50 && SaveManager.nearMisses <= 55)							
				{					
					Steamworks.SteamUserStats.SetAchievement("ACH_NearMiss");
				}

				AudioManager.Instance.PlayCloseCall();
				Instantiate(closeCall2Particle, transform.position, Quaternion.identity);
				Gameplay.playerScore += 2;

			}

			else if (other.gameObject.tag == "CloseCall3" &&  Gameplay.gameOn)													// If player exitted a close call trigger three times
			{

				SaveManager.nearMisses ++;																						// repeat as above (with 3 times the score)
				if (SaveManager.nearMisses >= 50 && SaveManager.nearMisses <= 55)
				{					
					Steamworks.SteamUserStats.SetAchievement("ACH_NearMiss");
				}

				AudioManager.Instance.PlayCloseCall();
				Instantiate(closeCall3Particle, transform.position, Quaternion.identity);
				Gameplay.playerScore += 3;

			}
		}

}
