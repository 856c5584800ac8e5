/*
 * Runs one round of an arcade game as a Unity component that is driven entirely from Update each
 * frame. Static flags raised by other scripts start a round through RoundReset, end it once
 * through RoundEnd, and steer the black hole's scale animations, the pause menu and the return to
 * the main menu. While gameOn is true, time spent in a point zone fills a meter that turns into
 * one point each time it reaches 1. Each point runs the achievement check, and the score also sets
 * how fast enemies spawn and which prefabs can appear. RoundEnd records the score and starts a
 * timed end sequence, and RoundReset undoes all of it and sets gameOn last.
 */
using UnityEngine;


public class Gameplay : MonoBehaviour
{
	
	public static float playerSpinSpeed = 3.75f;
	
	public GameObject mainCamera;
	
	public GameObject replayButton;
	public GameObject backButton;
	
	public GameObject GameMusicPlayer;
	
	public GameObject scoreVisible;
	public GameObject highScoreVisible;
	
	public TextMesh playerScoreText;
	public TextMesh playerHighScoreText;
	
	/// <summary>
	/// Static so other scripts can raise them. Update calls RoundReset on every frame that
	/// goButtonActivated or fromMain2 is true. RoundReset clears goButtonActivated itself, but
	/// fromMain2 is not cleared in this class.
	/// </summary>
	public static bool goButtonActivated = false;
	public static bool fromMain2 = false;
	public static bool gameOn = false;
	/// <summary>
	/// Works together with doItOnce so RoundEnd runs once per round. RoundReset clears collided and
	/// sets doItOnce back to true.
	/// </summary>
	public static bool collided = false;
	/// <summary>
	/// While true during a round, Update calls AchievementCheck each frame, and AchievementCheck
	/// clears it.
	/// </summary>
	public static bool doubleCheck = false;
	public static bool backToMainCheck = false;
	
	/// <summary>
	/// Static and shared. RoundReset sets it back to 0, and RoundEnd reads it to update the best
	/// score and the totals.
	/// </summary>
	public static int playerScore = 0;
	private bool doItOnce = true;

	//TIMERS
	private float timedButtons = 0f;
	/// <summary>
	/// Raised by RoundEnd to start the end sequence timed in timedButtons. It is cleared at 1.25 s
	/// or when returning to the main menu.
	/// </summary>
	public static bool timedButtons1 = false;

	//----------PLAYER----------
	
	public GameObject player;

	//----------BLACKHOLE----------

	public static bool pointZone1 = false;
	/// <summary>
	/// Set outside this class, these pick the meter fill rate in Update. The checks form an else-if
	/// chain, so if several are true the lowest-numbered zone wins.
	/// </summary>
	public static bool pointZone2 = false;
	public static bool pointZone3 = false;
	public static bool pointZone4 = false;

	public GameObject blackHole;
	public ParticleSystem blackHoleInnerParticle;
	public ParticleSystem deathParticle01;
	public ParticleSystem deathParticle02;
	/// <summary>
	/// blackHoleExpand grows the hole to 0.525 after a round ends, and blackHoleContract shrinks it
	/// back to 0.09 when a round starts. RoundEnd and RoundReset each cancel the other animation.
	/// </summary>
	private bool blackHoleExpand = false;
	private bool blackHoleContract = false;
	public GameObject blackholeExpand;
	/// <summary>
	/// Time since the last blackholeExpand prefab was spawned during the slow temporary growth.
	/// </summary>
	private float blackholeExpandTimer;
	/// <summary>
	/// Scale units per second on each axis. Going from 0.09 to 0.525 at 1.5 takes about 0.29 s. The
	/// temporary growth uses 1.5/64, about 0.0234 per second, so going from 0.09 to 0.175 takes
	/// about 3.6 s.
	/// </summary>
	private float blackHoleSizeSpeed = 1.5f;
	/// <summary>
	/// Raised elsewhere. In Update the hole grows slowly up to 0.175, then blackHoleTempContract
	/// takes over and shrinks it back to 0.09.
	/// </summary>
	public static bool blackHoleTempExpand = false;
	public static bool blackHoleTempContract = false;

	//----------ENEMY SPAWNING----------
	
	public static float orbitShrinkSpeed = 0.0175f;
	/// <summary>
	/// enemySpawnTimer01 counts up in seconds, and a spawn happens when it reaches the interval
	/// held in enemySpawnTimer02. RoundReset sets them to 1 and 2.25, so the first spawn comes 1.25
	/// s after the round starts.
	/// </summary>
	private float enemySpawnTimer01 = 0;
	private float enemySpawnTimer02 = 2.25f;
	/// <summary>
	/// Indexed with Random.Range and an exclusive upper bound that grows from 1 to 8 across the
	/// score bands, so any score below 75 needs at least 8 entries. From a score of 75 the whole
	/// array is used. Drawing index 2 halves the wait before the next spawn.
	/// </summary>
	public GameObject[] enemiesToSpawn;
	public GameObject[] enemiesToSpawnSpecial;
	/// <summary>
	/// Moved by ChooseSpawn after each spawn, so each enemy appears where the previous call placed
	/// it.
	/// </summary>
	public GameObject spawnLocation;
	
	//----------PLAYER SCORE----------
	
	public GameObject playerScoreBall;
	public GameObject playerScoreBarMain;
	/// <summary>
	/// Meter in the range 0 to just above 1, shown as the x scale of playerScoreBall.
	/// </summary>
	private float playerScoreBallValue = 0.0f;
	
	
	//----------REPLAY BUTTON FUNCTIONS
	public static bool firstRunGP = false;

	//----------BLACK HOLE FUNCTIONS----------
	
	public static bool playerSpinRight = false;
	public static bool playerSpinLeft = true;
	/// <summary>
	/// While true, Update lowers the music pitch by 0.005 each frame, not scaled by time. Starting
	/// from 1.0 that takes about 100 frames, after which the track restarts and the flag clears.
	/// </summary>
	private bool slowMusic = false;
	
	//----------ACHIEVEMENTS
	private bool achieveCheck01 = false;
	/// <summary>
	/// Kept per component and never reset in this class. Each achievement is set at most once while
	/// this component exists, even across rounds.
	/// </summary>
	private bool achieveCheck02 = false;
	private bool achieveCheck03 = false;
	private bool achieveCheck04 = false;
	private bool achieveCheck05 = false;
	private bool achieveCheck06 = false;
	private bool achieveCheck07 = false;
	private bool achieveCheck08 = false;
	private bool achieveCheck09 = false;
	private bool achieveCheck10 = false;
	private bool achieveCheck11 = false;
	private bool achieveCheck12 = false;
	private bool achieveCheck13 = false;
	private bool achieveCheck14 = false;
	private bool achieveCheck15 = false;
	
	//----------ScreenShakeStuff

	private GameObject cam;
	/// <summary>
	/// One-shot flag armed by RoundEnd and RoundReset. The first shake that runs afterwards clears
	/// it.
	/// </summary>
	private bool camShake;
	
	//----------PauseMenu----------
	
	public GameObject explodeParticle;
	
	/// <summary>
	/// pause is this class's own state, and isPaused is a static copy for other scripts. The two
	/// are always changed together here.
	/// </summary>
	private bool pause = false;
	public GameObject pauseMenu;
	public static bool isPaused = false;
	/// <summary>
	/// Static requests from other scripts. Update handles them like the keyboard resume and end
	/// choices, then clears them.
	/// </summary>
	public static bool unPauseResume = false;
	public static bool unPauseEnd = false;
	
	public GameObject pauseMenuPlay;
	public GameObject pauseMenuExit;
	/// <summary>
	/// 2 selects the resume entry (pauseMenuPlay) and 1 selects the end entry (pauseMenuExit). It
	/// is a float compared with exact values.
	/// </summary>
	public static float pauseMenuMenuSelected = 2f;
	/// <summary>
	/// Measured in unscaled time because timeScale is 0 while paused.
	/// </summary>
	private float joystickTimerTemp = 0f;
	
	public GameObject pauseParticle;

	// Use this for initialization
	void Start ()
	{
		// Hides the end-screen UI. gameOn stays false until RoundReset starts a round.
		backButton.gameObject.SetActive(false);
		scoreVisible.gameObject.SetActive(false);
		highScoreVisible.gameObject.SetActive(false);
		replayButton.gameObject.SetActive(false);
		gameOn = false;
	}
	
	//----------ENEMY SPAWNING
	
	public void ChooseSpawn()
	{
		// Random.Range on ints excludes its upper bound, so randomChoice is 0 to 99, giving four
		// sides with 25 values each.
		int randomChoice = Random.Range(0, 100);
		float randomOffset = Random.Range(-4f, 4f);

		// An offset of exactly 0 makes the method call itself again to draw a new pair.
		if(randomOffset != 0)
		{
			if(randomChoice >= 0 && randomChoice <= 24)
			{
				// Viewport x of -0.15 is 15% of the screen width past the left edge, at a depth of
				// 35 from the camera. Only x and z are kept, and y becomes the offset; for
				// example, 2.5 puts the spawn off the left edge at height 2.5.
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(-0.15f, 0f, 35f)); //left side
				spawnLocation.transform.position = new Vector3(spawnLocation.transform.position.x, randomOffset, spawnLocation.transform.position.z);
			}
			else if(randomChoice >= 25 && randomChoice <= 49)
			{
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.15f, 0f, 35f)); //right side
				spawnLocation.transform.position = new Vector3(spawnLocation.transform.position.x, randomOffset, spawnLocation.transform.position.z);
			}
			else if(randomChoice >= 50 && randomChoice <= 74)
			{
				// For the top and bottom sides, viewport y of 1.15 or -0.15 sets the height and
				// the random offset replaces x.
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0f, 1.15f, 35f)); //top side
				spawnLocation.transform.position = new Vector3(randomOffset, spawnLocation.transform.position.y, spawnLocation.transform.position.z);
			}
			else if(randomChoice >= 75 && randomChoice <= 100)
			{
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0f, -0.15f, 35f)); //bottom side
				spawnLocation.transform.position = new Vector3(randomOffset, spawnLocation.transform.position.y, spawnLocation.transform.position.z);
			}
		}
		else
		{
			ChooseSpawn();
		}
	}
	
	//----------UPDATE----------

	void Update ()
	{
		// This is the post-round sequence, timed from RoundEnd. At 0.75 s the hole expands. In the
		// 0.75 to 0.8 s window the expand sound and the shake run once, through camShake. At
		// 1.25 s the end buttons appear.
		if(timedButtons1)
		{
			timedButtons += Time.deltaTime;
		
			if(timedButtons >= 0.75f)
			{
				// Set on every frame from 0.75 s until the sequence ends at 1.25 s, not only once.
				blackHoleExpand = true;
			}
			if(timedButtons >= 0.75f && timedButtons <= 0.8f)
			{
				if(camShake)
				{
					AudioManager.Instance.PlayExpand();
					cam = GameObject.FindGameObjectWithTag("CamShaker");
					cam.GetComponent<CameraShakeNew>().ShakeExpandBlackHoleRoundEnd();
					camShake = false;
				}
			}
			if(timedButtons >= 1.25f)
			{
				backButton.gameObject.SetActive(true);
				replayButton.gameObject.SetActive(true);
				highScoreVisible.gameObject.SetActive(true);
				
				// Clearing both values stops the sequence, so the buttons are activated once.
				timedButtons1 = false;
				timedButtons = 0f;
			}
		}
		if(fromMain2)
		{
			RoundReset();
		}
		if(goButtonActivated)
		{
			RoundReset();
		}
		// doItOnce is cleared straight after, so a collided flag that stays true does not end the
		// round again.
		if(collided && doItOnce)
		{
			RoundEnd();
			doItOnce = false;
		}
		
		if(blackHoleExpand)
		{
			// The inner particle is stopped and cleared so it is not seen while the hole grows.
			blackHoleInnerParticle.Stop();
			blackHoleInnerParticle.Clear();
			
			// Grows by 1.5 per second on each axis. A frame that passes 0.525 falls into the else
			// branch on the next frame, where the scale is clamped.
			if(blackHole.transform.localScale.x < 0.525f)
			{
				blackHole.transform.localScale = new Vector3(blackHole.transform.localScale.x + blackHoleSizeSpeed * Time.deltaTime, blackHole.transform.localScale.y + blackHoleSizeSpeed * Time.deltaTime, blackHole.transform.localScale.z + blackHoleSizeSpeed * Time.deltaTime);
			}
			else
			{
				// When the hole is full size, the death particles play, the hole is recentred and
				// the score text moves to the middle. RoundReset moves the text back down to
				// -3.89. Any remaining PlayerMain objects are destroyed.
				deathParticle01.Play();
				deathParticle02.Play();
				
				blackHole.transform.localScale = new Vector3(0.525f, 0.525f, 0.525f);
				blackHole.transform.position = new Vector3(0, 0, 0);
				blackHoleExpand = false;
				
				playerScoreText.transform.localPosition = new Vector3(0.00f, 0.05f, 0.00f);
				
				GameObject[] ballCharge = GameObject.FindGameObjectsWithTag("PlayerMain");
				for (var index = 0; index < ballCharge.Length; index++){
				    Destroy(ballCharge[index]);
				}
			}
		}
		
		if(blackHoleContract)
		{
			blackHoleInnerParticle.Play();
			deathParticle01.Stop();
			deathParticle02.Stop();
			deathParticle01.Clear();
			deathParticle02.Clear();
				
			// camShake is armed by RoundReset, so this shake runs on the first frame of the
			// contraction.
			if(camShake)
			{
				cam = GameObject.FindGameObjectWithTag("CamShaker");
				cam.GetComponent<CameraShakeNew>().ShakeExpandBlackHoleRoundEnd();
				camShake = false;
			}
				
			// Shrinks at 1.5 per second down to 0.09. The else branch clamps any overshoot and
			// ends the contraction.
			if(blackHole.transform.localScale.x > 0.09f)
			{
				blackHole.transform.localScale = new Vector3(blackHole.transform.localScale.x - blackHoleSizeSpeed * Time.deltaTime, blackHole.transform.localScale.y - blackHoleSizeSpeed * Time.deltaTime, blackHole.transform.localScale.z - blackHoleSizeSpeed * Time.deltaTime);
			}
			else
			{
				blackHole.transform.localScale = new Vector3(0.09f, 0.09f, 0.09f);
				blackHole.transform.position = new Vector3(0, 0, 0);
				blackHoleContract = false;
			}
		}
		
		if(blackHoleTempExpand)
		{
			blackholeExpandTimer += Time.deltaTime;
			
			// While growing, the vibrate flag is raised on every frame, and a blackholeExpand
			// prefab is spawned at the origin about every 0.2 s.
			if(blackHole.transform.localScale.x <= 0.175f)
			{
				blackHole.transform.localScale = new Vector3(blackHole.transform.localScale.x + blackHoleSizeSpeed/64 * Time.deltaTime, blackHole.transform.localScale.y + blackHoleSizeSpeed/64 * Time.deltaTime, blackHole.transform.localScale.z + blackHoleSizeSpeed/64 * Time.deltaTime);
				ControllerVibrate.vibrateSmall = true;
				
				if(blackholeExpandTimer > 0.2f)
				{
					Instantiate(blackholeExpand, new Vector3(0, 0, 0), Quaternion.identity);
					blackholeExpandTimer = 0;
				}
			}
			else
			{
				blackHoleTempExpand = false;
				
				blackHoleTempContract = true;
			}
		}
		if(blackHoleTempContract)
		{
			// If the round has ended, both flags drop and the scale is left as it is, so the
			// end-of-round expansion takes over.
			if(gameOn)
			{
				if(blackHole.transform.localScale.x > 0.09f)
				{
					blackHole.transform.localScale = new Vector3(blackHole.transform.localScale.x - blackHoleSizeSpeed/64 * Time.deltaTime, blackHole.transform.localScale.y - blackHoleSizeSpeed/64 * Time.deltaTime, blackHole.transform.localScale.z - blackHoleSizeSpeed/64 * Time.deltaTime);
				}
				else
				{
					blackHole.transform.localScale = new Vector3(0.09f, 0.09f, 0.09f);
					blackHoleTempExpand = false;
					blackHoleTempContract = false;
				}
			}
			else
			{
				blackHoleTempExpand = false;
				blackHoleTempContract = false;
			}
		}
		if(gameOn)
		{
			// Pausing freezes scaled time. The pitch then eases by 0.0025 per frame, which is
			// frame-based and so still runs at timeScale 0, down to about 0.5; going from 1.0
			// takes about 200 frames. When not paused, the pitch rises back to about 1 and
			// timeScale is set to 1 on every frame.
			if(pause)
			{
				Time.timeScale = 0.0f;
				if(GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch >= 0.5)
				{
					GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch -= 0.0025f;
				}
			}
			else
			{
				Time.timeScale = 1f;
				if(GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch <= 1.0f)
				{
					GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch += 0.0025f;
				}
			}
			
			if(pause)
			{
				// Highlights the selected entry by turning on the first child of that entry.
				if(pauseMenuMenuSelected == 2)
				{
					pauseMenuPlay.transform.GetChild(0).gameObject.SetActive(true);
					pauseMenuExit.transform.GetChild(0).gameObject.SetActive(false);
				}
				if(pauseMenuMenuSelected == 1)
				{
					pauseMenuPlay.transform.GetChild(0).gameObject.SetActive(false);
					pauseMenuExit.transform.GetChild(0).gameObject.SetActive(true);
				}
				
				
				// The 0.2 s gate stops a held stick or key from flipping the selection every
				// frame. With only two entries, both the up and down blocks simply switch to the
				// other entry.
				joystickTimerTemp += Time.unscaledDeltaTime;
				
				//Menu Movement
				if(((Input.GetAxis("Joystick Vertical") < -0.50f && joystickTimerTemp >= 0.2f) || 
					(Input.GetKey("up") && joystickTimerTemp >= 0.2f) || 
					(Input.GetAxis("VerticalDpad") > 0.99f && joystickTimerTemp >= 0.2f)))
				{
					AudioManager.Instance.PlayMenuClick();
					
					if(pauseMenuMenuSelected == 1f)
					{
						pauseMenuMenuSelected = 2f;
					}
					else if(pauseMenuMenuSelected == 2f)
					{
						pauseMenuMenuSelected = 1f;
					}
					
					joystickTimerTemp = 0f;
				}
				
				
				// The stick sign here is the reverse of the block above: Joystick Vertical above
				// 0.5 counts as down.
				if(((Input.GetAxis("Joystick Vertical") > 0.50f && joystickTimerTemp >= 0.2f) || 
				(Input.GetKey("down") && joystickTimerTemp >= 0.2f) || 
				(Input.GetAxis("VerticalDpad") < -0.99f && joystickTimerTemp >= 0.2f)))
				{
					AudioManager.Instance.PlayMenuClick();
					
					if(pauseMenuMenuSelected == 2f)
					{
						pauseMenuMenuSelected = 1f;
					}
					else if(pauseMenuMenuSelected == 1f)
					{
						pauseMenuMenuSelected = 2f;
					}
					
					joystickTimerTemp = 0f;
				}
				
				//MENU SELECT
				
				if(Input.GetButtonDown("A Button") || 
					Input.GetKeyDown("enter") || 
					Input.GetKeyDown("return"))
				{
					// Choosing resume closes the menu and restores time straight away.
					if(pauseMenuMenuSelected == 2)
					{
						AudioManager.Instance.PlayMenuClick();
						pause = false;
						isPaused = false;
						pauseMenu.gameObject.SetActive(false);
						Time.timeScale = 1f;
					}
					// Ending from pause removes the player and raises collided, so RoundEnd runs
					// next frame through the doItOnce check. timeScale is restored first so the
					// end animation runs.
					if(pauseMenuMenuSelected == 1)
					{
						Time.timeScale = 1.0f;
						PlayerScript.playerDeath = false;
						
						AudioManager.Instance.PlayMenuClick();
				
						GameObject blackHole = GameObject.FindGameObjectWithTag("PlayerMain");
						Instantiate(pauseParticle, playerScoreBall.transform.position, Quaternion.identity); 
						Destroy(blackHole);
						collided = true;
						pause = false;
						isPaused = false;
						pauseMenu.gameObject.SetActive(false);
					}
				}
			}
		
		
			// Acts on key release. Opening the menu always selects resume first.
			if(Input.GetKeyUp("p") || 
					Input.GetButtonUp("Start Button") || 
					Input.GetKeyUp(KeyCode.Escape))
			{
				if(pause)
				{
					AudioManager.Instance.PlayMenuClick();
					pause = false;
					isPaused = false;
					pauseMenu.gameObject.SetActive(false);
				}
				else
				{
					AudioManager.Instance.PlayMenuClick();
					pauseMenuMenuSelected = 2f;
					pause = true;
					isPaused = true;
					pauseMenu.gameObject.SetActive(true);
				}
			}
			
			if(unPauseResume)
			{
				AudioManager.Instance.PlayMenuClick();
				pause = false;
				pauseMenu.gameObject.SetActive(false);
				Time.timeScale = 1.0f;
				isPaused = false;
				unPauseResume = false;
			}
			
			// Same steps as choosing the end entry from the pause menu, for a request made from
			// another script.
			if(unPauseEnd)
			{
				Time.timeScale = 1.0f;
				PlayerScript.playerDeath = false;
				
				AudioManager.Instance.PlayMenuClick();
					
				GameObject blackHole = GameObject.FindGameObjectWithTag("PlayerMain");
				Instantiate(pauseParticle, playerScoreBall.transform.position, Quaternion.identity); 
				Destroy(blackHole);
				collided = true;
				pause = false;
				pauseMenu.gameObject.SetActive(false);
				isPaused = false;
				unPauseEnd = false;
			}
			
			//score
			scoreVisible.gameObject.SetActive(true);

			// A score of 0 shows no text rather than "0".
			if(playerScore == 0)
			{
				playerScoreText.text = null;
			}
			else
			{
				playerScoreText.text = playerScore.ToString();
			}

			// The conversion runs before this frame's fill is added, and any amount above 1 is
			// dropped. At a steady frame rate, zone 1 gives a point about every 1 s, zone 2 every
			// 1.33 s, zone 3 every 2 s and zone 4 every 4 s.
			if(playerScoreBallValue >= 1)
			{
				playerScore += 1;
				playerScoreBallValue = 0;
				
				AudioManager.Instance.Point();
				
				AchievementCheck();
			}

			playerScoreBall.transform.localScale = new Vector3(playerScoreBallValue, playerScoreBall.transform.localScale.y, playerScoreBall.transform.localScale.z);

			if(pointZone1)
			{
				playerScoreBallValue += Time.deltaTime * 1f;
			}
			else if(pointZone2)
			{
				playerScoreBallValue += Time.deltaTime * 0.75f;
			}
			else if(pointZone3)
			{
				playerScoreBallValue += Time.deltaTime * 0.5f;
			}
			else if(pointZone4)
			{
				// Zone 4 fills only while the player's y position, read from PlayerScript, is at
				// most 3.3.
				if(PlayerScript.playerActualYPos <= 3.3f)
				{
					playerScoreBallValue += Time.deltaTime * 0.25f;
				}
			}
			
			//-----ENEMY SPAWN----------
			
			enemySpawnTimer01 += Time.deltaTime;
			
			// playerScore does not change inside this block, so exactly one score band runs per
			// spawn. The cut in the interval per spawn is 0.05 for scores 1 to 4, 0.025 for 5 to
			// 9, 0.02 for 10 to 14 and 0.01 for 15 to 19. From 20 up it is 0.005, applied only
			// while the interval is at least 1.
			if(enemySpawnTimer01 >= enemySpawnTimer02)
			{
				if(playerScore == 0)
				{
					// At a score of 0, enemies come from a fixed point below the centre. The timer
					// restarts at -1 and the interval does not shrink, so with 2.25 the next spawn
					// is 3.25 s later.
					Instantiate(enemiesToSpawn[0], new Vector3(0.01f, -5f, 0f), Quaternion.identity);
					
					ChooseSpawn();
					enemySpawnTimer01 = -1f;
				}
				if(playerScore > 0 && playerScore < 5)
				{
					Instantiate(enemiesToSpawn[0], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					enemySpawnTimer01 = 0f;
					
					enemySpawnTimer02 -= 0.05f;
				}
				if(playerScore >= 5 && playerScore < 10)
				{
					int rand = Random.Range(0, 2);
						
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					enemySpawnTimer01 = 0f;
					
					enemySpawnTimer02 -= 0.025f;
				}
				if(playerScore >= 10 && playerScore < 15)
				{
					int rand = Random.Range(0, 3);
						
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					
					// Index 2 starts the timer at half the interval. For example, with an interval
					// of 2.0 the next spawn comes 1.0 s later.
					if(rand == 2)
					{
						enemySpawnTimer01 = enemySpawnTimer02/2;
					}
					else
					{
						enemySpawnTimer01 = 0f;	
					}
					
					enemySpawnTimer02 -= 0.02f;
				}
				if(playerScore >= 15 && playerScore < 20)
				{
					int rand = Random.Range(0, 4);
						
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					
					if(rand == 2)
					{
						enemySpawnTimer01 = enemySpawnTimer02/2;
					}
					else
					{
						enemySpawnTimer01 = 0f;	
					}
					
					enemySpawnTimer02 -= 0.01f;
				}
				if(playerScore >= 20 && playerScore < 30)
				{
					int rand = Random.Range(0, 5);
						
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					
					if(rand == 2)
					{
						enemySpawnTimer01 = enemySpawnTimer02/2;
					}
					else
					{
						enemySpawnTimer01 = 0f;	
					}
					
					if(enemySpawnTimer02 >= 1)
					{
						enemySpawnTimer02 -= 0.005f;
					}
					
					// randChance runs from 0 to 99, so this is a 25% chance to set the timer to
					// 0.75, replacing the value set just above. Higher bands use 27%, 30% and 35%.
					int randChance = Random.Range(0, 100);
					if(randChance >= 75)
					{
						enemySpawnTimer01 = 0.75f;
					}
				}
				if(playerScore >= 30 && playerScore < 40)
				{
					int rand = Random.Range(0, 6);
						
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					
					if(rand == 2)
					{
						enemySpawnTimer01 = enemySpawnTimer02/2;
					}
					else
					{
						enemySpawnTimer01 = 0f;	
					}
					
					if(enemySpawnTimer02 >= 1)
					{
						enemySpawnTimer02 -= 0.005f;
					}
					
					int randChance = Random.Range(0, 100);
					if(randChance >= 73)
					{
						enemySpawnTimer01 = 0.75f;
					}
				}
				if(playerScore >= 40 && playerScore < 50)
				{
					int rand = Random.Range(0, 7);
						
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					
					if(rand == 2)
					{
						enemySpawnTimer01 = enemySpawnTimer02/2;
					}
					else
					{
						enemySpawnTimer01 = 0f;	
					}
					
					if(enemySpawnTimer02 >= 1)
					{
						enemySpawnTimer02 -= 0.005f;
					}
					
					int randChance = Random.Range(0, 100);
					if(randChance >= 70)
					{
						enemySpawnTimer01 = 0.75f;
					}
				}
				if(playerScore >= 50 && playerScore < 75)
				{
					int rand = Random.Range(0, 8);
						
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					
					if(rand == 2)
					{
						enemySpawnTimer01 = enemySpawnTimer02/2;
					}
					else
					{
						enemySpawnTimer01 = 0f;	
					}
					
					if(enemySpawnTimer02 >= 1)
					{
						enemySpawnTimer02 -= 0.005f;
					}
					
					int randChance = Random.Range(0, 100);
					if(randChance >= 65)
					{
						enemySpawnTimer01 = 0.75f;
					}
				}
				if(playerScore >= 75)
				{
					// From 75 up, every prefab in the array can be drawn.
					int rand = Random.Range(0, enemiesToSpawn.Length);
					
					Instantiate(enemiesToSpawn[rand], spawnLocation.transform.position, Quaternion.identity);
					
					ChooseSpawn();
					
					if(rand == 2)
					{
						enemySpawnTimer01 = enemySpawnTimer02/2;
					}
					else
					{
						enemySpawnTimer01 = 0f;	
					}
					
					if(enemySpawnTimer02 >= 1)
					{
						enemySpawnTimer02 -= 0.005f;
					}
					
					int randChance = Random.Range(0, 100);
					if(randChance >= 65)
					{
						enemySpawnTimer01 = 0.75f;
					}
				}
			}
		
			if(doubleCheck)
			{
				AchievementCheck();
			}
		}
		
		// Updated on every frame, whether or not a round is running.
		playerHighScoreText.text = SaveManager.bestScore.ToString();
		
		if(backToMainCheck)
		{
			// The explode particle is created on each frame while the timer shown by GUIManager is
			// at most 0.02.
			if(GUIManager.backToMainTimer <= 0.02f)
			{
				Instantiate(explodeParticle, new Vector3(0,0,0), Quaternion.identity); 
			}
			
			GUIManager.backFromTheGame = true;
			// At 0.15 s the end screen is hidden and the end sequence is cancelled. collided is
			// set so the round stays in its ended state until RoundReset clears it.
			if(GUIManager.backToMainTimer >= 0.15f)
			{
				MenuSpawner.ringsOn = true;
				timedButtons1 = false;
				timedButtons = 0f;
				collided = true;
				highScoreVisible.gameObject.SetActive(false);
				scoreVisible.gameObject.SetActive(false);
				backButton.gameObject.SetActive(false);
				replayButton.gameObject.SetActive(false);
				backToMainCheck = false;
			}
		}
		if(slowMusic)
		{
			if(GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch >= 0.5f)
			{
				GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch -= 0.005f;
			}
			else
			{
				GameMusicPlayer.gameObject.GetComponent<AudioSource>().Stop();
				GameMusicPlayer.gameObject.GetComponent<AudioSource>().Play();
				slowMusic = false;
			}
		}
	}
	
	//----------ROUND END----------
	
	public void RoundEnd()
	{
		// Cancels the contraction and the temporary animations so that only the end sequence
		// changes the hole's scale. Clearing gameOn stops scoring, spawning and pause handling in
		// Update.
		blackHoleContract = false;
		blackHoleTempExpand = false;
		blackHoleTempContract = false;
		playerScoreBarMain.SetActive(false);
		
		playerSpinLeft = true;
		playerSpinRight = false;
		
		slowMusic = true;
		
		//----GUI
		
		timedButtons1 = true;
		
		camShake = true;
		
		gameOn = false;
		
		scoreVisible.gameObject.SetActive(true);

		playerScoreBallValue = 0;
		playerScoreBall.transform.localScale = new Vector3(playerScoreBallValue, playerScoreBall.transform.localScale.y, playerScoreBall.transform.localScale.z);

		pointZone1 = false;
		pointZone2 = false;
		pointZone3 = false;
		pointZone4 = false;
		
		//-----DESTROY CHARGE BALLS
		
		GameObject[] ballCharge = GameObject.FindGameObjectsWithTag("Timer");
		for (var index = 0; index < ballCharge.Length; index++){
		    Destroy(ballCharge[index]);
		}
		
		//------SCORE REGISTER--------
		
		if(playerScore > SaveManager.bestScore)
		{
			SaveManager.bestScore = playerScore;
		}
		
		SaveManager.totalPoints += playerScore;
		SteamManager.Leaderboards.UploadScore(Leaderboard.orbt_xl_High_Scores, SaveManager.bestScore);
		SaveManager.gamesPlayed++;
	}
	
	//----------ROUND RESET----------
	
	public void RoundReset()
	{
		// gameOn is set last, so Update skips round logic until every reset step below has run.
		ScreenBoundsDefine.screenBoundsRefresh = true;
		
		//-----RESET PLAYER---------
		
		playerScoreBarMain.SetActive(true);
		// Old players are destroyed before a new one is made, so only one exists. If firstRunGP is
		// set, no player is created here and PlayerScript.firstRun is raised instead.
		GameObject[] ballCharge = GameObject.FindGameObjectsWithTag("PlayerMain");
		for (var index = 0; index < ballCharge.Length; index++){
		    Destroy(ballCharge[index]);
		}

		if(firstRunGP)
		{
			PlayerScript.firstRun = true;
			firstRunGP = false;
		}
		else
		{
			PlayerScript.firstRun = false;
			Instantiate(player, new Vector3(0,0,0), Quaternion.identity);
		}
		
		PlayerScript.playerDeath = false;
		PlayerScript.playerDeath2 = false;
		
		//-----RESET BLACK HOLE STUFF-------------
		
		blackHoleExpand = false;
		blackHoleTempExpand = false;
		blackHoleTempContract = false;
		
		// Starts the contraction, and with it the camera shake armed just below.
		blackHoleContract = true;
		
		camShake = true;
		
		AudioManager.Instance.PlayContract();
		
		playerScoreBallValue = 0;
		playerScoreBall.transform.localScale = new Vector3(playerScoreBallValue, playerScoreBall.transform.localScale.y, playerScoreBall.transform.localScale.z);
		// The interval goes back to 2.25 s and the timer starts at 1, so the first enemy appears
		// 1.25 s after the reset.
		enemySpawnTimer02 = 2.25f;
		enemySpawnTimer01 = 1f;
		
		pointZone1 = false;
		pointZone2 = false;
		pointZone3 = false;
		pointZone4 = false;
		
		playerSpinLeft = true;
		playerSpinRight = false;
		
		slowMusic = false;
		GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch = 1f;
		if(SaveManager.musicEnabled == 1)
		{
			GameMusicPlayer.gameObject.GetComponent<AudioSource>().Play();
		}

		highScoreVisible.gameObject.SetActive(false);
		scoreVisible.gameObject.SetActive(false);
		backButton.gameObject.SetActive(false);
		replayButton.gameObject.SetActive(false);

		// Restores the one-shot guard so a collision can end this new round.
		doItOnce = true;
		doubleCheck = false;
		
		playerScore = 0;

		goButtonActivated = false;

		collided = false;

		MenuSpawner.ringsOn = false;
		
		playerScoreText.transform.localPosition = new Vector3(0.00f, -3.89f, 0.00f);
		
		// Places spawnLocation ready for the first spawn that uses it.
		ChooseSpawn();
		
		if(SaveManager.musicEnabled == 1)
		{
			GameMusicPlayer.gameObject.GetComponent<AudioSource>().Play();
		}
		
		// Recentres the camera on x and y and keeps its depth.
		mainCamera.transform.position = new Vector3(0, 0, mainCamera.transform.position.z);
		
		gameOn = true;
	}
	
	//------ACHIEVEMENTS
	
	public void AchievementCheck()
	{
		// Thresholds run from 5 to 75 in steps of 5, each with its own one-time flag. A single
		// call can unlock several achievements at once if the score has moved past more than one
		// threshold.
		if(playerScore >= 5 && achieveCheck01 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_5");
			achieveCheck01 = true;
		}
		if(playerScore >= 10 && achieveCheck02 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_10");
			achieveCheck02 = true;
		}
		if(playerScore >= 15 && achieveCheck03 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_15");
			achieveCheck03 = true;
		}
		if(playerScore >= 20 && achieveCheck04 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_20");
			achieveCheck04 = true;
		}
		if(playerScore >= 25 && achieveCheck05 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_25");
			achieveCheck05 = true;
		}
		if(playerScore >= 30 && achieveCheck06 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_30");
			achieveCheck06 = true;
		}
		if(playerScore >= 35 && achieveCheck07 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_35");
			achieveCheck07 = true;
		}
		if(playerScore >= 40 && achieveCheck08 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_40");
			achieveCheck08 = true;
		}
		if(playerScore >= 45 && achieveCheck09 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_45");
			achieveCheck09 = true;
		}
		if(playerScore >= 50 && achieveCheck10 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_50");
			achieveCheck10 = true;
		}
		if(playerScore >= 55 && achieveCheck11 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_55");
			achieveCheck11 = true;
		}
		if(playerScore >= 60 && achieveCheck12 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_60");
			achieveCheck12 = true;
		}
		if(playerScore >= 65 && achieveCheck13 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_65");
			achieveCheck13 = true;
		}
		if(playerScore >= 70 && achieveCheck14 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_70");
			achieveCheck14 = true;
		}
		if(playerScore >= 75 && achieveCheck15 == false)
		{
			Steamworks.SteamUserStats.SetAchievement("ACH_75");
			achieveCheck15 = true;
		}
		// Stats are stored on every call, even when nothing new was unlocked. Clearing doubleCheck
		// stops the per-frame recheck in Update.
		Steamworks.SteamUserStats.StoreStats();
		doubleCheck = false;
	}
}
