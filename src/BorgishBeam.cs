using UnityEngine;

public class BorgishBeam : MonoBehaviour
{
	private GameObject borgish;
	private Color color;
	//bool variables are for going up and down scales
	private bool goDown = true;
	private bool goUp;
	private float colorLow = 0.05f;
	private float colorHigh = 0.25f;
	private float speed;

	// Use this for initialization
	void Start ()
	{

		borgish = gameObject;
		color = borgish.GetComponent<Renderer>().material.color;
		// A random start alpha and speed keep beams from pulsing in step.
		color.a = Random.Range(0.05f, 0.25f);
		speed = Random.Range(2.5f, 15.0f);
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		borgish.GetComponent<Renderer>().material.color = color;

		// The color is applied before stepping, so alpha can pass a bound by one step before
		// reversing.
		if (color.a <= colorLow)
		{
			goDown = false;
			goUp = true;
		}
		if (color.a >= colorHigh)
		{
			goUp = false;
			goDown = true;
		}
		if (goDown == true)
		{
			// speed is seconds per unit of alpha. A full 0.05 to 0.25 sweep takes 0.2 × speed,
			// from 0.5 s to 3 s.
			color.a = color.a - (Time.deltaTime/speed); //this is for smooth fading, else fades depending on framerate
		}
		if (goUp == true)
		{
			color.a = color.a + (Time.deltaTime/speed); //this is for smooth fading, else fades depending on framerate
		} 



	}
}
