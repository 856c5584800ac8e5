/*
 * Snaps the object's world rotation back to identity after each frame's updates, but only while
 * Gameplay.gameOn is true.
 */
using UnityEngine;

public class AlwaysPointUp : MonoBehaviour {
	
	void Start () {
		
	}
	
	void LateUpdate () {
		if (Gameplay.gameOn == true && this.transform.rotation != Quaternion.Euler(0, 0, 0)) {
			this.transform.rotation = Quaternion.Euler(0, 0, 0);
		}
	}
}
