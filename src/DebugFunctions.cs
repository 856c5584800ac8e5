/*
 * Keyboard debug controls. Q, W and R toggle groups of scene objects, E spawns a prefab at the
 * world origin and adds 500 to SaveManager.totalPoints, and keys 2 to 6 spawn the matching
 * enemiesToSpawn entry at spawnLocation. ChooseSpawn moves spawnLocation to a random point just
 * outside one of the four screen edges. It runs at Start and after every enemy spawn, so the next
 * enemy appears somewhere new.
 */
using UnityEngine;

public class DebugFunctions : MonoBehaviour {
	
	public bool debug01;
	public GameObject[] debug01objects;
	public bool debug02;
	public GameObject[] debug02objects;
	public bool debug03;
	public GameObject debug03objects;
	public bool debug04;
	public GameObject[] debug04objects;
	public GameObject debug04object;
	
	public GameObject[] enemiesToSpawn;
	public GameObject spawnLocation;
	
	
	void Start () {
		
		ChooseSpawn();
	}
	
	void Update () {
		// Each toggle key flips its flag and sets every object in the group to the new state. The
		// flag's Inspector value decides whether the first press hides or shows them.
		if(Input.GetKeyDown("q")) {
			if (debug01 == true) {
				for (int i = 0; i < debug01objects.Length; i++) {
					debug01objects[i].SetActive(false);
				}
				debug01 = false;
			}
			else {
				for (int i = 0; i < debug01objects.Length; i++) {
					debug01objects[i].SetActive(true);
				}
				debug01 = true;
			}
		}
		
		if(Input.GetKeyDown("w")) {
			if (debug02 == true) {
				for (int i = 0; i < debug02objects.Length; i++) {
					debug02objects[i].SetActive(false);
				}
				debug02 = false;
			}
			else {
				for (int i = 0; i < debug02objects.Length; i++) {
					debug02objects[i].SetActive(true);
				}
				debug02 = true;
			}
		}
		
		// R keeps the group and debug04object in opposite states, swapping them on each press.
		if(Input.GetKeyDown("r")) {
			if (debug04 == true) {
				for (int i = 0; i < debug04objects.Length; i++) {
					debug04objects[i].SetActive(false);
				}
				debug04object.SetActive(true);
				debug04 = false;
			}
			else {
				for (int i = 0; i < debug04objects.Length; i++) {
					debug04objects[i].SetActive(true);
				}
				debug04object.SetActive(false);
				debug04 = true;
			}
		}
		
		if(Input.GetKeyDown("e")) {
				Instantiate(debug03objects, new Vector3(0, 0, 0), Quaternion.identity);
				SaveManager.totalPoints += 500;
			
		}
		
		// Keys 2 to 6 index enemiesToSpawn directly, so the array needs at least 7 entries;
		// indexes 0 and 1 have no key.
		if(Input.GetKeyDown("2")) {
				Instantiate(enemiesToSpawn[2], spawnLocation.transform.position, Quaternion.identity);
				ChooseSpawn();
			
		}
		
		if(Input.GetKeyDown("3")) {
				Instantiate(enemiesToSpawn[3], spawnLocation.transform.position, Quaternion.identity);
				ChooseSpawn();
		}
		
		if(Input.GetKeyDown("4")) {
				Instantiate(enemiesToSpawn[4], spawnLocation.transform.position, Quaternion.identity);
				ChooseSpawn();
		}
		
		if(Input.GetKeyDown("5")) {
				Instantiate(enemiesToSpawn[5], spawnLocation.transform.position, Quaternion.identity);
				ChooseSpawn();
		}
		
		if(Input.GetKeyDown("6")) {
				Instantiate(enemiesToSpawn[6], spawnLocation.transform.position, Quaternion.identity);
				ChooseSpawn();
		}
		
		
	}
	
	public void ChooseSpawn () {
		int randomChoice;
		float randomHeight;
		// Random.Range with ints excludes the upper bound, so randomChoice runs from 0 to 99 and
		// each edge gets 25 values; the <= 100 in the last test is never reached past 99.
		randomChoice = Random.Range(0, 100);
		randomHeight = Random.Range(-4.0f, 4.0f);
		// A height of exactly zero throws away both draws and starts again through recursion.
		if (randomHeight != 0) {
		//left
		if (randomChoice >= 0 && randomChoice <= 24) {
			// Viewport x of -.15 lies 15% of the screen width past the left edge, 35 units in
			// front of the camera. Only the x and z are kept, and y is replaced by randomHeight in
			// world units.
			spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(-.15f, 0, 35));
			spawnLocation.transform.position = new Vector3 (spawnLocation.transform.position.x, randomHeight, spawnLocation.transform.position.z);
		}
		//right
		else if (randomChoice >= 25 && randomChoice <= 49) {
			spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.15f, 0, 35));
			spawnLocation.transform.position = new Vector3 (spawnLocation.transform.position.x, randomHeight, spawnLocation.transform.position.z);
			
		}
		//up
		else if (randomChoice >= 50 && randomChoice <= 74) {
			// For the top and bottom edges the roles swap: the edge gives y, and randomHeight,
			// still -4 to 4, becomes x.
			spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1.15f, 35));
			spawnLocation.transform.position = new Vector3 (randomHeight, spawnLocation.transform.position.y, spawnLocation.transform.position.z);
		}
		//down
		else if (randomChoice >= 75 && randomChoice <= 100) {
			spawnLocation.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0, -.15f, 35));
			spawnLocation.transform.position = new Vector3 (randomHeight, spawnLocation.transform.position.y, spawnLocation.transform.position.z);
		}
		}
		else {
			ChooseSpawn();
			
		}
	}
}
