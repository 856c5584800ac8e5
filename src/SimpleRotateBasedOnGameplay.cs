using UnityEngine;

public class SimpleRotateBasedOnGameplay : MonoBehaviour
{
    public float speed;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only the left flag counts; when it is false the object turns right, even if
        // playerSpinRight is also false.
        if (Gameplay.playerSpinLeft == true)
        {
            this.gameObject.transform.Rotate(0f, 0f, speed * Time.deltaTime * 60f);
        }
        if (Gameplay.playerSpinLeft == false)
        {
            this.gameObject.transform.Rotate(0f, 0f, -speed * Time.deltaTime * 60f);
        }
    }
}
