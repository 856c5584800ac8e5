/*
 * Destroys its GameObject once more than timer2 seconds, default 2, have passed since it began
 * updating.
 */
using UnityEngine;

public class DestroyAfterTime : MonoBehaviour {

	private float timer;
	public float timer2 = 2;

	void Start () {
	
	}
	
	void Update () {
		timer += Time.deltaTime;
		if (timer > timer2)
			Destroy(gameObject);
	}
}
