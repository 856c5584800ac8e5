/*
 * Tests pausing a round. p or escape pauses the round, which stops time at a timeScale of 0 and
 * drops the music pitch below 0.9. The round then resumes or ends through the keyboard, the start
 * button, or clicks on the pause menu items.
 */
using UnityEngine;
using Xunit;

/// <summary>Pause.</summary>
public class PauseTests
{
	static float Pitch() { return Play.Find("GameMusicPlayer").GetComponent<AudioSource>().pitch; }

	[Fact]
	public void PPausesStopsTimeAndSlowsTheMusicThenResumes()
	{
		using var play = Play.Round();
		play.Run("press p", "wait 0.1");
		// The craft's height is read after the pause takes effect. With time stopped it must stay
		// the same to two decimals, then fall by more than 0.2 after resuming.
		float y = Play.Craft.localPosition.y;
		play.Run("wait 1");
		Assert.True(Gameplay.isPaused);
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Play.Find("PauseMenu"));
		Assert.True(Play.Find("Pause-ResumeRound").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(y, Play.Craft.localPosition.y, 2);
		Assert.True(Pitch() < 0.9f);
		play.Run("press Start Button", "wait 0.5");
		Assert.False(Gameplay.isPaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Play.Find("PauseMenu"));
		Assert.True(Play.Craft.localPosition.y < y - 0.2f);
	}

	[Fact]
	public void ResumeByKeyboardClearsThePauseAndTheMarkerStops()
	{
		using var play = Play.Round();
		play.Run("press escape", "wait 0.3");
		var marker = Play.Find("PauseMarker").transform;
		// PauseMarker's local position equals the craft's world position while paused, and must
		// differ from it once play resumes.
		Assert.Equal(Play.Craft.position, marker.localPosition);
		play.Run("press return", "wait 0.5");
		Assert.False(Gameplay.isPaused);
		Assert.NotEqual(Play.Craft.position, marker.localPosition);
		Assert.True(Gameplay.gameOn);
	}

	/// <summary>
	/// Both rows end the round, by down then return or by clicking the end item. steam: score may
	/// print during the call or during the wait after it, so both outputs are searched.
	/// </summary>
	[Theory]
	[InlineData("press down", "wait 0.2", "press return")]
	[InlineData("click Pause-EndRound")]
	public void EndByKeyboardOrClickEndsTheRound(params string[] end)
	{
		using var play = Play.Round();
		play.Run("press p", "wait 0.3");
		string printed = play.Run(end);
		play.Run("wait 0.1");
		Assert.False(Gameplay.isPaused);
		Assert.False(Gameplay.gameOn);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.FindGameObjectWithTag("PlayerMain"));
		Assert.NotNull(Play.Find("PauseParticle(Clone)"));
		Assert.Contains("steam: score", printed + play.Output);
	}

	[Fact]
	public void ClickingResumeResumes()
	{
		using var play = Play.Round();
		play.Run("press p", "wait 0.3", "click Pause-ResumeRound", "wait 0.1");
		Assert.False(Gameplay.isPaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Gameplay.gameOn);
	}
}
