/*
 * Tests the buttons shown after a round ends. Every test starts from Ended, which plays a round
 * for five seconds and requires BackFromGame to exist. The tests then check the tweet link, the
 * leaderboard overlay, starting a new round, and going back with a save.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The end-of-round menu.</summary>
public class EndMenuTests
{
	static Play Ended()
	{
		var play = Play.Round();
		play.Run("wait 5");
		Assert.NotNull(Play.Find("BackFromGame"));
		return play;
	}

	[Fact]
	public void TweetOpensTheTweetWithTheBestScoreInTheChosenLanguage()
	{
		using var play = Ended();
		// Play.Run returns the printed output, so the opened URL is matched by substring. The
		// French text is expected only after language is set to 1.
		Assert.Contains("open URL http://twitter.com/intent/tweet?text=My+best+score+is+1+in+", play.Run("click TweetScore"));
		SaveManager.language = 1;
		Assert.Contains("open URL http://twitter.com/intent/tweet?text=1+Est+mon+meilleur+score", play.Run("click TweetScore"));
	}

	[Fact]
	public void LeaderboardsOpenTheOverlayByClickOrKeys()
	{
		using var play = Ended();
		Assert.Contains("steam: overlay Leaderboards", play.Run("press up", "wait 0.2", "press return"));
		Assert.Equal(2f, GUIManager.gameplayMenuSelected);
		Assert.Contains("steam: overlay Leaderboards", play.Run("click LeaderBoards"));
	}

	[Fact]
	public void PlayStartsANewRound()
	{
		using var play = Ended();
		play.Run("press return", "wait 1");
		Assert.True(Gameplay.gameOn);
		Assert.Equal(0, Gameplay.playerScore);
		Assert.NotNull(GameObject.FindGameObjectWithTag("PlayerActual"));
		Assert.Null(Play.Find("BackFromGame"));
		Assert.Equal(0.09f, Play.Find("BlackHole").transform.localScale.x, 3);
	}

	[Fact]
	public void BackSavesExplodesAndReturnsToTheMainMenu()
	{
		using var play = Ended();
		play.Run("click BackFromGame", "wait 0.1");
		Assert.NotNull(Play.Find("EnemyExplosion(Clone)"));
		// dat05=2 must already be in the save file 0.1 s after the click, before MainMenu appears
		// 0.2 s later.
		Assert.Contains("dat05=2", File.ReadAllText(play.SaveFile));
		Assert.Null(Play.Find("MainMenu"));
		play.Run("wait 0.2");
		Assert.NotNull(Play.Find("MainMenu"));
		Assert.Null(Play.Find("GameGUI"));
		Assert.False(GUIManager.playOnce);
		Assert.True(MenuSpawner.ringsOn);
	}
}
