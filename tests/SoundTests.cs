/*
 * Exercises AudioManager through a round, the pause menu and direct calls, checking the printed
 * sound log and the AudioSource volumes and play states.
 */
using UnityEngine;
using Xunit;

/// <summary>Sound.</summary>
public class SoundTests
{
	[Fact]
	public void ZonesPlayBingsAndBongsAtTheirPitchesOnRotatingSources()
	{
		using var play = Play.Round();
		// Successive bings move from BingPlayer1 at pitch 0.50 to BingPlayer2 at 0.60; the first
		// one falls in the earlier wait, so it is looked for in the whole output rather than in
		// this run's text.
		string printed = play.Run("wait 1.7", "hold 1 space");
		Assert.Contains("sound BingPlayer1: bing pitch 0.50", play.Output);
		Assert.Contains("sound BingPlayer2: bing pitch 0.60", printed);
		Assert.Contains("sound BongPlayer1: bong pitch 0.50", printed);
		// Each menu move after pausing uses the next button source in turn.
		printed = play.Run("press p", "wait 0.3", "press down", "wait 0.2", "press down", "wait 0.2");
		Assert.Contains("sound ButtonPlayer", printed);
		Assert.Contains("sound ButtonPlayer2", printed);
		Assert.Contains("sound ButtonPlayer3", printed);
	}

	[Fact]
	public void VolumesAreEachSourcesLevelTimesTheMasterVolume()
	{
		using var play = Play.Menu();
		SaveManager.audioVolume = 0.5f;
		SaveManager.musicVolume = 0.5f;
		AudioManager.setVol = true;
		// With both master volumes at 0.5, the expected 0.375, 0.075 and 0.2 mean source levels of
		// 0.75, 0.15 and 0.4, and one frame is enough to apply them and clear setVol.
		play.Run("wait 0.1");
		Assert.Equal(0.375f, Play.Find("BingPlayer1").GetComponent<AudioSource>().volume, 4);
		Assert.Equal(0.075f, Play.Find("WhooshPlayer").GetComponent<AudioSource>().volume, 4);
		Assert.Equal(0.2f, Play.Find("GameMusicPlayer").GetComponent<AudioSource>().volume, 4);
		Assert.False(AudioManager.setVol);
	}

	[Fact]
	public void AudioAndMusicStatesToggleAndCycleMusicPlaysTheGameMusic()
	{
		using var play = Play.Menu();
		AudioManager.Instance.ChangeAudioState();
		Assert.Equal(0, SaveManager.audioEnabled);
		Assert.DoesNotContain("sound ButtonPlayer", play.Run("press down", "wait 0.2"));
		AudioManager.Instance.ChangeAudioState();
		Assert.Contains("sound ButtonPlayer", play.Run("press down", "wait 0.2"));
		AudioManager.Instance.ChangeMusicState();
		Assert.Equal(0, SaveManager.musicEnabled);
		Assert.False(Play.Find("GameMusicPlayer").GetComponent<AudioSource>().isPlaying);
		Assert.False(Play.Find("MusicPlayer").GetComponent<AudioSource>().isPlaying);
		AudioManager.Instance.ChangeMusicState();
		Assert.Equal(1, SaveManager.musicEnabled);
		AudioManager.Instance.CycleMusic1();
		// The last line of the whole log must be the music start, which shows that cycling played
		// music1 on GameMusicPlayer.
		Assert.StartsWith("sound GameMusicPlayer: music1", play.Output.TrimEnd().Split('\n')[^1]);
		Assert.True(Play.Find("GameMusicPlayer").GetComponent<AudioSource>().isPlaying);
	}
}
