/*
 * Moves an enemy toward the object tagged PlayerSpinner each frame and reacts to trigger contacts.
 * A roll from 0 to 99, made once in Start, decides which one of four zone tags (20 roll values
 * each) makes it burst into a new black-hole object. Rolls from 80 to 99 match no zone, so those
 * enemies never burst. Touching a BlackHole-tagged trigger stops normal movement and starts a
 * slow, shrinking pull onto the spinner's position, after which the whole root object is
 * destroyed. If the spinner is gone, the enemy explodes instead.
 */
using UnityEngine;

public class Enemy02 : MonoBehaviour {
	private GameObject enemyMain;
	public GameObject enemyActual;
	public GameObject enemyExplodeParticle;

	public GameObject enemy02Erupt;
	public GameObject enemy02BlackHole;
	public GameObject suckedIntoBlackholeParticle;

	public float enemySpeed = .01f;
	private bool enemyMoving = true;
	private GameObject playerSpinner;
	private bool hitBlackHole;
    private int rollDice;

	// Use this for initialization
	void Start () {
		playerSpinner = GameObject.FindGameObjectWithTag ("PlayerSpinner");
		// Destroying the root instead of this object removes the whole prefab hierarchy,
		// enemyActual included.
		enemyMain = transform.root.gameObject;
        // Integer Random.Range excludes its upper bound, so rollDice is 0 to 99 and stays fixed
        // for this enemy's life.
        rollDice = Random.Range(0, 100);

    }
	
	// Update is called once per frame
	void Update () {
		// The spinner is looked up only in Start, so this catches a spinner destroyed later;
		// Unity's overloaded null comparison treats destroyed objects as null.
		if (playerSpinner == null) {
			Instantiate(enemyExplodeParticle, gameObject.transform.position, Quaternion.identity);
			AudioManager.Instance.PlayEnemyExplode ();
			Destroy (enemyMain);
		}


		if (playerSpinner != null) {
			if (enemyMoving == true) {
				// The step is scaled by deltaTime times 60 so it is frame-rate independent; with
				// the default .01 at 60 fps it is .01 / 1.25 = .008 units per frame.
				enemyActual.transform.position = Vector3.MoveTowards (enemyActual.transform.position, playerSpinner.transform.position, ((enemySpeed * Time.deltaTime) /1.25f) * 60f); 
			} 

			if (hitBlackHole == true) {
				if (enemyActual.transform.position != playerSpinner.transform.position) {
				// After enemyMoving is cleared this is the only motion, at .005 units per 60 fps
				// frame.
				enemyActual.transform.position = Vector3.MoveTowards (enemyActual.transform.position, playerSpinner.transform.position, .005f * Time.deltaTime * 60f); 
				// Scale shrinks to 97.5% every frame without deltaTime, so after 60 frames it is
				// about 0.975^60 ≈ 0.22 of its starting size.
				enemyActual.transform.localScale = new Vector3 (enemyActual.transform.localScale.x * .975f, enemyActual.transform.localScale.y * .975f, enemyActual.transform.localScale.z * .975f);

                } else {
				// MoveTowards lands exactly on the target once the remaining distance is within
				// one step, which is how this branch is reached.
				Instantiate (suckedIntoBlackholeParticle, gameObject.transform.position, Quaternion.identity);
				hitBlackHole = false;
					AudioManager.Instance.PlaySuckedIn ();
				Destroy (enemyMain);
				}
			}
	}
    }

    void OnTriggerEnter(Collider other) {




        // Each branch needs both the roll band and the matching zone tag; for example, rollDice 35
        // bursts only on BlackHoleZone2.
        if (rollDice >= 0 && rollDice < 20 && other.gameObject.tag == "BlackHoleZone1")
        {
            // Sets a shared static flag on ControllerVibrate, not per-enemy state.
            ControllerVibrate.vibrateSmall = true;
            Instantiate(enemy02Erupt, gameObject.transform.position, Quaternion.identity);
            Instantiate(enemy02BlackHole, gameObject.transform.position, Quaternion.identity);

            AudioManager.Instance.PlayEnemyExplode();
            AudioManager.Instance.PlayWhoosh();

            Destroy(enemyMain);
        }

        if (rollDice >= 20 && rollDice < 40 && other.gameObject.tag == "BlackHoleZone2")
        {
            ControllerVibrate.vibrateSmall = true;
            Instantiate(enemy02Erupt, gameObject.transform.position, Quaternion.identity);
            Instantiate(enemy02BlackHole, gameObject.transform.position, Quaternion.identity);

            AudioManager.Instance.PlayEnemyExplode();
            AudioManager.Instance.PlayWhoosh();

            Destroy(enemyMain);
        }

        if (rollDice >= 40 && rollDice < 60 && other.gameObject.tag == "BlackHoleZone3")
        {
            ControllerVibrate.vibrateSmall = true;
            Instantiate(enemy02Erupt, gameObject.transform.position, Quaternion.identity);
            Instantiate(enemy02BlackHole, gameObject.transform.position, Quaternion.identity);

            AudioManager.Instance.PlayEnemyExplode();
            AudioManager.Instance.PlayWhoosh();

            Destroy(enemyMain);
        }

        if (rollDice >= 60 && rollDice < 80 && other.gameObject.tag == "BlackHoleZone4")
        {
            ControllerVibrate.vibrateSmall = true;
            Instantiate(enemy02Erupt, gameObject.transform.position, Quaternion.identity);
            Instantiate(enemy02BlackHole, gameObject.transform.position, Quaternion.identity);

            AudioManager.Instance.PlayEnemyExplode();
            AudioManager.Instance.PlayWhoosh();

            Destroy(enemyMain);
        }

        // This check ignores the roll, so every enemy entering a BlackHole trigger is pulled in;
        // the sucked-in sound plays here and again on arrival.
        if (other.gameObject.tag == "BlackHole")
        {
            AudioManager.Instance.PlaySuckedIn();
            enemyMoving = false;
            hitBlackHole = true;
        }
    }
}
