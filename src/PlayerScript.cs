/*
 * Moves the player's orbiting body each frame from static flags that other scripts set. While any
 * of mouse button 0, Space or the four gamepad buttons is held, the body's local Y rises toward
 * 3.3; on release it sinks by Gameplay.orbitShrinkSpeed, and the spinner turns faster the lower
 * that Y is. A run starts with a forced descent, and steering is handed over once the body is at
 * or below 3.3. Death flags pull the body toward a target while it shrinks, then destroy this
 * object. The instruction screen repeats the steering under Instruct.instructActive and adds its
 * own death path, which asks for a respawn.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{

    /// <summary>
    /// The body whose local Y is treated as the orbit radius: steering, spin speed and the
    /// instruction death check all read it.
    /// </summary>
    public GameObject playerActual;
    /// <summary>
    /// Rotated about Z by the steering code; its world position is also the point the playerDeath
    /// and instruction death paths pull the body toward.
    /// </summary>
    public GameObject playerSpinner;
    public GameObject suckedIntoBlackholeParticle;
    public GameObject playerParticleTrail;
    public GameObject touchParticle;
    public GameObject touchSound;
    /// <summary>
    /// Counts held-input time for the instruction tap sound, which plays once this passes 0.5 s and
    /// then again every 0.5 s while input is held. Release sets it to 0.4, so a fresh press sounds
    /// after about 0.1 s more.
    /// </summary>
    private float touchTimer = 0f;


    /// <summary>
    /// Stays false during the opening descent and becomes true once local Y is at or below 3.3;
    /// nothing here sets it back to false.
    /// </summary>
    private bool readyToPlay;
    /// <summary>
    /// Set by other code to start the death that pulls the body toward playerSpinner; it is cleared
    /// here when the object is destroyed.
    /// </summary>
    public static bool playerDeath;
    /// <summary>
    /// Same as playerDeath, but the pull is toward enemy02Blackhole.
    /// </summary>
    public static bool playerDeath2;
    /// <summary>
    /// While true, input steering is skipped, although spinning still runs.
    /// </summary>
    public static bool firstRun = false;
    /// <summary>
    /// Accumulates only on frames where Gameplay.gameOn is true, so firstRun clears after one
    /// second of play time.
    /// </summary>
    private float firstRunTimer = 0f;
    public static bool playerDeathInstruct;
    /// <summary>
    /// Published copy of the body's local Y, refreshed each gameOn frame for other scripts to read.
    /// </summary>
    public static float playerActualYPos;

    /// <summary>
    /// Must be assigned before playerDeath2 is set, because that path reads its transform every
    /// frame.
    /// </summary>
    public static GameObject enemy02Blackhole = null;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This is the same input set that steers the body, so touchParticle is shown exactly while
        // a steering input is held.
        if (Input.GetMouseButton(0) || Input.GetKey(KeyCode.Space) || Input.GetButton("Y Button") || Input.GetButton("X Button") || Input.GetButton("A Button") || Input.GetButton("B Button"))
        {
            touchParticle.SetActive(true);

            //To play sound everytime something is pressed
            if (SaveManager.audioEnabled == 1)
            {
                // The tap sound is limited to the instruction screen and to audioEnabled == 1.
                if(Instruct.instructActive)
                { 
                    touchTimer += Time.deltaTime;
                    if (touchTimer > 0.5f)
                    {
                        Instantiate(touchSound, new Vector3(0f,0f,0f), Quaternion.identity);
                        touchTimer = 0f;
                    }
                }
            }
            
        }
        else
        {
            touchParticle.SetActive(false);

            //To play sound everytime something is pressed
            if (SaveManager.audioEnabled == 1)
            {
                if (Instruct.instructActive)
                {
                    // Primes the timer just under the 0.5 threshold so the next press sounds
                    // quickly instead of after a full half second.
                    touchTimer = 0.4f;
                }
            }
        }

        if (Gameplay.gameOn)
        {
            //Update Player Y pos
            playerActualYPos = playerActual.transform.localPosition.y;

            //To set first run as false
            firstRunTimer += Time.deltaTime;
            // Only clears the flag; nothing in this script sets it back to true.
            if (firstRunTimer >= 1f)
            {
                firstRun = false;
            }

            if (readyToPlay)
            {
                // Spin happens only when exactly one direction flag is set; both or neither leaves
                // the spinner still.
                if (Gameplay.playerSpinLeft == true && Gameplay.playerSpinRight == false)
                {
                    // Turns by (playerSpinSpeed − local Y) degrees per 1/60 s, with ×60 making the
                    // rate independent of frame time. For example, a speed of 5 and Y of 3 gives 2
                    // degrees per 1/60 s, or 120 degrees per second.
                    playerSpinner.gameObject.transform.Rotate(0f, 0f, (Gameplay.playerSpinSpeed - playerActual.transform.localPosition.y) * Time.deltaTime * 60f);
                }
                if (Gameplay.playerSpinLeft == false && Gameplay.playerSpinRight == true)
                {
                    // The mirror of the left case: the same magnitude, negated.
                    playerSpinner.gameObject.transform.Rotate(0f, 0f, (-Gameplay.playerSpinSpeed + playerActual.transform.localPosition.y) * Time.deltaTime * 60f);
                }

                if (firstRun == false)
                {
                    if (Input.GetMouseButton(0) || Input.GetKey(KeyCode.Space) || Input.GetButton("Y Button") || Input.GetButton("X Button") || Input.GetButton("A Button") || Input.GetButton("B Button"))
                    {
                        // Rising is allowed only while Y ≤ 3.3, so one step can overshoot the
                        // limit slightly, and the next frames then hold it there.
                        if (playerActual.transform.localPosition.y <= 3.3f)
                        {
                            playerActual.transform.localPosition = new Vector3(playerActual.transform.localPosition.x, playerActual.transform.localPosition.y +
                                    Gameplay.orbitShrinkSpeed * Time.deltaTime * 60f, playerActual.transform.localPosition.z);
                        }
                    }
                    else
                    {
                        // No lower bound is applied here; the body keeps sinking while input is
                        // released.
                        playerActual.transform.localPosition = new Vector3(playerActual.transform.localPosition.x, playerActual.transform.localPosition.y -
                                    Gameplay.orbitShrinkSpeed * Time.deltaTime * 60f, playerActual.transform.localPosition.z);
                    }
                }

            }

            //Go straight into orbit
            else
            {
                // Opening descent: control is enabled once Y reaches 3.3, and the body still moves
                // down by one more step in that same frame.
                if (playerActual.transform.localPosition.y <= 3.3f)
                {
                    readyToPlay = true;
                }
                playerActual.transform.localPosition = new Vector3(playerActual.transform.localPosition.x, playerActual.transform.localPosition.y -
                                   Gameplay.orbitShrinkSpeed * Time.deltaTime * 60f, playerActual.transform.localPosition.z);
            }

        }

        // Restores the normal size each frame unless a death or the instructions is active, so the
        // shrinking done below is not overwritten.
        if (!playerDeath && !playerDeath2 && !Instruct.instructActive)
        {
            playerActual.transform.localScale = new Vector3(0.03f, 0.03f, 0.03f);
        }
      

        if (playerDeath == true)
        {
            // Moves at 0.01 × 60 / 1.25 = 0.48 units per second. Scale is multiplied by 0.95 each
            // frame, so the shrink depends on frame rate, not time.
            if (playerActual.transform.position != playerSpinner.transform.position)
            {
                playerActual.transform.position = Vector3.MoveTowards(playerActual.transform.position,
                    playerSpinner.transform.position, 0.01f * Time.deltaTime / 1.25f * 60f);
                playerActual.transform.localScale = new Vector3(playerActual.transform.localScale.x * 0.95f,
                    playerActual.transform.localScale.y * 0.95f, playerActual.transform.localScale.z * 0.95f);

            }
            // MoveTowards returns the target itself once the remaining distance is within one
            // step, so this equality is reached while the spinner stays in place.
            if (playerActual.transform.position == playerSpinner.transform.position)
            {
                // Destroy takes effect at the end of the frame, so the rest of this Update still
                // runs once. The static flag is cleared so that later player instances start
                // alive.
                Destroy(this.gameObject);
                playerDeath = false;
            }
        }

        if (playerDeath2 == true)
        {
            if (playerActual.transform.position != playerSpinner.transform.position)
            {
                // Pulls toward the blackhole at the same 0.48 units per second, with the same 0.95
                // per-frame shrink as playerDeath.
                playerActual.transform.position = Vector3.MoveTowards(playerActual.transform.position,
                    enemy02Blackhole.transform.position, 0.01f * Time.deltaTime / 1.25f * 60f);
                playerActual.transform.localScale = new Vector3(playerActual.transform.localScale.x * 0.95f,
                    playerActual.transform.localScale.y * 0.95f, playerActual.transform.localScale.z * 0.95f);

            }
            // Completion is detected by reaching the blackhole's position, which then destroys
            // this object and clears the shared flag.
            if (playerActual.transform.position == enemy02Blackhole.transform.position)
            {
                Destroy(this.gameObject);
                playerDeath2 = false;
            }
        }


        //Instructions
        if (Instruct.instructActive)
        {
            // Repeats the gameplay steering for the instruction screen, which does not depend on
            // Gameplay.gameOn.
            if (readyToPlay)
            {
                if (Gameplay.playerSpinLeft == true && Gameplay.playerSpinRight == false)
                {
                    playerSpinner.gameObject.transform.Rotate(0f, 0f, (Gameplay.playerSpinSpeed - playerActual.transform.localPosition.y) * Time.deltaTime * 60f);
                }
                if (Gameplay.playerSpinLeft == false && Gameplay.playerSpinRight == true)
                {
                    playerSpinner.gameObject.transform.Rotate(0f, 0f, (-Gameplay.playerSpinSpeed + playerActual.transform.localPosition.y) * Time.deltaTime * 60f);
                }

                if (firstRun == false)
                {
                    // Each input is also ignored once playerDeathInstruct is set, so pressing
                    // cannot pull the body out of a tutorial death.
                    if ((Input.GetMouseButton(0) && playerDeathInstruct == false) ||
                   (Input.GetKey(KeyCode.Space) && playerDeathInstruct == false) ||
                   (Input.GetButton("Y Button") && playerDeathInstruct == false)
                   || (Input.GetButton("X Button") && playerDeathInstruct == false)
                   || (Input.GetButton("A Button") && playerDeathInstruct == false)
                   || (Input.GetButton("B Button") && playerDeathInstruct == false))
                    {
                        if (playerActual.transform.localPosition.y <= 3.3f)
                        {
                            playerActual.transform.localPosition = new Vector3(playerActual.transform.localPosition.x, playerActual.transform.localPosition.y +
                                    Gameplay.orbitShrinkSpeed * Time.deltaTime * 60f, playerActual.transform.localPosition.z);
                        }
                        // Tells the instruction code that the player has pressed at least once
                        // since playing began.
                        Instruct.hasTouched = true;
                    }
                    else
                    {
                        playerActual.transform.localPosition = new Vector3(playerActual.transform.localPosition.x, playerActual.transform.localPosition.y -
                                    Gameplay.orbitShrinkSpeed * Time.deltaTime * 60f, playerActual.transform.localPosition.z);
                    }
                }

            }
            //Go straight into orbit
            else
            {
                // Opening descent for the instruction screen, identical to the gameplay version.
                if (playerActual.transform.localPosition.y <= 3.3f)
                {
                    readyToPlay = true;
                }
                playerActual.transform.localPosition = new Vector3(playerActual.transform.localPosition.x, playerActual.transform.localPosition.y -
                                   Gameplay.orbitShrinkSpeed * Time.deltaTime * 60f, playerActual.transform.localPosition.z);
            }

            // Tutorial death: the body is pulled toward the spinner and shrinks by 0.915 per frame
            // until its local Y falls below 0.005.
            if (playerDeathInstruct)
            {
                if (playerActual.transform.localPosition.y >= 0.005f)
                {
                    playerActual.transform.position = Vector3.MoveTowards(playerActual.transform.position,
                    playerSpinner.transform.position, 0.01f * Time.deltaTime / 1.25f * 60f);
                    playerActual.transform.localScale = new Vector3(playerActual.transform.localScale.x * 0.915f,
                        playerActual.transform.localScale.y * 0.915f, playerActual.transform.localScale.z * 0.915f);
                }
                //Player dead
                else
                {
                    // Ends the tutorial death: this object is removed, Instruct is asked to spawn
                    // a new player, a particle is created at the origin, and the shared flag is
                    // cleared for the next instance.
                    Destroy(this.gameObject);
                    Instruct.playerSpawn2 = true;
                    Instantiate(suckedIntoBlackholeParticle, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    playerDeathInstruct = false;
                }
            }


        }


    }


}
