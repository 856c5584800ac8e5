/*
 * Turns the object every frame to face the object tagged LookAtThis, which is looked up once at
 * Start.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour {
	
	private GameObject lookAtThis;
	private GameObject thisThing;
	
	void Start () {
		thisThing = this.gameObject;
		lookAtThis = GameObject.FindGameObjectWithTag("LookAtThis");
	}
	
	void Update () {
		thisThing.transform.LookAt(lookAtThis.transform);
	}
}
