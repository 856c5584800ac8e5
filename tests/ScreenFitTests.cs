/*
 * Checks that screen-edge markers are placed from the current aspect each time a round starts,
 * while walls and background keep fixed placements.
 */
using UnityEngine;
using Xunit;

/// <summary>Fitting the screen.</summary>
public class ScreenFitTests
{
	[Fact]
	public void ObjectsFollowTheAspectAndTheBoundsFollowTheScreenEachRound()
	{
		using var play = Play.Menu();
		Assert.Equal(-8.8f, Play.Find("WallLeft").transform.position.x, 3);
		Assert.Equal(1.1f, Play.Find("Background").transform.localScale.x, 3);
		// ScreenLeft sits at minus five times the aspect, so 16:9 gives -8.889; after the switch
		// to 1024x768 (4:3) the next round moves it to -6.667.
		Assert.Equal(-5f * 16f / 9f, Play.Find("ScreenLeft").transform.position.x, 3);
		Assert.Equal(5f, Play.Find("ScreenTop").transform.position.y, 3);
		Screen.SetResolution(1024, 768, true);
		// A games-played count of 1 lets return start a round directly instead of the first-play
		// tutorial.
		SaveManager.gamesPlayed = 1;
		play.Run("press return", "wait 0.1");
		Assert.Equal(-5f * 4f / 3f, Play.Find("ScreenLeft").transform.position.x, 3);
		Assert.Equal(-5f, Play.Find("ScreenBottom").transform.position.y, 3);
	}
}
