/*
 * Plays rounds through Play.Round and checks the scoring rules. Holding space climbs the craft up
 * to a cap, four zones around the black hole fill the ScoreBall bar at different rates, a full bar
 * scores a point, and leaving close-call areas adds points. Contact with an enemy or the black
 * hole ends the round. Two tests start from the menu and time enemy spawns frame by frame with
 * Enemies and FirstSpawn.
 */
using UnityEngine;
using Xunit;

/// <summary>A round.</summary>
public class RoundTests
{
	/// <summary>
	/// ScoreBall's x scale is read as how far the current point is filled.
	/// </summary>
	static float Bar() { return Play.Find("ScoreBall").transform.localScale.x; }
	static bool Lit(string ring) { return GameObject.FindGameObjectWithTag(ring).GetComponent<SpriteRenderer>().enabled; }

	[Fact]
	public void HoldingClimbsNoHigherThanTheCapAndLettingGoSinks()
	{
		using var play = Play.Round();
		play.Run("hold 2 space");
		float held = Play.Craft.localPosition.y;
		// After two seconds held, the craft must sit between 3.28 and 3.3175, never more than
		// 0.0175 above 3.3.
		Assert.InRange(held, 3.28f, 3.3f + 0.0175f);
		play.Run("wait 0.5");
		// Letting go for 0.5 s must drop it by 0.5 to 0.54.
		Assert.InRange(Play.Craft.localPosition.y, held - 0.54f, held - 0.5f);
	}

	[Fact]
	public void EachZoneLightsItsRingsAndFillsTheBarAtItsRate()
	{
		using var play = Play.Round();
		// Zones run from outer to inner, 4 down to 1, at heights 3.2, 2.4, 1.7 and 1.0, filling
		// 0.25, 0.5, 0.75 and 1 bar per second.
		string[][] rings = { new[] { "BlackHoleZone4a", "Zone04Sprite" }, new[] { "BlackHoleZone3a", "Zone03Sprite" }, new[] { "BlackHoleZone2b", "Zone02Sprite" }, new[] { "BlackHoleZone1a", "Zone01Sprite" } };
		float[] heights = { 3.2f, 2.4f, 1.7f, 1.0f };
		float[] rates = { 0.25f, 0.5f, 0.75f, 1f };
		Gameplay.orbitShrinkSpeed = 0f;
		for (int zone = 0; zone < 4; zone++)
		{
			Play.Craft.localPosition = new Vector3(0f, heights[zone], 0f);
			play.Run("wait 0.1");
			Assert.True(Lit(rings[zone][0]) && Lit(rings[zone][1]));
			// The next zone inward must not be lit; after zone 1 the check wraps to zone 4.
			Assert.False(Lit(rings[(zone + 1) % 4][1]));
			// Bar plus score measures progress even when a full bar turns into a point. For
			// example, 0.5 s in zone 1 must add 0.48 to 0.52.
			float before = Bar() - Gameplay.playerScore;
			play.Run("wait 0.5");
			Assert.InRange(Bar() + Gameplay.playerScore - before, rates[zone] * 0.5f - 0.02f, rates[zone] * 0.5f + 0.02f);
		}
		// pointZone1 must be set once the craft has reached the innermost zone.
		Assert.True(Gameplay.pointZone1);
	}

	[Fact]
	public void OuterZoneCountsOnlyAtOrBelowTheCap()
	{
		using var play = Play.Round();
		Gameplay.orbitShrinkSpeed = 0f;
		// At 3.35, above the 3.3 cap, the craft counts as being in zone 4, but the bar must stay
		// at 0.
		Play.Craft.localPosition = new Vector3(0f, 3.35f, 0f);
		play.Run("wait 0.5");
		Assert.True(Gameplay.pointZone4);
		Assert.Equal(0f, Bar());
	}

	[Fact]
	public void AFullBarIsAPoint()
	{
		using var play = Play.Round();
		play.HoldInZoneOne();
		string printed = play.Run("wait 1.1");
		Assert.Equal(1, Gameplay.playerScore);
		Assert.Contains("sound BuyPlayer: point", printed);
		Assert.Equal("1", Play.Find("ScoreText").GetComponent<TextMesh>().text);
	}

	[Theory]
	[InlineData(0.85f, 1)]
	[InlineData(0.7f, 3)]
	[InlineData(0.5f, 6)]
	public void LeavingCloseCallAreasAddsOneTwoAndThreePoints(float distance, int points)
	{
		using var play = Play.Round();
		string printed = play.NearMiss(distance);
		Assert.Equal(points, Gameplay.playerScore);
		// The score gains 1, 3 or 6, the sums 1, 1+2 and 1+2+3, while nearMisses records 1, 2 or 3
		// for the closest area reached.
		Assert.Equal(points == 6 ? 3 : points == 3 ? 2 : 1, SaveManager.nearMisses);
		Assert.Contains("sound FailPlayer: closeCall", printed);
		Assert.True(Gameplay.gameOn);
	}

	[Fact]
	public void TouchingAnEnemyEndsTheRoundWithAnExplosionShakeAndVibration()
	{
		using var play = Play.Round();
		Gameplay.orbitShrinkSpeed = 0f;
		// Enemy01 is spawned on the craft's position, so they touch within 0.05 s.
		Play.Spawn(0, Play.Craft.position.x, Play.Craft.position.y);
		string printed = play.Run("wait 0.05");
		Assert.False(Gameplay.gameOn);
		Assert.NotNull(Play.Find("PlayerExplosion(Clone)"));
		Assert.Contains("sound EnemyExplodePlayer", printed);
		Assert.Contains("vibration One: 1 1", printed);
		// CamShaker away from the origin shows that the shake has started.
		Assert.NotEqual(Vector3.zero, Play.Find("CamShaker").transform.position);
		Assert.Null(GameObject.FindGameObjectWithTag("PlayerMain"));
	}

	[Theory]
	[InlineData(7, 7)]
	[InlineData(0, 1)]
	public void TheBlackHoleEndsTheRoundKeepsTheRecordsAndShowsTheEndButtonsLater(int best, int bestAfter)
	{
		using var play = Play.Round();
		SaveManager.bestScore = best;
		SaveManager.totalPoints = 10;
		// With no input the round ends by 3.7 s with a score of 1. A best of 0 rises to 1, a best
		// of 7 stays, and totalPoints goes from 10 to 11.
		string printed = play.Run("wait 3.7");
		Assert.False(Gameplay.gameOn);
		Assert.Contains("sound ShrinkPopPlayer", printed);
		Assert.Equal(1, Gameplay.playerScore);
		Assert.Equal(bestAfter, SaveManager.bestScore);
		Assert.Equal(11, SaveManager.totalPoints);
		Assert.Equal(2, SaveManager.gamesPlayed);
		// (Leaderboard)0 prints the enum's first member, which must match the upload line.
		Assert.Contains("steam: score " + bestAfter + " uploaded to " + (Leaderboard)0, printed);
		Assert.Null(Play.Find("BackFromGame"));
		play.Run("wait 1.3");
		// BlackHole ends at scale 0.525, and the end buttons appear only after the extra 1.3 s.
		Assert.Equal(0.525f, Play.Find("BlackHole").transform.localScale.x, 3);
		Assert.NotNull(Play.Find("BackFromGame"));
		Assert.NotNull(Play.Find("TweetScore"));
	}

	[Fact]
	public void TheFirstEnemyComesFromBelowAndEachSpawnAtFiveIsOne()
	{
		using var play = Play.Menu();
		SaveManager.gamesPlayed = 1;
		play.Run("press return");
		// The first enemy must appear within 90 frames at (0.01, -5, 0), below the centre.
		Assert.Equal(new Vector3(0.01f, -5f, 0f), FirstSpawn());
		Gameplay.orbitShrinkSpeed = 0f;
		Play.Craft.GetComponent<BoxCollider>().enabled = false;
		// At score 5, after the first spawn, the loop waits up to 300 frames and the count must
		// rise by exactly one.
		Gameplay.playerScore = 5;
		int before = Enemies();
		for (int frame = 0; frame < 300 && Enemies() == before; frame++) Engine.Step(1f / 60f);
		Assert.Equal(before + 1, Enemies());
	}

	[Fact]
	public void SpawnsComeSoonerWithEachSpawnWhileTheScoreIsLow()
	{
		using var play = Play.Menu();
		SaveManager.gamesPlayed = 1;
		play.Run("press return");
		FirstSpawn();
		Gameplay.orbitShrinkSpeed = 0f;
		Play.Craft.GetComponent<BoxCollider>().enabled = false;
		Gameplay.playerScore = 1;
		var gaps = new System.Collections.Generic.List<float>();
		int count = Enemies(), last = 0;
		// Records the seconds between count rises from frame numbers. The first gap counts from
		// when the loop starts, not from the first spawn.
		for (int frame = 1; frame < 500 && gaps.Count < 3; frame++)
		{
			Engine.Step(1f / 60f);
			if (Enemies() > count)
			{
				gaps.Add((frame - last) / 60f);
				last = frame;
			}
			count = Enemies();
		}
		Assert.InRange(gaps[0], 3.22f, 3.28f);
		Assert.InRange(gaps[1], 2.17f, 2.23f);
		Assert.InRange(gaps[2], 2.12f, 2.18f);
	}

	/// <summary>
	/// Counts live enemies over the six enemy tags. Enemy05a clones carry the Enemy05 tag, so they
	/// are counted too.
	/// </summary>
	static int Enemies()
	{
		int n = 0;
		foreach (var tag in new[] { "Enemy01", "Enemy02", "Enemy03", "Enemy04", "Enemy05", "Enemy06" })
			n += GameObject.FindGameObjectsWithTag(tag).Length;
		return n;
	}

	/// <summary>
	/// Steps up to 90 frames, 1.5 s, and returns the first Enemy01's position. Vector3.one means
	/// none appeared, and the caller's equality assert then fails.
	/// </summary>
	static Vector3 FirstSpawn()
	{
		for (int frame = 0; frame < 90; frame++)
		{
			Engine.Step(1f / 60f);
			var first = GameObject.FindGameObjectWithTag("Enemy01");
			if (first != null) return first.transform.position;
		}
		return Vector3.one;
	}
}
