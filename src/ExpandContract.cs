/*
 * Pulses the object's scale up to highScale and back down to lowScale, moving all three axes by
 * speed per 60th of a second and checking only the y axis against the limits.
 */
using UnityEngine;

public class ExpandContract : MonoBehaviour {
	
	private GameObject thingToShrink;
	private bool grow;
	private bool shrink;
	public float lowScale;
	public float highScale;
	public float speed = .002f;
	
	void Start () {
		thingToShrink = this.gameObject;
		grow = true;
		
	}
	
	void Update () {
		if (grow == true) {
			// The limit is tested before the step, so the scale can pass highScale by one step
			// before reversing; at 60 fps with the default speed that step is .002.
			if (thingToShrink.transform.localScale.y <= highScale) {
				thingToShrink.transform.localScale = new Vector3 (thingToShrink.transform.localScale.x + (speed * Time.deltaTime * 60), thingToShrink.transform.localScale.y + (speed * Time.deltaTime * 60), thingToShrink.transform.localScale.z + (speed * Time.deltaTime * 60));
			}
			else {
				grow = false;
				shrink = true;
			}
		}
		if (shrink == true) {
			if (thingToShrink.transform.localScale.y >= lowScale) {
				thingToShrink.transform.localScale = new Vector3 (thingToShrink.transform.localScale.x - (speed * Time.deltaTime * 60), thingToShrink.transform.localScale.y - (speed * Time.deltaTime * 60), thingToShrink.transform.localScale.z - (speed * Time.deltaTime * 60));
			}
			else {
				grow = true;
				shrink = false;
			}
		}
	}
}
