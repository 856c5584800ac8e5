/*
 * Spawns single enemies by index with Play.Spawn into a round made harmless by Round, which stops
 * the orbit from shrinking and disables the craft's BoxCollider. Each test then checks one enemy
 * type's behaviour over time through positions, parents and tags, and through the sound and other
 * lines that Play.Run returns as printed output.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The enemies, in a round whose craft stays out of their way.</summary>
public class EnemyTests
{
	static Play Round()
	{
		var play = Play.Round();
		Gameplay.orbitShrinkSpeed = 0f;
		Play.Craft.GetComponent<BoxCollider>().enabled = false;
		return play;
	}

	[Fact]
	public void Enemy01HomesToTheCentreAndIsSuckedIn()
	{
		using var play = Round();
		// These tests use the index passed to Play.Spawn as one less than the enemy number: 0 for
		// Enemy01 through 5 for Enemy06.
		var enemy = Play.Spawn(0, 0f, 2f);
		play.Run("wait 0.5");
		// Spawned at y = 2, after 0.5 s the enemy must be between 1.5 and 1.55, that is 0.45 to
		// 0.5 closer to the centre.
		Assert.InRange(enemy.transform.position.y, 1.5f, 1.55f);
		string printed = play.Run("wait 3.5");
		Assert.Contains("sound SuckedInPlayer", printed);
		Assert.True(enemy == null);
	}

	[Fact]
	public void Enemy02EruptsIntoATemporaryBlackHoleInItsZone()
	{
		using var play = Round();
		var enemy = Play.Spawn(1, 0f, 3f);
		Engine.Step(1f / 60f);
		// Reflection sets the private instance field rollDice to 50 by name, after one frame has
		// run. Renaming the field breaks this test.
		typeof(Enemy02).GetField("rollDice", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(enemy.GetComponent<Enemy02>(), 50);
		string printed = play.Run("wait 0.5");
		Assert.True(enemy == null);
		var hole = GameObject.FindGameObjectWithTag("Enemy02Blackhole");
		// The hole must appear between y = 2.7 and 2.81, close to where the enemy started at y =
		// 3.
		Assert.InRange(hole.transform.position.y, 2.7f, 2.81f);
		Assert.Contains("sound WhooshPlayer: whoosh", printed);
		play.Run("wait 4.5");
		Assert.Null(GameObject.FindGameObjectWithTag("Enemy02Blackhole"));
	}

	[Fact]
	public void Enemy03FlipsTheSpinWhenSwallowed()
	{
		using var play = Round();
		Play.Spawn(2, 0f, 1f);
		string printed = play.Run("wait 3");
		Assert.False(Gameplay.playerSpinLeft);
		Assert.True(Gameplay.playerSpinRight);
		Assert.Contains("sound ReversePlayer: reverse", printed);
		Assert.NotNull(Play.Find("SwitchDirectionParticle(Clone)"));
	}

	[Fact]
	public void Enemy04MakesTheBlackHolePulseLarger()
	{
		using var play = Round();
		Play.Spawn(3, 0f, 1f);
		play.Run("wait 3");
		Assert.True(Gameplay.blackHoleTempExpand);
		play.Run("wait 2");
		Assert.InRange(Play.Find("BlackHole").transform.localScale.x, 0.12f, 0.18f);
		play.Run("wait 6");
		Assert.Equal(0.09f, Play.Find("BlackHole").transform.localScale.x, 3);
		Assert.False(Gameplay.blackHoleTempContract);
	}

	[Fact]
	public void Enemy05SendsTwoToFourEnemiesFromOneEdge()
	{
		using var play = Round();
		var spawner = Play.Spawn(4, 0f, 0f);
		Vector3 edge = spawner.transform.position;
		var sent = new System.Collections.Generic.HashSet<GameObject>();
		// Each Enemy05a clone is checked only on the frame it is first seen, because HashSet.Add
		// returns true once. At that frame it must lie within 0.05 of the spawner position
		// recorded after the first frame.
		for (int frame = 0; frame < 330; frame++)
		{
			Engine.Step(1f / 60f);
			if (frame == 0) edge = spawner.transform.position;
			foreach (var e in GameObject.FindGameObjectsWithTag("Enemy05"))
				if (e.name == "Enemy05a(Clone)" && sent.Add(e)) Assert.True(Vector3.Distance(edge, e.transform.position) < 0.05f);
		}
		Assert.True(spawner == null);
		Assert.InRange(sent.Count, 2, 4);
		// Being on an edge means beyond 8.8 in x or 4.9 in y from the origin.
		Assert.True(Mathf.Abs(edge.x) > 8.8f || Mathf.Abs(edge.y) > 4.9f);
	}

	[Fact]
	public void Enemy06OrbitsTheFocusAfterMeetingTheScreenBounds()
	{
		using var play = Round();
		var enemy = Play.Spawn(5, 0.5f, 5.5f);
		var glow = Play.Find("EntryGlow");
		play.Run("wait 1");
		// After a second the enemy must have been reparented under Enemy06Focus.
		Assert.Equal("Enemy06Focus", enemy.transform.parent.name);
		Assert.True(glow.GetComponent<Renderer>().material.color.a < 1f);
		Vector3 before = enemy.transform.position;
		play.Run("wait 1");
		Assert.True(enemy.transform.position.x < before.x - 1f);
		Assert.True(enemy.transform.position.magnitude < before.magnitude);
		Assert.True(glow == null);
	}

	[Fact]
	public void EveryEnemyExplodesOnceThePlayerIsGone()
	{
		using var play = Round();
		var enemies = new[] { Play.Spawn(0, 5f, 0f), Play.Spawn(2, -5f, 0f), Play.Spawn(5, 0f, -4f) };
		play.Run("wait 0.1");
		// Destroying PlayerMain takes the player away. Within 0.1 s all three enemies must be
		// gone, with at least three explode sounds.
		Object.Destroy(GameObject.FindGameObjectWithTag("PlayerMain"));
		string printed = play.Run("wait 0.1");
		Assert.All(enemies, e => Assert.True(e == null));
		Assert.True(Play.Count(printed, "sound EnemyExplodePlayer") >= 3);
		Assert.NotNull(Play.Find("EnemyExplosion(Clone)"));
	}
}
