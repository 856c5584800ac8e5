/*
 * Moves an enemy toward the PlayerSpinner-tagged object and, after touching a BlackHole-tagged
 * trigger, draws it in while shrinking until it sits exactly on the spinner. On arrival it flips
 * the shared spin-direction flags in Gameplay, spawns two particle effects, shakes the camera
 * through the CamShaker-tagged object, plays a sound and destroys its root object. If the spinner
 * disappears first, the enemy explodes.
 */
using UnityEngine;

public class Enemy03 : MonoBehaviour {
	private GameObject enemyMain;
	public GameObject enemyActual;
	public GameObject enemyExplodeParticle;
    public GameObject switchDirectionParticle;
	public GameObject suckedIntoBlackholeParticle;

	public float enemySpeed = .02f;
	private bool enemyMoving = true;
	private GameObject playerSpinner;
	private bool hitBlackHole;
    private GameObject cam;


    // Use this for initialization
    void Start () {
		playerSpinner = GameObject.FindGameObjectWithTag ("PlayerSpinner");
		enemyMain = transform.root.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if (playerSpinner == null) {
			Instantiate(enemyExplodeParticle, gameObject.transform.position, Quaternion.identity);
			AudioManager.Instance.PlayEnemyExplode ();
			Destroy (enemyMain);
		}
		

	if (playerSpinner != null) {
			if (enemyMoving == true) {
				// With the default speed .02 this moves .02 / 1.25 = .016 units per 60 fps frame.
				enemyActual.transform.position = Vector3.MoveTowards (enemyActual.transform.position, playerSpinner.transform.position, ((enemySpeed * Time.deltaTime) /1.25f) * 60f); 
			} 

			if (hitBlackHole == true) {
				if (enemyActual.transform.position != playerSpinner.transform.position) {
                enemyActual.transform.position = Vector3.MoveTowards (enemyActual.transform.position, playerSpinner.transform.position, .005f * Time.deltaTime * 60f); 
				// Shrinks 2.5% per frame while the .005-per-frame pull continues.
				enemyActual.transform.localScale = new Vector3 (enemyActual.transform.localScale.x * .975f, enemyActual.transform.localScale.y * .975f, enemyActual.transform.localScale.z * .975f);
                
                } else {
                // If neither flag was set, the else branch chooses left, so afterwards the two
                // flags are always opposite.
                if (Gameplay.playerSpinLeft == true)
                {
                    Gameplay.playerSpinLeft = false;
                    Gameplay.playerSpinRight = true;
                }
                else
                {
                    Gameplay.playerSpinLeft = true;
                    Gameplay.playerSpinRight = false;
                }

                Instantiate(switchDirectionParticle, gameObject.transform.position, Quaternion.identity);
                Instantiate (suckedIntoBlackholeParticle, gameObject.transform.position, Quaternion.identity);

                // The camera object is looked up only here, on the single frame the enemy arrives,
                // not cached in Start.
                cam = GameObject.FindGameObjectWithTag ("CamShaker");	
                cam.GetComponent<CameraShakeNew> ().ShakeSwapper ();


                hitBlackHole = false;
				AudioManager.Instance.PlayReverse ();
				Destroy (enemyMain);
				}
			}
		}
	}

	void OnTriggerEnter(Collider other){
		// Only BlackHole triggers matter, and nothing sets enemyMoving back to true.
		if (other.gameObject.tag == "BlackHole") {
			enemyMoving = false;
			hitBlackHole = true;
		}
	}
}
