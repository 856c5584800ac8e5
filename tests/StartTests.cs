/*
 * Starts the game on fresh or reused save folders and checks what is written to the save file and
 * PlayerPrefs, and what the next launch restores.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Start and saved data.</summary>
public class StartTests
{
	[Fact]
	public void FirstRunWritesDefaultsAndShowsTheMainMenu()
	{
		using var play = new Play();
		// Four seconds let the first-launch overlay fade out before the shown objects are listed.
		string shown = play.Run("wait 4", "show");
		Assert.True(PlayerPrefs.HasKey("FirstTime"));
		string file = File.ReadAllText(play.SaveFile);
		Assert.Contains("dat04=1", file);
		Assert.Contains("dat27=0", file);
		Assert.Contains("sound GameMusicPlayer: music1 pitch 0.50", play.Output);
		Assert.Contains("MainPlayButtonHighlight", shown);
		Assert.DoesNotContain("FirstLaunchOverlay", shown);
	}

	[Fact]
	public void InputStaysLockedWhileTheFirstLaunchOverlayFades()
	{
		using var play = new Play();
		// At 2.5 seconds the overlay is still there and a down press leaves selection 1; a second
		// later it is gone and the same press moves the selection to 2.
		play.Run("wait 2.5", "press down");
		Assert.Equal(1f, GUIManager.mainMenuSelected);
		Assert.NotNull(Play.Find("FirstLaunchOverlay"));
		play.Run("wait 1", "press down");
		Assert.Equal(2f, GUIManager.mainMenuSelected);
		Assert.Null(Play.Find("FirstLaunchOverlay"));
	}

	[Fact]
	public void SecondRunLoadsWhatTheFirstSaved()
	{
		string save;
		using (var first = Play.Menu())
		{
			save = first.SaveDir;
			SaveManager.gamesPlayed = 1;
			// A round that scores a point, back to the menu, a planet bought, then options changed.
			first.Run("press return", "wait 8", "press down", "wait 0.2", "press return", "wait 1");
			first.Run("press e", "press right", "wait 0.3", "press return", "wait 0.3");
			first.Run("press down", "wait 0.2", "press return", "wait 1", "press up", "wait 0.2", "press up", "wait 0.2", "press up", "wait 0.2",
				"press return", "wait 0.2", "press up", "wait 0.2", "press left", "wait 0.2", "press up", "wait 0.2", "press up", "wait 0.2", "press right", "press escape", "wait 1");
		}
		// The second launch reads the kept folder: times opened rises to 2, games played is the 1
		// set above plus the round, and 476 is one more than the shop test's 475 because of the
		// scored point.
		using var second = new Play(save);
		Assert.Equal(2, SaveManager.timesOpened);
		Assert.Equal(1, SaveManager.bestScore);
		Assert.Equal(2, SaveManager.gamesPlayed);
		Assert.Equal(476, SaveManager.totalPoints);
		Assert.Equal(1, SaveManager.planet02);
		Assert.Equal(2, SaveManager.currentPlanet);
		Assert.Equal(0, SaveManager.vibrate);
		Assert.Equal(0.9f, SaveManager.musicVolume);
		Assert.Equal(1, SaveManager.language);
	}

	[Fact]
	public void DeletedSaveFileIsWrittenAgainFromWhatTheGameHolds()
	{
		string save, saveFile;
		using (var first = new Play()) { save = first.SaveDir; saveFile = first.SaveFile; }
		// With the file gone but the folder kept, the next launch writes the file again and counts
		// only one opening.
		File.Delete(saveFile);
		using var second = new Play(save);
		string file = File.ReadAllText(saveFile);
		Assert.Contains("dat04=1", file);
		Assert.Equal(1, SaveManager.timesOpened);
	}
}
