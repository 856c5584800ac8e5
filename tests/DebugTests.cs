/*
 * Presses the debug keys in the main menu and checks which groups of objects each key hides or
 * shows, and that two presses of e leave 1000 total points with a burst. Once a round has started,
 * it checks that keys 2 to 6 each spawn an enemy whose tag matches the key.
 */
using UnityEngine;
using Xunit;

/// <summary>The debug keys.</summary>
public class DebugTests
{
	[Fact]
	public void KeysToggleTheirGroupsAddPointsAndSpawnEnemies()
	{
		using var play = Play.Menu();
		play.Run("press q", "press w", "press r");
		Assert.Null(Play.Find("WallLeft"));
		Assert.Null(Play.Find("Background"));
		Assert.Null(Play.Find("Logo"));
		Assert.NotNull(Play.Find("DebugPanel"));
		play.Run("press q", "press r");
		Assert.NotNull(Play.Find("WallLeft"));
		Assert.NotNull(Play.Find("Logo"));
		Assert.Null(Play.Find("DebugPanel"));
		play.Run("press e", "press e");
		Assert.Equal(1000, SaveManager.totalPoints);
		Assert.NotNull(Play.Find("PointsBurst(Clone)"));
		SaveManager.gamesPlayed = 1;
		play.Run("press return", "wait 1.5");
		foreach (var key in new[] { "2", "3", "4", "5", "6" })
		{
			play.Run("press " + key);
			Assert.NotNull(GameObject.FindGameObjectWithTag("Enemy0" + key));
		}
	}
}
