/*
 * Swings the material's alpha between colorLow and colorHigh at 1/speed per second, starting fully
 * opaque and fading down first.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour {
	
	public GameObject border;
	private Color color;
	private bool goUp;
	private bool goDown = true;
	public float speed = 1;
	public float colorLow = .5f;
	public float colorHigh = 1;
	
	
	void Start () {
		border = this.gameObject;
		color = border.GetComponent<Renderer>().material.color;
		color.a = 1;
	}
	
	void Update () {
		border.GetComponent<Renderer>().material.color = color;
		// Both limits are tested before the step, so alpha can pass a limit by one frame's step
		// before turning; with speed 1, going from 1 to .5 takes about half a second.
		if (color.a <= colorLow) {
			goDown = false;
			goUp = true;
		}
		if (color.a >= colorHigh) {
			goUp = false;
			goDown = true;
		}
		
		if (goDown == true) {
			color.a -= Time.deltaTime / speed;
		}
		
		if (goUp == true) {
			color.a += Time.deltaTime / speed;
		}
	}
}
