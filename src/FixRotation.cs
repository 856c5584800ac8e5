/*
 * Locks the object's world rotation to the one it had at Awake, applying it again after each
 * frame's updates.
 */
using UnityEngine;

public class FixRotation : MonoBehaviour {
	
	Quaternion rotation;
	
	void Awake () {
		rotation = this.transform.rotation;
	}
	
	void LateUpdate () {
		this.transform.rotation = rotation;
	}
}
