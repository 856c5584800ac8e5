using UnityEngine;

/// <summary>
/// Each frame, shows or hides rings to match the static ringsOn flag.
/// </summary>
public class MenuSpawner : MonoBehaviour {

    public GameObject rings;
    public static bool ringsOn = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    if(ringsOn){
            rings.gameObject.SetActive(true);
        }else{
            rings.gameObject.SetActive(false);
        }
	}
}
