/*
 * Places four edge objects on the camera's screen edges. Each viewport corner is turned into a
 * world point through emptyObject, and only the x of the left and right objects and the y of the
 * top and bottom objects are changed. This runs once at Start and again on any frame where another
 * script sets the static screenBoundsRefresh, which is then cleared.
 */
using UnityEngine;

public class ScreenBoundsDefine : MonoBehaviour {

	public GameObject screenLeft;
	public GameObject screenRight;
	public GameObject screenTop;
	public GameObject screenBottom;
	public Transform emptyObject;
	
	public static bool screenBoundsRefresh = false;
	
	void Start () {
		// With viewport z of 0, the point lies at the camera's own depth. The bottom reuses the
		// (0,0) corner, the same point used for the left.
		emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0));
		screenLeft.transform.position = new Vector3 (emptyObject.transform.position.x, screenLeft.transform.position.y, screenLeft.transform.position.z);
		
		emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, 0));
		screenRight.transform.position = new Vector3 (emptyObject.transform.position.x, screenRight.transform.position.y, screenRight.transform.position.z);
		
		emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 0));
		screenTop.transform.position = new Vector3 (screenTop.transform.position.x, emptyObject.transform.position.y, screenTop.transform.position.z);
		
		emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0));
		screenBottom.transform.position = new Vector3 (screenBottom.transform.position.x, emptyObject.transform.position.y, screenBottom.transform.position.z);
		
	}
	
	void Update () {
		if (screenBoundsRefresh == true) {
			emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0));
			screenLeft.transform.position = new Vector3 (emptyObject.transform.position.x, screenLeft.transform.position.y, screenLeft.transform.position.z);
		
			emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, 0));
			screenRight.transform.position = new Vector3 (emptyObject.transform.position.x, screenRight.transform.position.y, screenRight.transform.position.z);
		
			emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, 0));
			screenTop.transform.position = new Vector3 (screenTop.transform.position.x, emptyObject.transform.position.y, screenTop.transform.position.z);
		
			emptyObject.position = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, 0));
			screenBottom.transform.position = new Vector3 (screenBottom.transform.position.x, emptyObject.transform.position.y, screenBottom.transform.position.z);
			
			// Clearing the flag after one pass means each request moves the edges only once.
			screenBoundsRefresh = false;
		}
	}
}
