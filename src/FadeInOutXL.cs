/*
 * On launches where SaveManager.timesOpened is 5 or less, touch is blocked through
 * GUIManager.disableTouch while the material stays opaque for 2 seconds and then fades toward
 * colorLow. On later launches, touch is unblocked and the object destroys itself at once.
 */
using UnityEngine;

public class FadeInOutXL : MonoBehaviour {
	
	public GameObject border;
	private Color color;
	private float timer;
	private bool goDown = true;
	public float speed = 1;
	public float colorLow = .5f;
	
	void Start () {
		border = this.gameObject;
		color = border.GetComponent<Renderer>().material.color;
		color.a = 1;
	}
	
	void Update () {
		if (SaveManager.timesOpened <= 5) {
			GUIManager.disableTouch = true;
			timer += Time.deltaTime;
			border.GetComponent<Renderer>().material.color = color;
			if (timer > 2) {
				if (color.a <= colorLow) {
					goDown = false;
				}
			
				if (goDown == true) {
					color.a -= Time.deltaTime / speed;
				}
			}
			// Touch is re-enabled and the object removed only when alpha is under .01 after 3.25
			// seconds. The fade stops at colorLow, so this requires colorLow below .01.
			if (color.a < .01 && timer > 3.25f) {
				GUIManager.disableTouch = false;
				Destroy(this.gameObject);
			}
		}
		else {
			GUIManager.disableTouch = false;
			Destroy(this.gameObject);
		}
	}
}
