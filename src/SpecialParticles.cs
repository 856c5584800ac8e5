/*
 * Sets up the player's planet look from SaveManager.currentPlanet. Start first turns off the
 * trail, stops normalParticle and hides every planet object, then enables the parts for the saved
 * number. Planet 1 uses only the trail. Planets 2 to 9 and 15 show their object and play
 * normalParticle, while 10 to 14 show their object without it. Any other number leaves everything
 * off.
 */
using UnityEngine;

public class SpecialParticles : MonoBehaviour {
	
	// Normal Planets
	public TrailRenderer normalTrail; // 1
	public ParticleSystem normalParticle;
	public GameObject planet02; // 2
	public GameObject planet03; // 3
	public GameObject planet04; // 4
	public GameObject planet05; // 5
	public GameObject planet06; // 6
	public GameObject planet07; // 7
	public GameObject planet08; // 8
	public GameObject planet09; // 9
	public GameObject planet10; // 10
	public GameObject planet11; // 11
	public GameObject planet12; // 12
	public GameObject planet13; // 13
	public GameObject planet14; // 14
	public GameObject planet15; // 15
	
	void Start () {
		// normalTrail belongs only to planet 1, while normalParticle is shared by most planets.
		normalTrail.enabled = false;
		normalParticle.Stop();
		
		// Everything is switched off first, so only the chosen planet's parts end up active.
		planet02.SetActive(false);
		planet03.SetActive(false);
		planet04.SetActive(false);
		planet05.SetActive(false);
		planet06.SetActive(false);
		planet07.SetActive(false);
		planet08.SetActive(false);
		planet09.SetActive(false);
		planet10.SetActive(false);
		planet11.SetActive(false);
		planet11.SetActive(false);
		planet12.SetActive(false);
		planet13.SetActive(false);
		planet14.SetActive(false);
		planet15.SetActive(false);
		
		// The choice is made once at Start; later changes to currentPlanet do not affect this
		// object.
		if (SaveManager.currentPlanet == 1) {
			normalTrail.enabled = true;
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 2) {
			planet02.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 3) {
			planet03.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 4) {
			planet04.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 5) {
			planet05.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 6) {
			planet06.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 7) {
			planet07.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 8) {
			planet08.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 9) {
			planet09.SetActive(true);
			normalParticle.Play();
		}
		else if (SaveManager.currentPlanet == 10) {
			// Planets 10 to 14 leave normalParticle stopped.
			planet10.SetActive(true);
			
		}
		else if (SaveManager.currentPlanet == 11) {
			planet11.SetActive(true);
			
		}
		else if (SaveManager.currentPlanet == 12) {
			planet12.SetActive(true);
			
		}
		else if (SaveManager.currentPlanet == 13) {
			planet13.SetActive(true);
			
		}
		else if (SaveManager.currentPlanet == 14) {
			planet14.SetActive(true);
			
		}
		else if (SaveManager.currentPlanet == 15) {
			planet15.SetActive(true);
			normalParticle.Play();
		}
	}
	
	void Update () {
		
	}
}
