// Stand-in for the gamepad library (XInputDotNetPure); the gamepad is a device and is not
// rebuilt. It prints the vibration each time it changes.
using System;
using System.Globalization;

namespace XInputDotNetPure
{
	public enum PlayerIndex { One, Two, Three, Four }

	public static class GamePad
	{
		static float left, right;

		public static void SetVibration(PlayerIndex player, float leftMotor, float rightMotor)
		{
			if (leftMotor == left && rightMotor == right) return;
			left = leftMotor;
			right = rightMotor;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "vibration {0}: {1} {2}", player, leftMotor, rightMotor));
		}
	}
}
