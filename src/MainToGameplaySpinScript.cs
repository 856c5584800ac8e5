/*
 * Raises the object 0.05 units and shrinks it 3% each frame, not each second, until it passes y
 * 3.25; it then spawns the player prefab at the origin and destroys itself.
 */
using UnityEngine;

public class MainToGameplaySpinScript : MonoBehaviour {

    private GameObject globe;
    public GameObject player;

	// Use this for initialization
	void Start () 
    {
        globe = gameObject;
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (globe.transform.position.y <= 3.25f)
        {
            globe.transform.position = new Vector3(globe.transform.position.x, globe.transform.position.y + 0.05f, globe.transform.position.z);
        }
        else
        {
            Instantiate(player, new Vector3(0, 0, 0), Quaternion.identity);
            Destroy(globe);
        }

        // Shrinking stops once scale x falls below 0.151.
        if (globe.transform.localScale.x >= 0.151f)
        {
            globe.transform.localScale = new Vector3(globe.transform.localScale.x * 0.97f, globe.transform.localScale.y * 0.97f, globe.transform.localScale.z * 0.97f);
            
        }
	}
}
