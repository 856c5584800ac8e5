using UnityEngine;

/// <summary>
/// Rebinds the custom button. GUIManager sets customize or defaults; each flag is consumed once in
/// Update, as the other menus' flags are.
/// </summary>
public class CustomControls : MonoBehaviour {

	public static bool customizing = false;
	public static bool customize = false;
	public static bool defaults = false;

	void Update () {
		// Listening starts the frame after the request, so the key that confirmed Customize is
		// not taken as the new button.
		if (customizing) {
			foreach (KeyCode key in System.Enum.GetValues(typeof(KeyCode))) {
				if (key != KeyCode.None && Input.GetKeyDown(key)) {
					SaveManager.customButton01 = key;
					SaveManager.customControls = 1;
					SaveManager.SaveData();
					customizing = false;
					break;
				}
			}
		}
		if (customize) {
			customizing = true;
			customize = false;
		}
		if (defaults) {
			SaveManager.customButton01 = KeyCode.Joystick8Button19;
			SaveManager.customControls = 0;
			SaveManager.SaveData();
			defaults = false;
		}
	}
}
