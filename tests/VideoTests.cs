/*
 * Drives the video menu from options, reading the shown resolution text and the screen and quality
 * settings that Apply, Windowed and Vsync change.
 */
using UnityEngine;
using Xunit;

/// <summary>The video menu.</summary>
public class VideoTests
{
	static string Shown() { return Play.Find("ResolutionText").GetComponent<TextMesh>().text; }

	[Fact]
	public void ArrowsWrapOverTheDisplaysListApplySetsItAndTogglesApply()
	{
		using var play = Play.Menu();
		play.Run("click Options", "wait 1", "click VideoMenu", "wait 1");
		Assert.Null(Play.Find("OptionsMenu"));
		Assert.Equal("1280x720", Shown());
		// From the starting 1280x720 the right arrow shows 1024x768, and two left steps go back
		// past it to 1600x900.
		play.Run("click ResArrowR", "wait 0.1");
		Assert.Equal("1024x768", Shown());
		play.Run("click ResArrowL", "click ResArrowL", "wait 0.1");
		Assert.Equal("1600x900", Shown());
		// Arrow steps only change the shown choice; Apply sets the screen, which stays fullscreen
		// until Windowed is toggled.
		Assert.Contains("screen 1600x900 fullscreen", play.Run("click ApplyButton", "wait 0.1"));
		Assert.Equal(1600, Screen.width);
		Assert.Contains("screen 1600x900 windowed", play.Run("click Windowed", "wait 0.1"));
		Assert.Equal("windowedOff_0", Play.Find("Windowed").GetComponent<SpriteRenderer>().sprite.name);
		play.Run("click Vsync", "wait 0.1");
		Assert.Equal(1, QualitySettings.vSyncCount);
		Assert.Equal("vsyncOn_0", Play.Find("Vsync").GetComponent<SpriteRenderer>().sprite.name);
		play.Run("click BackToOptions", "wait 1");
		Assert.NotNull(Play.Find("OptionsMenu"));
		Assert.Null(Play.Find("VideoMenuScreen"));
	}

	[Fact]
	public void TheAppliedResolutionIsTheChoiceOnTheNextRun()
	{
		string save;
		using (var first = Play.Menu())
		{
			save = first.SaveDir;
			// The first session applies the choice one left step from the start, then backs out
			// through both menus before it ends.
			first.Run("click Options", "wait 1", "click VideoMenu", "wait 1", "click ResArrowL", "click ApplyButton", "wait 0.1", "click BackToOptions", "wait 1", "click BackOptions", "wait 1");
		}
		using var second = Play.Menu(save);
		// The next run starts from the applied choice, and one right step from it shows 1920x1080.
		second.Run("click Options", "wait 1", "click VideoMenu", "wait 1", "click ResArrowR", "wait 0.1");
		Assert.Equal("1920x1080", Shown());
	}
}
