/*
 * Drives the Steam layer through rounds and the menu, and matches its printed log lines for
 * achievements, stats, reset and overlays.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Achievements, stats, leaderboard and overlays through the Steam stand-in.</summary>
public class SteamTests
{
	[Fact]
	public void ScoreAchievementsComeAsTheScorePassesEachFive()
	{
		using var play = Play.Round();
		play.HoldInZoneOne();
		// From 4, staying in zone one scores to 5, which sets ACH_5 and stores stats right after;
		// carriage returns are removed so the two lines match as one string.
		Gameplay.playerScore = 4;
		string printed = play.Run("wait 1");
		Assert.Contains("steam: achievement ACH_5 set\nsteam: stats stored", printed.Replace("\r", ""));
		// From 19, a further second passes 20 but not 25, so ACH_10 and ACH_20 come together and
		// ACH_5 is not set again.
		Gameplay.playerScore = 19;
		printed = play.Run("wait 1.1");
		Assert.Contains("ACH_10 set", printed);
		Assert.Contains("ACH_20 set", printed);
		Assert.DoesNotContain("ACH_5 set", printed);
		Assert.DoesNotContain("ACH_25", printed);
	}

	/// <summary>
	/// The achievement comes only when the count reaches 50: 49 becomes 50 and sets it, while 55
	/// becomes 56 and does not.
	/// </summary>
	[Theory]
	[InlineData(49, true)]
	[InlineData(55, false)]
	public void TheNearMissAchievementComesFromFiftyNearMisses(int before, bool set)
	{
		using var play = Play.Round();
		SaveManager.nearMisses = before;
		string printed = play.NearMiss(0.85f);
		Assert.Equal(before + 1, SaveManager.nearMisses);
		Assert.Equal(set, printed.Contains("steam: achievement ACH_NearMiss set"));
	}

	[Fact]
	public void StatsAreRequestedReceivedAndStoredWhenChanged()
	{
		using var play = Play.Menu();
		Assert.Contains("steam: stats requested", play.Output);
		var stats = Play.Find("Managers").GetComponent<SteamStatsAndAchievements>();
		// The private valid flag shows that the requested stats have been received.
		var valid = typeof(SteamStatsAndAchievements).GetField("m_bStatsValid", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.True((bool)valid.GetValue(stats));
		stats.TotalNumWins = 3;
		string printed = play.Run("wait 0.1");
		Assert.Contains("steam: stat TotalNumWins = 3", printed);
		Assert.Contains("steam: stats stored", printed);
		// A frame with no change writes no stat, so stats are sent only after a change.
		Assert.DoesNotContain("steam: stat", play.Run("wait 0.1"));
		stats.UnlockAchievement("ACH_Unknown");
		stats.ResetAllStatsAndAchievements();
		printed = play.Run("wait 0.1");
		Assert.Contains("steam: all stats reset with achievements", play.Output);
		Assert.Contains("steam: stats requested", printed);
		Assert.DoesNotContain("ACH_Unknown", printed);
		Assert.Equal(0, stats.TotalNumWins);
	}

	[Fact]
	public void TheAchievementsButtonOpensTheirOverlay()
	{
		using var play = Play.Round();
		// After five seconds the round is over and the Achievements button can be clicked.
		play.Run("wait 5");
		Assert.Contains("steam: overlay Achievements", play.Run("click Achievements"));
	}
}
