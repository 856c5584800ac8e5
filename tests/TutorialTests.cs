/*
 * Plays the first-play tutorial from the menu, timing its prompts, Go button and enemy spawns, and
 * checks that input before Go and deaths inside it neither start nor end a round.
 */
using UnityEngine;
using Xunit;

/// <summary>The tutorial on the first play.</summary>
public class TutorialTests
{
	[Fact]
	public void FirstPlayTeachesThenGoStartsARound()
	{
		using var play = Play.Menu();
		play.Run("press return", "wait 0.5");
		Assert.True(Instruct.instructActive);
		Assert.Null(Play.Find("MainMenu"));
		Assert.NotNull(Play.Find("Prompt01"));
		// The craft drifts down on its own before the first touch.
		float start = Play.Craft.localPosition.y;
		play.Run("wait 0.3");
		Assert.True(Play.Craft.localPosition.y < start);
		string printed = play.Run("hold 0.6 space");
		Assert.True(Instruct.hasTouched);
		Assert.Contains("sound TouchSound(Clone): tap", printed);
		// About 3.5 seconds after the touch the first prompt gives way to the second, and the Go
		// button appears only after six more seconds.
		play.Run("wait 3.5");
		Assert.Null(Play.Find("Prompt01"));
		Assert.NotNull(Play.Find("Prompt02"));
		Assert.Null(Play.Find("GoButton"));
		printed = play.Run("wait 6");
		Assert.NotNull(Play.Find("GoButton"));
		Assert.True(Instruct.instructReadyToPlay);
		// The craft fell into the black hole and came back; an enemy came every 5 seconds.
		Assert.Contains("sound ShrinkPopPlayer", printed);
		Assert.NotNull(GameObject.FindGameObjectWithTag("PlayerActual"));
		// EnemyInterval steps frames itself, so the game clock moves on before the click below.
		Assert.Equal(5f, EnemyInterval(), 1);
		play.Run("click GoButton", "wait 0.5");
		Assert.True(Gameplay.gameOn);
		Assert.False(Instruct.instructActive);
		Assert.Null(Play.Find("Instruct"));
	}

	[Fact]
	public void AnEnemyBlackHoleInTheTutorialRespawnsTheCraftAndEndsNoRound()
	{
		using var play = Play.Menu();
		play.Run("press return", "wait 1");
		// The black hole is taken from the second spawnable enemy's prefab and placed right on the
		// craft.
		var hole = Play.Find("Managers").GetComponent<Gameplay>().enemiesToSpawn[1].GetComponent<Enemy02>().enemy02BlackHole;
		Object.Instantiate(hole, Play.Craft.position, Quaternion.identity);
		string printed = play.Run("wait 3");
		Assert.Contains("sound ShrinkPopPlayer", printed);
		Assert.DoesNotContain("steam: score", printed);
		Assert.False(Gameplay.collided);
		Assert.Equal(0, SaveManager.gamesPlayed);
		Assert.NotNull(GameObject.FindGameObjectWithTag("PlayerActual"));
	}

	/// <summary>Seconds between the next two enemies the tutorial sends.</summary>
	static float EnemyInterval()
	{
		// Enemies already present are marked seen, so only those spawned during the stepping are
		// timed.
		var seen = new System.Collections.Generic.HashSet<GameObject>(GameObject.FindGameObjectsWithTag("Enemy01"));
		var times = new System.Collections.Generic.List<float>();
		// Steps at 60 frames a second for up to 700 frames, about 11.7 seconds, stopping at the
		// second new enemy; if fewer than two appear, times[1] throws.
		for (int frame = 0; frame < 700 && times.Count < 2; frame++)
		{
			Engine.Step(1f / 60f);
			foreach (var enemy in GameObject.FindGameObjectsWithTag("Enemy01"))
				if (seen.Add(enemy)) times.Add(frame / 60f);
		}
		// Times have a resolution of 1/60 second: new enemies at frames 12 and 312 give 0.2 and
		// 5.2, an interval of 5.
		return times[1] - times[0];
	}

	[Fact]
	public void ConfirmingBeforeTheGoButtonShowsIsIgnored()
	{
		using var play = Play.Menu();
		// The return comes about 2.5 seconds in, well before the Go button shows, and leaves the
		// tutorial running.
		play.Run("press return", "wait 0.5", "hold 0.5 space", "wait 2", "press return", "wait 0.5");
		Assert.True(Instruct.instructActive);
		Assert.False(Gameplay.gameOn);
		Assert.NotNull(Play.Find("Instruct"));
	}

	[Fact]
	public void HoldingSpaceKeepsTheTouchFeedbackOn()
	{
		using var play = Play.Menu();
		play.Run("press return", "wait 0.5");
		// Space is set down and left down for the next second, during which the tap sound plays
		// twice.
		Engine.SetKey("space", true);
		string printed = play.Run("wait 1");
		Assert.NotNull(Play.Find("TouchParticle"));
		Assert.Equal(2, Play.Count(printed, "sound TouchSound(Clone): tap"));
		Engine.SetKey("space", false);
		play.Run("wait 0.1");
		Assert.Null(Play.Find("TouchParticle"));
	}
}
