/*
 * Shakes the transform around a saved origin. Each Shake method stores the current position and
 * rotation, sets a starting intensity and a per-frame decay, and most also raise a
 * ControllerVibrate flag. Update then jitters the transform around that origin and lowers the
 * intensity by the decay each frame until it is no longer positive.
 */
using UnityEngine;

public class CameraShakeNew : MonoBehaviour {
	
	private Vector3 originPosition;
	private Quaternion originRotation;
	
	public float shake_decay;
	public float shake_intensity;
	
	void Awake () {
		shake_intensity = 0;
	}
	
	void OnGUI(){
		
	}
	
	void Update () {
		if(shake_intensity > 0){
			transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.2f);
			// Decay is taken per frame, not per second: ShakeBig's .2 at .005 lasts about 40
			// frames.
			shake_intensity -= shake_decay;
		}
		else
		{
			// When not shaking, the transform is put at the world origin with identity rotation,
			// not at the saved origin, and this happens every frame.
			transform.position = new Vector3(0f, 0f, 0f);
			transform.rotation = Quaternion.identity; 
		}
	}
	
	public void ShakeBig ()
	{
		ControllerVibrate.vibrate = true;
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .2f;
		shake_decay = 0.005f;
	}
	
	public void ShakeExpandBlackHole ()
	{
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .02f;
		shake_decay = 0.000075f;
	}
	
	public void ShakeExpandBlackHoleRoundEnd ()
	{
		ControllerVibrate.vibrateSmall = true;
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .1f;
		shake_decay = 0.005f;
	}
	
	public void ShakeSwapper()
	{
		ControllerVibrate.vibrateSmall = true;
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .2f;
		shake_decay = 0.0075f;
	}
}
