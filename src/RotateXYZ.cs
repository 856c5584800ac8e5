/*
 * Spins the object about its local x, y and z axes in turn, with each speed given in degrees per
 * 60th of a second.
 */
using UnityEngine;

public class RotateXYZ : MonoBehaviour {
	
	public float xSpeed;
	public float ySpeed;
	public float zSpeed;

	void Start () {
	
	}
	
	void Update () {
		gameObject.transform.Rotate(xSpeed * Time.deltaTime * 60, 0, 0);
		gameObject.transform.Rotate(0, ySpeed * Time.deltaTime * 60, 0);
		gameObject.transform.Rotate(0, 0, zSpeed * Time.deltaTime * 60);
	}
}
