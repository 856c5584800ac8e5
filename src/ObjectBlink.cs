/*
 * Switches the SpriteRenderer on and off: it is visible for timeOn seconds, then hidden for
 * timeOff seconds, starting in the visible phase.
 */
using UnityEngine;

public class ObjectBlink : MonoBehaviour {

	private GameObject blinkingObject;
	public float timeOn;
	public float timeOff;
	private float timer;
	private bool blinkOn = true;

	void Start () {
		blinkingObject = this.gameObject;
	}
	
	void Update () {
		if (blinkOn == true) {
			timer += Time.deltaTime;
			if (timer > timeOn) {
				blinkingObject.GetComponent<SpriteRenderer>().enabled = false;
				// The timer resets to zero rather than subtracting the limit, so each phase's
				// overshoot is dropped.
				timer = 0;
				blinkOn = false;
			}
		}
		else {
			timer += Time.deltaTime;
			if (timer > timeOff) {
				blinkingObject.GetComponent<SpriteRenderer>().enabled = true;
				timer = 0;
				blinkOn = true;
			}
		}
	}
}
