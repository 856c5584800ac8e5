/*
 * Fades out and destroys the object after it first enters a trigger tagged ScreenBounds. That
 * contact turns off its BoxCollider so the trigger fires only once. After howLongBeforeFadeStarts
 * more seconds, alpha drops by 1/howFastObjectFades per second until it is below zero.
 */
using UnityEngine;

public class FadeOnceInScreen : MonoBehaviour {
	
	public GameObject fadeThisObject;
	private Color color;
	private bool goDown;
	private float timer;
	public float howLongBeforeFadeStarts;
	private bool done = false;
	public float howFastObjectFades = 1;
	private bool startFade = false;
	private BoxCollider temp;
	
	
	void Start () {
		fadeThisObject = this.gameObject;
		color = fadeThisObject.GetComponent<Renderer>().material.color;
		color.a = 1;
	}
	
	void Update () {
		if (startFade == true) { 
			if (done == false) {
				// The delay is counted from the trigger contact, not from spawn, because nothing
				// runs until startFade is set.
				timer += Time.deltaTime;
		
				fadeThisObject.GetComponent<Renderer>().material.color = color;
				if (timer >= howLongBeforeFadeStarts) {
					goDown = true;
				}
				if (goDown == true) {
					color.a -= Time.deltaTime / howFastObjectFades;
				}
				if (color.a < 0) {
					done = true;
				}
			}
			if (done == true) {
				Destroy(fadeThisObject);
			}
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "ScreenBounds") {
			// Turning off the collider stops any further trigger events for this object.
			temp = this.gameObject.GetComponent<BoxCollider>();
			temp.enabled = false;
			startFade = true;
		}
		
	}
}
