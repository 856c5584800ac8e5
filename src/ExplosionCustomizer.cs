/*
 * Grows this object's scale uniformly by speed per 60 fps frame until its y scale passes
 * highScale. It is destroyed in that same frame. With the default highScale of 0, any object with
 * positive y scale is destroyed on its first Update.
 */
using UnityEngine;

public class ExplosionCustomizer : MonoBehaviour {
	private GameObject thingToShrink;

	public float highScale = 0f;
	private bool destroy;
    private bool grow;
    public float speed = .002f;
	
	// Use this for initialization
	void Start () {
		thingToShrink = gameObject;
		grow = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (grow == true && thingToShrink.transform.localScale.y <= highScale) {
				// Adding to each axis keeps the axes' differences, not their ratios; at speed
				// .002, growing from 0 to 1 takes about 500 frames.
				thingToShrink.transform.localScale = new Vector3 (thingToShrink.transform.localScale.x + speed * Time.deltaTime * 60f, thingToShrink.transform.localScale.y + speed * Time.deltaTime * 60f, thingToShrink.transform.localScale.z + speed * Time.deltaTime * 60f);
        } else {
			grow = false;
			destroy = true;
		}

		if (destroy == true) {
			Destroy (gameObject);
		}
	}
}
