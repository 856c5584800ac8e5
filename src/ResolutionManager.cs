/*
 * Runs once at Start. It picks scaleFactor by comparing Camera.main.aspect with a list of ratios,
 * then multiplies the x scale of toScale, and the x position of toReposition and toCenter, by that
 * factor.
 */
using UnityEngine;

public class ResolutionManager : MonoBehaviour {

	public Transform[] toScale;
	public Transform[] toReposition;
	public Transform[] toCenter;

	/// <summary>
	/// Factors set in the inspector, one chosen per matched aspect ratio.
	/// </summary>
	public float scale4x5;
	public float scale3x4;
	public float scale2x3;
	public float scale10x16;
	public float scale9x16;
	public float scale16x9;

	public float scale3x5; //phones
	public float scaleNOOKTablet;
	public float scaleNOOKTablet2;

	/// <summary>
	/// Must be set by CalculateAspectRatio before the loops in Start use it.
	/// </summary>
	private float scaleFactor;
	


	// Use this for initialization
	void Start () {

		CalculateAspectRatio();

		foreach(Transform obj in toScale)
		{
			// Only x changes; for example, with factor 1.2, an x scale of 2 becomes 2.4.
			obj.localScale = new Vector3(obj.localScale.x * scaleFactor,obj.localScale.y,obj.localScale.z);
		}

		foreach(Transform obj in toReposition)
		{
			obj.position = new Vector3(obj.position.x * scaleFactor,obj.position.y,obj.position.z);
		}

		foreach(Transform obj in toCenter)
		{
			// Same transform as toReposition: only x is multiplied.
			obj.position = new Vector3(obj.position.x * scaleFactor,obj.position.y,obj.position.z);
		}
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void CalculateAspectRatio()
	{
		// Ratios are tested in order within 0.01, so the first match wins.
		if(Mathf.Abs(Camera.main.aspect - (0.8003731f) ) < 0.01f){ //found 
			scaleFactor = scale4x5;
		}else if(Mathf.Abs(Camera.main.aspect - (3f/4f) ) < 0.01f){ //found
			scaleFactor = scale3x4;
		}else if(Mathf.Abs(Camera.main.aspect - (0.6660448f)) < 0.01f){ //found
			scaleFactor = scale2x3;
		}else if(Mathf.Abs(Camera.main.aspect - (10f/16f)) < 0.01f){ //found
			scaleFactor = scale10x16;
		}else if(Mathf.Abs(Camera.main.aspect - (0.5634328f) ) < 0.01f){ //found
			scaleFactor = scale9x16;
		}else if(Mathf.Abs(Camera.main.aspect - (16f/9f) ) < 0.01f){ //found
			scaleFactor = scale16x9;
		}else if(Mathf.Abs(Camera.main.aspect - (0.6007463f) ) < 0.01f){ //found
			scaleFactor = scale3x5;
		}else if(Mathf.Abs(Camera.main.aspect - (0.5858209f)) < 0.01f){
			scaleFactor = scaleNOOKTablet;
		}else if(Mathf.Abs(Camera.main.aspect - (0.5391791f)) < 0.01f){ //found
			scaleFactor = scaleNOOKTablet2;
		}else if(Mathf.Abs(Camera.main.aspect - (0.6586621f)) < 0.01f){
			scaleFactor = scale10x16;
		}else if(Mathf.Abs(Camera.main.aspect - (0.6486486f)) < 0.01f){ //found
			scaleFactor = scale3x5;
		}else{
			print("Aspect Ratio not found");
			scaleFactor = 1.5f;
		} 
	}
}
