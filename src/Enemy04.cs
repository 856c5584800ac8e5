/*
 * Chases the PlayerSpinner-tagged object and, after touching a BlackHole-tagged trigger, is pulled
 * onto it while shrinking. On arrival it sets Gameplay.blackHoleTempExpand, clears
 * blackHoleTempContract, triggers the camera's expand shake and spawns a blast plus a sucked-in
 * effect. It then plays the reverse sound and destroys its root object.
 */
using UnityEngine;

public class Enemy04 : MonoBehaviour {
	private GameObject enemyMain;
	public GameObject enemyActual;
	public GameObject enemyExplodeParticle;
    public GameObject blackholeBlast;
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
				// With the default .02 this is .016 units per 60 fps frame.
				enemyActual.transform.position = Vector3.MoveTowards (enemyActual.transform.position, playerSpinner.transform.position, ((enemySpeed * Time.deltaTime) /1.25f) * 60f); 
			} 

			if (hitBlackHole == true) {
				// The exact-position test passes once MoveTowards has covered the remaining
				// distance within one step.
				if (enemyActual.transform.position != playerSpinner.transform.position) {
					enemyActual.transform.position = Vector3.MoveTowards (enemyActual.transform.position, playerSpinner.transform.position, .005f * Time.deltaTime * 60f); 
					enemyActual.transform.localScale = new Vector3 (enemyActual.transform.localScale.x * .975f, enemyActual.transform.localScale.y * .975f, enemyActual.transform.localScale.z * .975f);
				} else {
                    // The two static flags are written as a pair so only the expand one is true
                    // afterwards.
                    Gameplay.blackHoleTempContract = false;
                    Gameplay.blackHoleTempExpand = true;

                    cam = GameObject.FindGameObjectWithTag ("CamShaker");	
                    // The CamShaker object is fetched at arrival time rather than in Start.
                    cam.GetComponent<CameraShakeNew> ().ShakeExpandBlackHole ();


                    Instantiate(blackholeBlast, gameObject.transform.position, Quaternion.identity);
                    Instantiate (suckedIntoBlackholeParticle, gameObject.transform.position, Quaternion.identity);
					hitBlackHole = false;
					AudioManager.Instance.PlayReverse ();
					Destroy (enemyMain);
				}
			}
		}
		

	}

	void OnTriggerEnter(Collider other){
		// Other trigger tags are ignored, and enemyMoving never returns to true.
		if (other.gameObject.tag == "BlackHole") {
			enemyMoving = false;
			hitBlackHole = true;
		}
	}
}
