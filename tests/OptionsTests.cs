/*
 * Tests the options menu, reached through Options, which clicks Options on the main menu and waits
 * for the slide. The tests cover language cycling with wrap-around, volume steps of 0.1 clamped to
 * 0 and 1, the vibrate toggle, and saving on the way back. Sprite names carry the current value,
 * as in language_25 or sfxVolume_7.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Options.</summary>
public class OptionsTests
{
	static Play Options()
	{
		var play = Play.Menu();
		play.Run("click Options", "wait 1");
		Assert.NotNull(Play.Find("OptionsMenu"));
		Assert.Null(Play.Find("MainMenu"));
		return play;
	}

	static string Sprite(string name) { return Play.Find(name).GetComponent<SpriteRenderer>().sprite.name; }

	[Fact]
	public void BackSlidesToTheMainMenuAndSaves()
	{
		using var play = Options();
		SaveManager.language = 3;
		play.Run("click BackOptions", "wait 1");
		Assert.NotNull(Play.Find("MainMenu"));
		Assert.Null(Play.Find("OptionsMenu"));
		// The language must be written to the save file as dat03 when the menu is left.
		Assert.Contains("dat03=3", File.ReadAllText(play.SaveFile));
	}

	[Fact]
	public void LanguageWrapsBothWaysAndTheButtonsFollow()
	{
		using var play = Options();
		// Left from the starting language wraps to 25; two rights then go 25, 0, 1.
		play.Run("click Language_ArrowLeft", "wait 0.1");
		Assert.Equal(25, SaveManager.language);
		Assert.Equal("language_25", Sprite("Language"));
		// The vibrate button's sprite also carries the language number.
		Assert.Equal("vibrateOn_25", Sprite("VibrateToggle"));
		play.Run("click Language_ArrowRight", "click Language_ArrowRight", "wait 0.1");
		Assert.Equal(1, SaveManager.language);
		Assert.Equal("language_1", Sprite("Language"));
	}

	[Fact]
	public void VolumesStepByATenthAndStopAtTheEnds()
	{
		using var play = Options();
		// Right leaves both volumes at 1, so 1 is the ceiling.
		play.Run("click SFX_ArrowRight", "click Music_ArrowRight", "wait 0.1");
		Assert.Equal(1f, SaveManager.audioVolume);
		Assert.Equal(1f, SaveManager.musicVolume);
		for (int i = 0; i < 3; i++) play.Run("click SFX_ArrowLeft");
		play.Run("click Music_ArrowLeft", "wait 0.1");
		Assert.Equal(0.7f, SaveManager.audioVolume);
		Assert.Equal("sfxVolume_7", Sprite("SFXIcon"));
		// The button player's volume is 0.75 times the SFX volume, giving 0.525 at 0.7. Music uses
		// 0.4 times, giving 0.36 at 0.9.
		Assert.Equal(0.75f * 0.7f, Play.Find("ButtonPlayer").GetComponent<AudioSource>().volume, 4);
		Assert.Equal(0.9f, SaveManager.musicVolume);
		Assert.Equal("musicVolume_9", Sprite("MusicIcon"));
		Assert.Equal(0.4f * 0.9f, Play.Find("GameMusicPlayer").GetComponent<AudioSource>().volume, 4);
		// Eight more left clicks from 0.7 would pass zero; the volume must stop at 0, and one
		// right click then gives 0.1.
		for (int i = 0; i < 8; i++) play.Run("click SFX_ArrowLeft");
		play.Run("wait 0.1");
		Assert.Equal(0f, SaveManager.audioVolume);
		Assert.Equal("sfxVolume_0", Sprite("SFXIcon"));
		play.Run("click SFX_ArrowRight", "wait 0.1");
		Assert.Equal(0.1f, SaveManager.audioVolume);
	}

	[Fact]
	public void VibrateTogglesAndItsSpriteFollows()
	{
		using var play = Options();
		// After the 3.1 s wait, three ups reach the vibrate toggle, and return switches vibrate to
		// 0.
		play.Run("wait 3.1", "press up", "wait 0.2", "press up", "wait 0.2", "press up", "wait 0.2", "press return", "wait 0.1");
		Assert.Equal(0, SaveManager.vibrate);
		Assert.Equal("vibrateOff_0", Sprite("VibrateToggle"));
		play.Run("click VibrateToggle", "wait 0.1");
		Assert.Equal(1, SaveManager.vibrate);
		Assert.Equal("vibrateOn_0", Sprite("VibrateToggle"));
	}
}
