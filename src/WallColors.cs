/*
 * Each frame, every listed wall's sprite fades toward a static shared color. Every changeTimer2
 * seconds a new random color is picked from colors. currentColor and currentColorNumber are
 * static, so they are shared across instances.
 */
using UnityEngine;

public class WallColors : MonoBehaviour {

	public Color[] colors;
	static public Color currentColor;
	public static bool changeColor = false;
	public Transform[] walls;
    public static int currentColorNumber;
    float changeTimer;
    public float changeTimer2 = 0.15f;
	// Use this for initialization
	void Start () {
	
		// Random.Range with integer arguments excludes the maximum, so any index of colors can be
		// chosen.
		currentColor = colors[Random.Range (0, colors.Length)];
	
	}
	
	// Update is called once per frame
	void Update () {
        changeTimer += Time.deltaTime;
		foreach (Transform t in walls) {
			// Each frame moves 15% of the remaining gap toward the target, so the speed of the
			// fade depends on the frame rate.
			t.GetComponent<SpriteRenderer>().color = Color.Lerp(t.GetComponent<SpriteRenderer>().color, currentColor, 0.15f);
		}


		if (changeTimer > changeTimer2) {

            currentColor = colors[Random.Range(0, colors.Length)];

            // The index is found by comparing color values against colors[0] through colors[6], so
            // the array must hold at least seven entries. Equal colors resolve to the highest
            // matching index.
            if (currentColor == colors[0])
            {
                currentColorNumber = 0;
            }
            if (currentColor == colors[1])
            {
                currentColorNumber = 1;
            }
            if (currentColor == colors[2])
            {
                currentColorNumber = 2;
            }
            if (currentColor == colors[3])
            {
                currentColorNumber = 3;
            }
            if (currentColor == colors[4])
            {
                currentColorNumber = 4;
            }
            if (currentColor == colors[5])
            {
                currentColorNumber = 5;
            }
            if (currentColor == colors[6])
            {
                currentColorNumber = 6;
            }
            changeColor = false;
            // Resetting to zero drops any time beyond changeTimer2, so the interval is measured
            // from this frame.
            changeTimer = 0;
		}
	}

}
