/*
 * Alternates this object's sprite between the first two array entries each time swapHowOften
 * seconds of scaled game time pass.
 */
using UnityEngine;

public class SwapTextureAfterTime : MonoBehaviour {

	SpriteRenderer objectToSwap;
	public Sprite[] objectToSwapTextures;
	public float swapHowOften;
	private float swapTimer;

	// Use this for initialization
	void Awake () {
		objectToSwap = gameObject.GetComponent<SpriteRenderer>();
		// Awake sets entry 0 so that Update's first comparison matches, and the array needs at
		// least two entries.
		objectToSwap.sprite = objectToSwapTextures[0];
	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {
		swapTimer += Time.deltaTime;

		if(swapTimer >= swapHowOften){
			if(objectToSwap.sprite == objectToSwapTextures[0]){
					objectToSwap.sprite = objectToSwapTextures[1];
			}
			else if(objectToSwap.sprite == objectToSwapTextures[1])
			{
					objectToSwap.sprite = objectToSwapTextures[0];

				}
				// The timer resets even when the sprite is neither entry, and any time beyond the
				// threshold is dropped.
				swapTimer = 0;
		}
	}
}
