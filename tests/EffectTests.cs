/*
 * Checks the effect scripts by stepping the scene and comparing a property of a named object
 * before and after. The properties are material alpha, transform rotation, scale, sprite and
 * colour. Each test asserts only that a value moved or landed in a range, so the exact curves are
 * not pinned.
 */
using UnityEngine;
using Xunit;

/// <summary>The effect scripts change their objects over frames.</summary>
public class EffectTests
{
	/// <summary>
	/// Play.Find gives null for a missing object, so a missing name throws here instead of failing
	/// an assert.
	/// </summary>
	static float Alpha(string name) { return Play.Find(name).GetComponent<Renderer>().material.color.a; }
	static Quaternion Turn(string name) { return Play.Find(name).transform.rotation; }

	[Fact]
	public void MenuEffectsFadeTurnPulseAndColour()
	{
		using var play = new Play();
		play.Run("wait 0.5");
		Assert.NotNull(Play.Find("Splash"));
		Assert.True(Alpha("Logo") < 0.1f);
		Quaternion globe = Turn("Planet"), rings = Turn("MenuRings");
		float ring = Play.Find("Ring").transform.localScale.x;
		Color wall = Play.Find("WallLeft").GetComponent<SpriteRenderer>().color;
		play.Run("wait 1.7");
		Assert.Null(Play.Find("Splash"));
		Assert.True(Alpha("Logo") > 0.9f);
		Assert.InRange(Alpha("Title"), 0.45f, 1.05f);
		Assert.True(Turn("Planet") != globe && Turn("MenuRings") != rings);
		Assert.NotEqual(ring, Play.Find("Ring").transform.localScale.x);
		Assert.True(Play.Find("WallLeft").GetComponent<SpriteRenderer>().color != wall);
		Assert.Equal("Background", Play.Find("WallLeft").GetComponent<Renderer>().sortingLayerName);
		// After 2.2 s the pointer must face straight down the y axis, the rotation LookRotation
		// gives for (0, -8, 0).
		Assert.True(Quaternion.LookRotation(new Vector3(0f, -8f, 0f)) == Turn("Pointer"));
		play.Run("wait 2", "press down");
		float flash = Alpha("OptionsHighlight");
		play.Run("wait 0.2");
		Assert.NotEqual(flash, Alpha("OptionsHighlight"));
	}

	[Fact]
	public void TheSpinnerRisesAndBringsThePlayerWhoseParticlesKeepTheirPose()
	{
		using var play = Play.Menu();
		SaveManager.gamesPlayed = 1;
		play.Run("press return", "wait 0.5");
		var spinner = Play.Find("MainToGameplaySpinner(Clone)");
		Assert.InRange(spinner.transform.position.y, 1.4f, 1.6f);
		Assert.True(spinner.transform.localScale.x < 0.5f);
		Assert.Null(Play.Find("MenuRings"));
		play.Run("wait 1");
		// Unity's overloaded == is true for a destroyed object, so this checks that the spinner
		// was destroyed within the extra second.
		Assert.True(spinner == null);
		Assert.NotNull(GameObject.FindGameObjectWithTag("PlayerMain"));
		Quaternion glow = Turn("Glow");
		play.Run("wait 1");
		Assert.NotEqual(Quaternion.identity, Turn("PlayerActual"));
		// Glow's world rotation must not change over a second in which PlayerActual's rotation has
		// left identity.
		Assert.Equal(glow, Turn("Glow"));
		Assert.Equal(Quaternion.identity, Turn("CraftSprite"));
		Quaternion focus = Turn("Enemy06Focus");
		play.Run("wait 0.5");
		Assert.NotEqual(focus, Turn("Enemy06Focus"));
	}

	[Fact]
	public void AScorePopGrowsFadesAndGoes()
	{
		using var play = Play.Round();
		play.NearMiss(0.85f);
		var pop = Play.Find("CloseCall1Burst(Clone)");
		Assert.Equal("+1", pop.GetComponent<TextMesh>().text);
		play.Run("wait 1");
		Assert.True(pop.transform.localScale.x > 1.3f);
		Assert.True(pop.GetComponent<TextMesh>().color.a < 1f);
		play.Run("wait 1.5");
		Assert.True(pop == null);
	}

	[Fact]
	public void TutorialHintsBlinkAndSwap()
	{
		using var play = Play.Menu();
		play.Run("press return", "wait 0.55");
		Assert.False(Play.Find("TouchHint").GetComponent<SpriteRenderer>().enabled);
		play.Run("wait 0.3");
		Assert.True(Play.Find("TouchHint").GetComponent<SpriteRenderer>().enabled);
		play.Run("hold 0.5 space", "wait 4");
		var shown = new System.Collections.Generic.HashSet<string>();
		// Steps 40 frames of 1/60 s and collects sprite names. Exactly two distinct names means
		// Prompt02 swapped between two sprites within about two-thirds of a second.
		for (int frame = 0; frame < 40; frame++, Engine.Step(1f / 60f))
			shown.Add(Play.Find("Prompt02").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(2, shown.Count);
	}

	[Fact]
	public void TheBorgishPlanetsBeamPulses()
	{
		using var play = Play.Menu();
		// With currentPlanet at 10, pressing right is expected to bring up PlanetSpecial11. Its
		// beam alpha is sampled twice, 0.3 s apart.
		SaveManager.currentPlanet = 10;
		play.Run("press right", "wait 0.1");
		float beam = Alpha("PlanetSpecial11");
		play.Run("wait 0.3");
		Assert.NotEqual(beam, Alpha("PlanetSpecial11"));
		Assert.InRange(Alpha("PlanetSpecial11"), 0f, 0.3f);
	}
}
