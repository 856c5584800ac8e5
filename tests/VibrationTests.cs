/*
 * Checks gamepad vibration output for an enemy hit, with the option on and off, and for the
 * expansion after a round ends.
 */
using UnityEngine;
using Xunit;

/// <summary>Gamepad vibration.</summary>
public class VibrationTests
{
	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void AnEnemyHitVibratesFullyForHalfASecondUnlessVibrateIsOff(int vibrate, bool felt)
	{
		using var play = Play.Round();
		SaveManager.vibrate = vibrate;
		Gameplay.orbitShrinkSpeed = 0f;
		play.Run("wait 0.6");
		Play.Spawn(0, Play.Craft.position.x, Play.Craft.position.y);
		// Full strength must show within 0.45 seconds and its stop within the next 0.1, so it
		// lasts about half a second; with vibrate 0 neither line appears.
		string printed = play.Run("wait 0.45");
		Assert.Equal(felt, printed.Contains("vibration One: 1 1"));
		Assert.DoesNotContain("vibration One: 0 0", printed);
		Assert.Equal(felt, play.Run("wait 0.1").Contains("vibration One: 0 0"));
	}

	[Fact]
	public void TheRoundEndExpandVibratesAtAQuarter()
	{
		using var play = Play.Round();
		play.Run("wait 3.5");
		Assert.False(Gameplay.gameOn);
		Assert.Contains("vibration One: 0.25 0.25", play.Run("wait 1"));
	}
}
