using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstRunWritesDefaultsAndShowsTheMainMenu()
	{
		using var play = new Play();
		string shown = play.Run("wait 4", "show");
		Assert.True(PlayerPrefs.HasKey("FirstTime"));
		string file = File.ReadAllText(Path.Combine(play.SaveDir, "dat01.orbtxl"));
		Assert.Contains("dat04=1", file);
		Assert.Contains("dat27=0", file);
		Assert.Contains("sound GameMusicPlayer: music1 pitch 0.50", play.Output);
		Assert.Contains("MainPlayButtonHighlight", shown);
		Assert.DoesNotContain("FirstLaunchOverlay", shown);
	}
}
