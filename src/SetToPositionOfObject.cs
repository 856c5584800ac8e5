using UnityEngine;

public class SetToPositionOfObject : MonoBehaviour {

	GameObject targetObjectsPosition;
	GameObject objectToMove;
	// Use this for initialization
	void Start () {
		objectToMove = gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(Gameplay.isPaused == true){
		// Searched by tag every paused frame; nothing moves if no object carries the tag.
		targetObjectsPosition = GameObject.FindGameObjectWithTag ("PlayerActual");
			if(targetObjectsPosition != null){
				// The world position is written as localPosition, so this only lines up when the
				// object has no offset parent.
				objectToMove.transform.localPosition = targetObjectsPosition.transform.position;

			}
		}
	}
}
