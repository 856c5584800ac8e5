using UnityEngine;

public class SimpleRotate : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		// The 60 factor makes speed mean degrees per frame at 60 fps, kept frame-rate independent.
		gameObject.transform.Rotate(0, 0, speed * Time.deltaTime * 60);
	}
}
