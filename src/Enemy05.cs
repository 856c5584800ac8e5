/*
 * Spawner that, at Start, moves itself to a random point just outside one of the four viewport
 * edges. Every spawnTime seconds it instantiates enemy5a there, 2 to 4 times in total, and
 * destroys itself after the last spawn. It also destroys itself as soon as Gameplay.collided is
 * true.
 */
using UnityEngine;

public class Enemy05 : MonoBehaviour {
public GameObject enemy5a;
	private GameObject spawnLocation;
	public float spawnTime = 1f;
	private float spawnTimer;
	private int numberOfSpawns;
	/// <summary>
	/// Overwritten in Start, so 3 holds only before Start runs.
	/// </summary>
	private int maxNumberOfSpawns = 3; 


	// Use this for initialization
	void Start () {
		// Integer Range excludes 5, giving 2, 3 or 4 spawns.
		maxNumberOfSpawns = Random.Range (2, 5);

		spawnLocation = gameObject;
		ChooseSpawn ();


	}
	
	// Update is called once per frame
	void Update () {
		spawnTimer += Time.deltaTime;

		if (spawnTimer >= spawnTime) {
			// The count rises before the comparison, so with a maximum of 3 the third spawn sees 3
			// < 3 false and removes the spawner: exactly three enemies.
			numberOfSpawns++;
			Instantiate (enemy5a, spawnLocation.transform.position, Quaternion.identity);

			if (numberOfSpawns < maxNumberOfSpawns) {
				// Resetting to zero drops any time past spawnTime instead of carrying it over.
				spawnTimer = 0f;
			}
			else {
				Destroy (gameObject);
			}
		}

		if (Gameplay.collided == true) {
			Destroy (gameObject);
		}
		

	}

	public void ChooseSpawn()
	{
		// Values 0 to 99 split into four bands of 25; the last band's upper test of 100 is never
		// reached.
		int chooseLocation = Random.Range (0, 100);
		float spawnyPosition = Random.Range (-4f, 4f);

		// An offset of exactly zero makes the method call itself for a fresh roll.
		if (spawnyPosition != 0f) {
			if (chooseLocation >= 0 && chooseLocation <= 24) {
				// Viewport x -.25 lies a quarter screen width left of the view, at depth 35; y is
				// then replaced by the world value spawnyPosition.
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (-.25f, 0f, 35f));
				spawnLocation.transform.position = new Vector3 (spawnLocation.transform.position.x, spawnyPosition, spawnLocation.transform.position.z);
			} else if (chooseLocation >= 25 && chooseLocation <= 49) {
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.25f, 0f, 35f));
				spawnLocation.transform.position = new Vector3 (spawnLocation.transform.position.x, spawnyPosition, spawnLocation.transform.position.z);
			} else if (chooseLocation >= 50 && chooseLocation <= 74) {
				// Top and bottom bands keep the off-screen y and randomize x instead.
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0f, 1.25f, 35f));
				spawnLocation.transform.position = new Vector3 (spawnyPosition, spawnLocation.transform.position.y, spawnLocation.transform.position.z);
			} else if (chooseLocation >= 75 && chooseLocation <= 100) {
				spawnLocation.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0f, -.25f, 35f));
				spawnLocation.transform.position = new Vector3 (spawnyPosition, spawnLocation.transform.position.y, spawnLocation.transform.position.z);
			}
		} else {
			ChooseSpawn ();		
		}
	}
}
