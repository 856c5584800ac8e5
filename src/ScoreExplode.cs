/*
 * Shows scoreText on a TextMesh that eases its scale toward 1.5, fades once the scale passes 1.35,
 * and destroys itself when alpha reaches zero.
 */
using UnityEngine;

public class ScoreExplode : MonoBehaviour {
	
	private GameObject text;
	public TextMesh actualText;
	private Color color;
	public string scoreText;
	
	void Start () {
		text = this.gameObject;
		color = text.GetComponent<TextMesh>().color;
		actualText.text = scoreText;
		color.a = 1;
	}
	
	void Update () {
		if (text.transform.localScale.x < 1.5f) {
			text.transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1.5f, 1.5f, 1.5f), .025f);
		}
		if (text.transform.localScale.x > 1.35f) {
			// Alpha drops by .02 per frame, so the fade takes 50 frames at any frame rate.
			color.a = color.a -  .02f;
			text.GetComponent<TextMesh>().color = color;
		}
		
		if (color.a <= 0) {
			Destroy (this.gameObject);
		}
	}
}
