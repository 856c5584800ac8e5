/*
 * Runs the same alpha pulse as SelectedFlashing but steps it with Time.unscaledDeltaTime, so the
 * pulse keeps moving while Time.timeScale is zero. It shares the GUIManager.resetFlash restart
 * flag, and the first instance of either class to read that flag clears it.
 */
using UnityEngine;

public class SelectedFlashingSpecial : MonoBehaviour {

    private GameObject border;
    private Color color;
    private bool goUp;
    private bool goDown = true;
    public float speed = 1f;
    public float colorLow = 0.5f;
    public float colorHigh = 1f;

    // Use this for initialization
    void Start()
    {
        border = gameObject;
        color = border.GetComponent<Renderer>().material.color;
        // An alpha of 0.1 is below the default low bound, so the pulse begins by rising.
        color.a = .1f;
        border.GetComponent<Renderer>().material.color = color;


    }

    // Update is called once per frame
    void Update()
    {
        if (GUIManager.resetFlash == true)
        {
            color.a = .1f;
            border.GetComponent<Renderer>().material.color = color;
            GUIManager.resetFlash = false;

        }
        border.GetComponent<Renderer>().material.color = color;

        // The two bound checks flip the direction once alpha passes a bound, so alpha can
        // overshoot by one frame's step before turning back.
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
            // Unscaled time ignores timeScale, so with speed 1 each direction still changes alpha
            // by one unit per real second.
            color.a -= Time.unscaledDeltaTime / speed;
        }
        if (goUp == true)
        {
            color.a += Time.unscaledDeltaTime / speed;
        }
    }
}
