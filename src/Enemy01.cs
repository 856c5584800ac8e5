/*
 * Moves an enemy toward the object tagged PlayerSpinner each frame, and destroys the enemy's root
 * object with an explosion and a sound once that object no longer exists. Entering a trigger
 * tagged BlackHole stops the normal chase and switches to a slower pull toward the same target
 * while the enemy shrinks each frame. When it reaches the target exactly, a sucked-in particle
 * spawns and the root is destroyed.
 */
using UnityEngine;

public class Enemy01 : MonoBehaviour 
{
	private GameObject enemyMain;
	public GameObject enemyActual;
	public GameObject enemyExplodeParticle;
	public GameObject suckedIntoBlackholeParticle;
	private GameObject playerSpinner;
	private bool enemyMoving = true;
	private bool hitBlackHole;
	public float enemySpeed = 0.02f;


	// Use this for initialization
	void Start () 
	{
		playerSpinner = GameObject.FindGameObjectWithTag("PlayerSpinner");
		// Destroying the root removes the whole enemy hierarchy, not just this child.
		enemyMain = this.transform.root.gameObject;
		
	}

	// Update is called once per frame
	void Update () 
	{
		if (playerSpinner == null)
		{
			Instantiate (enemyExplodeParticle, this.gameObject.transform.position, Quaternion.identity);
			AudioManager.Instance.PlayEnemyExplode();
			Destroy(enemyMain);
		}
		if(playerSpinner != null)
		{
			// With the default speed of 0.02, the step works out to 0.02 * 60 / 1.25 = 0.96 units
			// per second, whatever the frame rate.
			if (enemyMoving == true)
			enemyActual.transform.position = Vector3.MoveTowards(enemyActual.transform.position, playerSpinner.transform.position, enemySpeed * Time.deltaTime / 1.25f * 60);

			if (hitBlackHole == true)
			{
				if (enemyActual.transform.position != playerSpinner.transform.position)
				{
					enemyActual.transform.position = Vector3.MoveTowards(enemyActual.transform.position, playerSpinner.transform.position, 0.005f * Time.deltaTime * 60);
					//BLACKHOLE ENEMY SHRINKING
					enemyActual.transform.localScale = new Vector3(enemyActual.transform.localScale.x * 0.975f, enemyActual.transform.localScale.y * 0.975f, enemyActual.transform.localScale.z * 0.975f);
				}	
				else
				{
					Instantiate (suckedIntoBlackholeParticle, this.gameObject.transform.position, Quaternion.identity);
					hitBlackHole = false;
					Destroy(enemyMain);
				}
			}
		}



	}
	
	
	// NOTE: Don't use OnCollisionEnter with kinematic rigid bodies, use this instead
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "BlackHole")
		{	
			AudioManager.Instance.PlaySuckedIn();

			enemyMoving = false;
			hitBlackHole = true;
		}
	}
}
