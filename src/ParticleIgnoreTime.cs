/*
 * Advances the particle system by real elapsed time each frame through Simulate, so it keeps
 * animating when Time.timeScale is zero or slowed.
 */
using UnityEngine;

public class ParticleIgnoreTime : MonoBehaviour {
	
	private double lastTime;
	private ParticleSystem particle;
	
	void Awake () {
		particle = GetComponent(typeof(ParticleSystem)) as ParticleSystem;
    }
	
	void Start () {
		lastTime = Time.realtimeSinceStartup;
    }
	
	void Update () {
        // The gap is measured from the previous Update, or from Start on the first frame.
        float deltaTime = Time.realtimeSinceStartup - (float)lastTime;		
		particle.Simulate(deltaTime, true, false);
		lastTime = Time.realtimeSinceStartup;
    }
}
