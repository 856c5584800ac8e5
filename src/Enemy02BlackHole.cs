/*
 * Keeps a spawned black hole for timer2 seconds, then stops its two particle systems and shrinks
 * it 5% per frame until its x scale reaches .01, when it explodes and is destroyed. While
 * Gameplay.collided is true the timer keeps counting but shrinking pauses.
 */
using UnityEngine;

public class Enemy02BlackHole : MonoBehaviour {
	float timer1;
	float timer2 = 3f;

	public GameObject enemyExplodeParticle;


    public ParticleSystem particle01;
    public ParticleSystem particle02;


    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		timer1 += Time.deltaTime;

		if (timer1 >= timer2 && Gameplay.collided == false) {


        particle01.Stop();
        particle02.Stop();

        gameObject.transform.localScale = new Vector3 (gameObject.transform.localScale.x * .95f, gameObject.transform.localScale.y * .95f, gameObject.transform.localScale.z * .95f);
		if (gameObject.transform.localScale.x <= .01f) {
	Instantiate(enemyExplodeParticle, gameObject.transform.position, Quaternion.identity);
	Destroy (gameObject);
				}

			}

		// This removal runs regardless of the timer.
		if(Gameplay.gameOn == false && PlayerScript.playerDeath2 == false)
        {
            Instantiate(enemyExplodeParticle, gameObject.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        

	}
}
