/*
 * Starts the material fully transparent, waits howLong seconds, then raises alpha by 1/speed per
 * second until it passes max.
 */
using UnityEngine;

public class FadeInAfterTime : MonoBehaviour {
	
	public GameObject border;
	private Color color;
	private bool goDown;
	private float timer;
	public float speed = 1;
	public float howLong;
	private bool done = false;
	public float max;
	
	
	void Start () {
		border = this.gameObject;
		color = border.GetComponent<Renderer>().material.color;
		color.a = 0;
	}
	
	void Update () {
		if (done == false) {
			timer += Time.deltaTime;
		
			border.GetComponent<Renderer>().material.color = color;
			if (timer >= howLong) {
				goDown = true;
			}
			if (goDown == true) {
				color.a += Time.deltaTime / speed;
			}
			// Because the write comes before the step, the last alpha shown is the one from before
			// max was passed, so it ends at or just under max.
			if (color.a > max) {
				done = true;
			}
		}
	}
}
