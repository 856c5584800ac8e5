/*
 * Drives rumble on the first XInput gamepad from two static request flags that other code sets:
 * vibrate asks for full strength and vibrateSmall for quarter strength. While SaveManager.vibrate
 * is 1, each Update starts the motors once per request, and a shared timer stops them after
 * vibrateLength seconds, which Start sets to .5. While it is 0, the motors are stopped and every
 * flag and the timer are cleared each frame.
 */
using UnityEngine;
using XInputDotNetPure; // Required in C#

public class ControllerVibrate : MonoBehaviour {
	
	public static bool vibrate = false;
	public static bool vibrateSmall;
	
	private bool vibrating = false;
	private float vibrateTimer = 0;
	private float vibrateLength = .3f;
	
	void Start () {
		vibrate = false;
		vibrateSmall = false;
		vibrating = false;
		vibrateTimer = 0f;
		vibrateLength = .5f;
	}
	
	void Update () {
		if (SaveManager.vibrate == 1) {
		if (vibrate == true) {
			vibrateTimer += Time.deltaTime;
			if (vibrateTimer >= vibrateLength) {
				GamePad.SetVibration(PlayerIndex.One, 0, 0);
				vibrate = false;
				vibrating = false;
				vibrateTimer = 0;
			}
		}
		
		// A full request also takes over a running quarter one, with the timer started again.
		if (vibrate == true && (vibrating == false || vibrateSmall == true)) {
			GamePad.SetVibration(PlayerIndex.One, 1, 1);
			vibrating = true;
			vibrateSmall = false;
			vibrateTimer = 0;
		}
		
		if (vibrateSmall == true) {
			vibrateTimer += Time.deltaTime;
			if (vibrateTimer >= vibrateLength) {
				GamePad.SetVibration(PlayerIndex.One, 0, 0);
				vibrateSmall = false;
				vibrating = false;
				vibrateTimer = 0;
			}
		}
		
		// The vibrating check keeps quarter strength from being sent again on every frame.
		if (vibrateSmall == true && vibrating == false) {
			GamePad.SetVibration(PlayerIndex.One, .25f, .25f);
			vibrating = true;
			
		}
		}
		else {
			vibrate = false;
			vibrateSmall = false;
			vibrating = false;
		}
		
		if (SaveManager.vibrate == 0) {
			GamePad.SetVibration(PlayerIndex.One, 0, 0);
			vibrate = false;
			vibrateSmall = false;
			vibrating = false;
			vibrateTimer = 0;
		}
	}
}
