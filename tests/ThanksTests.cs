/*
 * Walks the Thanks screen reached from the main menu: its links, its keyboard selection and its
 * quit, which saves and then ends the program.
 */
using UnityEngine;
using Xunit;

/// <summary>Thanks and quit.</summary>
public class ThanksTests
{
	[Fact]
	public void QuitOpensThanksWhoseLinksOpenAndWhoseQuitSavesAndEndsAfterTwoSeconds()
	{
		using var play = Play.Menu();
		play.Run("click Exit", "wait 0.1");
		Assert.NotNull(Play.Find("Thanks"));
		Assert.Null(Play.Find("MainMenu"));
		Assert.Contains("open URL http://twitter.com/examplestudio", play.Run("click Thx_Twitter"));
		Assert.Contains("open URL http://store.steampowered.com/app/433950/", play.Run("click Thx_OtherProjects"));
		Assert.Contains("open URL http://www.studio.example", play.Run("click Thx_Website"));
		SaveManager.bestScore = 9;
		// Closing saves first and then waits two seconds: at 1.9 nothing has quit yet, though the
		// best score of 9 is already in the file, and 0.2 more ends the run.
		play.Run("click CloseThanks", "wait 1.9");
		Assert.False(Application.quitRequested);
		Assert.Equal(9, ES2.Load<int>(play.SaveFile + "?tag=dat07"));
		Assert.False(Program.Execute("wait 0.2"));
		Assert.Contains("quit", play.Output);
	}

	[Fact]
	public void KeysCycleTheLinksAndJumpToQuit()
	{
		using var play = Play.Menu();
		// One step up and return open the Thanks screen with its quit entry, 4, selected; left
		// from the first link wraps and down jumps back to 4.
		play.Run("press up", "wait 0.2", "press return", "wait 0.1");
		Assert.Equal(4f, GUIManager.thanksMenuSelected);
		play.Run("press up", "wait 0.2", "press left", "wait 0.2");
		Assert.Equal(1f, GUIManager.thanksMenuSelected);
		Assert.Contains("open URL http://www.twitter.com/examplestudio", play.Run("press return"));
		play.Run("press left", "wait 0.2", "press down", "wait 0.2");
		Assert.Equal(4f, GUIManager.thanksMenuSelected);
	}
}
