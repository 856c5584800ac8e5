/*
 * Pulses the alpha of this object's renderer material between colorLow and colorHigh in scaled
 * game time. Setting GUIManager.resetFlash restarts the pulse from alpha 0.1, and the first
 * instance to read the flag clears it.
 */
using UnityEngine;

public class SelectedFlashing : MonoBehaviour {

	private GameObject border;
	private Color color;
	private bool goUp;
	private bool goDown = true;
    public float speed = 1f;
    public float colorLow = 0.5f;
    public float colorHigh = 1f;

	// Use this for initialization
	void Start () {
		border = gameObject;
		color = border.GetComponent<Renderer> ().material.color;
		// Starting at 0.1, below the default colorLow of 0.5, makes the first Update switch the
		// direction to rising.
		color.a = .1f;
		border.GetComponent<Renderer>().material.color = color;


	}
	
	// Update is called once per frame
	void Update () {
        if (GUIManager.resetFlash == true)
        {
            color.a = .1f;
            border.GetComponent<Renderer>().material.color = color;
            GUIManager.resetFlash = false;

        }
		// The color is written before this frame's step, so each change shows one frame later.
		border.GetComponent<Renderer> ().material.color = color;

		if (color.a <= colorLow) {
			goDown = false;
			goUp = true;
		}
		if (color.a >= colorHigh) {
			goUp = false;
			goDown = true;
		}

		if (goDown == true) {
			// With speed 1, rising from 0.5 to 1 takes about half a second, and a larger speed
			// slows the pulse.
			color.a -= Time.deltaTime / speed;
		}
		if (goUp == true) {
			color.a += Time.deltaTime / speed;
		}
	}
}
