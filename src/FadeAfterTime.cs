/*
 * Keeps the material fully opaque for howLong seconds, then lowers alpha by 1/speed per second and
 * destroys the object once alpha drops below zero.
 */
using UnityEngine;

public class FadeAfterTime : MonoBehaviour {
	
	public GameObject border;
	private Color color;
	private bool goDown;
	private float timer;
	public float speed = 1;
	public float howLong;
	private bool done = false;
	
	
	void Start () {
		border = this.gameObject;
		color = border.GetComponent<Renderer>().material.color;
		color.a = 1;
	}
	
	void Update () {
		if (done == false) {
			timer += Time.deltaTime;
		
			// The color is written before it changes, so each frame shows the alpha from the frame
			// before.
			border.GetComponent<Renderer>().material.color = color;
			if (timer >= howLong) {
				goDown = true;
			}
			if (goDown == true) {
				color.a -= Time.deltaTime / speed;
			}
			if (color.a < 0) {
				done = true;
			}
		}
		if (done == true) {
			Destroy(border);
		}
	}
}
