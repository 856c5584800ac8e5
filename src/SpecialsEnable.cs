/*
 * Shows at most one of six special planet objects, the one for SaveManager.currentPlanet 7, 8, 10,
 * 11, 13 or 14, and hides the others; any other number hides all six. Start applies the choice
 * once. Update applies it again on any frame where another script has set the static
 * SelectMenu.refreshSpecial, then clears that flag so each request is handled once.
 */
using UnityEngine;

public class SpecialsEnable : MonoBehaviour {
	/// <summary>
	/// Planets 1 to 6, 9, 12 and 15 have no object here, so for those planets all six objects are
	/// hidden.
	/// </summary>
	public GameObject planet07;
	public GameObject planet08;
	public GameObject planet10;
	public GameObject planet11;
	public GameObject planet13;
	public GameObject planet14;
	
	void Start () {
		// Every branch sets all six objects, so the result does not depend on what was active
		// before.
		if (SaveManager.currentPlanet == 7) {
			// Calling gameObject on a GameObject returns the object itself, so these calls act on
			// the assigned objects directly.
			planet07.gameObject.SetActive(true);
			planet08.gameObject.SetActive(false);
			planet10.gameObject.SetActive(false);
			planet11.gameObject.SetActive(false);
			planet13.gameObject.SetActive(false);
			planet14.gameObject.SetActive(false);
			
		}
		else if (SaveManager.currentPlanet == 8) {
			planet07.gameObject.SetActive(false);
			planet08.gameObject.SetActive(true);
			planet10.gameObject.SetActive(false);
			planet11.gameObject.SetActive(false);
			planet13.gameObject.SetActive(false);
			planet14.gameObject.SetActive(false);
			
		}
		else if (SaveManager.currentPlanet == 10) {
			planet07.gameObject.SetActive(false);
			planet08.gameObject.SetActive(false);
			planet10.gameObject.SetActive(true);
			planet11.gameObject.SetActive(false);
			planet13.gameObject.SetActive(false);
			planet14.gameObject.SetActive(false);
			
		}
		else if (SaveManager.currentPlanet == 11) {
			planet07.gameObject.SetActive(false);
			planet08.gameObject.SetActive(false);
			planet10.gameObject.SetActive(false);
			planet11.gameObject.SetActive(true);
			planet13.gameObject.SetActive(false);
			planet14.gameObject.SetActive(false);
			
		}
		else if (SaveManager.currentPlanet == 13) {
			planet07.gameObject.SetActive(false);
			planet08.gameObject.SetActive(false);
			planet10.gameObject.SetActive(false);
			planet11.gameObject.SetActive(false);
			planet13.gameObject.SetActive(true);
			planet14.gameObject.SetActive(false);
			
		}
		else if (SaveManager.currentPlanet == 14) {
			planet07.gameObject.SetActive(false);
			planet08.gameObject.SetActive(false);
			planet10.gameObject.SetActive(false);
			planet11.gameObject.SetActive(false);
			planet13.gameObject.SetActive(false);
			planet14.gameObject.SetActive(true);
			
		}
		else {
			// Any other value, including ones outside 1 to 15, hides all six objects.
			planet07.gameObject.SetActive(false);
			planet08.gameObject.SetActive(false);
			planet10.gameObject.SetActive(false);
			planet11.gameObject.SetActive(false);
			planet13.gameObject.SetActive(false);
			planet14.gameObject.SetActive(false);
		}
	}
	
	
	void Update () {
		// This is the same selection as in Start, redone only while the flag is set.
		if (SelectMenu.refreshSpecial == true) {
			// currentPlanet is read when the request is handled, so it must already hold the new
			// value by the time the flag is set.
			if (SaveManager.currentPlanet == 7) {
			planet07.gameObject.SetActive(true);
			planet08.gameObject.SetActive(false);
			planet10.gameObject.SetActive(false);
			planet11.gameObject.SetActive(false);
			planet13.gameObject.SetActive(false);
			planet14.gameObject.SetActive(false);
			
			}
			else if (SaveManager.currentPlanet == 8) {
				planet07.gameObject.SetActive(false);
				planet08.gameObject.SetActive(true);
				planet10.gameObject.SetActive(false);
				planet11.gameObject.SetActive(false);
				planet13.gameObject.SetActive(false);
				planet14.gameObject.SetActive(false);
				
			}
			else if (SaveManager.currentPlanet == 10) {
				planet07.gameObject.SetActive(false);
				planet08.gameObject.SetActive(false);
				planet10.gameObject.SetActive(true);
				planet11.gameObject.SetActive(false);
				planet13.gameObject.SetActive(false);
				planet14.gameObject.SetActive(false);
				
			}
			else if (SaveManager.currentPlanet == 11) {
				planet07.gameObject.SetActive(false);
				planet08.gameObject.SetActive(false);
				planet10.gameObject.SetActive(false);
				planet11.gameObject.SetActive(true);
				planet13.gameObject.SetActive(false);
				planet14.gameObject.SetActive(false);
				
			}
			else if (SaveManager.currentPlanet == 13) {
				planet07.gameObject.SetActive(false);
				planet08.gameObject.SetActive(false);
				planet10.gameObject.SetActive(false);
				planet11.gameObject.SetActive(false);
				planet13.gameObject.SetActive(true);
				planet14.gameObject.SetActive(false);
				
			}
			else if (SaveManager.currentPlanet == 14) {
				planet07.gameObject.SetActive(false);
				planet08.gameObject.SetActive(false);
				planet10.gameObject.SetActive(false);
				planet11.gameObject.SetActive(false);
				planet13.gameObject.SetActive(false);
				planet14.gameObject.SetActive(true);
				
			}
			else {
				planet07.gameObject.SetActive(false);
				planet08.gameObject.SetActive(false);
				planet10.gameObject.SetActive(false);
				planet11.gameObject.SetActive(false);
				planet13.gameObject.SetActive(false);
				planet14.gameObject.SetActive(false);
			}
		// The first instance to run this in a frame clears the shared flag, so if there are
		// several SpecialsEnable objects, any that update after it in the same frame miss the
		// request.
		SelectMenu.refreshSpecial = false;
		}
	}
}
