/*
 * Drives the tutorial scene. On the first frame it spawns the player and shows the black hole.
 * While hasTouched is true, it spawns an enemy every five seconds, swaps the instruction prompts
 * on a timer and finally shows the go button. Other code steers it through the static flags
 * hasTouched, resetTouch, playerSpawn and playerSpawn2.
 */
using UnityEngine;
using XInputDotNetPure;

public class Instruct : MonoBehaviour {
    public GameObject[] enemiesToSpawn;
    public GameObject spawnLocation;
    public GameObject player;
    public GameObject player2;
    public GameObject goButton;
    public GameObject blackHole;
    public GameObject instructTouch;
    public GameObject textParticle01;
    public GameObject textParticle02;

    /// <summary>
    /// Static, so the value lives across scene loads; after the first spawn, another spawn needs it
    /// set to true again.
    /// </summary>
    public static bool playerSpawn = true;
    public static bool playerSpawn2 = false;

    public static bool hasTouched = false;
    public static bool instructActive = false;
    public static bool instructReadyToPlay = false;

    private float enemySpawnTimer01 = 1f;
    private float enemySpawnTimer02 = 3f;
    private float touchedTimer = 0f;
    private float backupTimer = 5f;

    public static bool resetTouch = false;

    private bool particle01 = false;
    private bool particle02 = false;

    public SpriteRenderer instructPrompt01;
    public SpriteRenderer instructPrompt02;

	// Use this for initialization
	void Start () {
        goButton.SetActive(false);
        instructTouch.SetActive(true);
        instructPrompt01.gameObject.SetActive(true);
        particle01 = false;
        particle02 = false;
	}
	
	// Update is called once per frame
	void Update () {
	    // Reset request: it clears the touch and hides the go button, but backupTimer and the
	    // particle flags keep their values.
	    if (resetTouch == true)
        {
            hasTouched = false;
            goButton.SetActive(false);
            touchedTimer = 0f;
            resetTouch = false;
        }
        enemySpawnTimer01 += Time.deltaTime;
        if (enemySpawnTimer01 >= enemySpawnTimer02 && hasTouched == true)
        {
            Instantiate(enemiesToSpawn[0], new Vector3(3f, 4.5f, 0f), Quaternion.identity);
            // The timer restarts at -2 against the threshold of 3, so each later enemy comes 5
            // seconds after the last. The timer also runs before a touch, so the first enemy can
            // appear on the first touched frame.
            enemySpawnTimer01 = -2f;
        }
        if (playerSpawn == true)
        {
            Instantiate(player, new Vector3(0f, 0.8f, 0f), Quaternion.identity);
            playerSpawn = false;
            blackHole.SetActive(true);
        }
        if (playerSpawn2 == true)
        {
            Instantiate(player2, new Vector3(0f, 0f, 0f), Quaternion.identity);
            playerSpawn2 = false;
        }
        if (hasTouched == true)
        {
            touchedTimer += Time.deltaTime;
            // Touch timeline: from 4 to 8 s the second prompt shows, from 8 to 10 s nothing
            // changes, and from 10 s the go button and ready flag appear. Five seconds after that,
            // backupTimer reaching zero sets GUIManager.instructMenuSelected.
            if (touchedTimer >= 4f && touchedTimer < 8f)
            {
                if (particle01 == false)
                {
                    Instantiate(textParticle01, instructPrompt01.transform.position, Quaternion.identity);
                    particle01 = true;
                }
                instructPrompt01.gameObject.SetActive(false);
                instructPrompt02.gameObject.SetActive(true);
            }
            else if (touchedTimer >= 10f)
            {
                instructReadyToPlay = true;
                if (particle02 == false)
                {
                    Instantiate(textParticle02, instructPrompt01.transform.position, Quaternion.identity);
                    particle02 = true;
                }
                goButton.SetActive(true);
                instructPrompt01.gameObject.SetActive(false);
                instructPrompt02.gameObject.SetActive(false);
                backupTimer -= Time.deltaTime;
            }
            if (backupTimer <= 0f)
            {
                GUIManager.instructMenuSelected = 1f;
            }
        }
	}
}
