/*
 * Drives the planet shop from the main menu through key presses and arrow clicks, reading the
 * shown price text and SaveManager's static fields. Each test starts its own Play session, and the
 * tests share state only through those statics.
 */
using UnityEngine;
using Xunit;

/// <summary>The planet shop.</summary>
public class ShopTests
{
	static string Price() { return Play.Find("PointsNeeded").GetComponent<TextMesh>().text; }

	[Fact]
	public void ArrowsStepThePlanetsWithWrapAndShowEachPrice()
	{
		string save;
		// A first launch is opened and closed only to create the save folder, so the session below
		// counts as the second launch.
		using (var first = new Play()) save = first.SaveDir;
		// From the second launch on, the arrows are shown for the mouse too.
		using var play = Play.Menu(save);
		var prices = new System.Collections.Generic.List<string>();
		// Fourteen steps right visit planets 2 to 15 in order and collect one price each.
		for (int planet = 2; planet <= 15; planet++)
		{
			play.Run("press right", "wait 0.2");
			Assert.Equal(planet, SaveManager.currentPlanet);
			prices.Add(Price());
		}
		Assert.Equal("25 25 50 50 50 75 75 50 200 200 150 150 250 300", string.Join(" ", prices));
		// Stepping right past 15 wraps to planet 1, which shows no Points object, and left from 1
		// wraps back to 15.
		play.Run("press right", "wait 0.2");
		Assert.Equal(1, SaveManager.currentPlanet);
		Assert.Null(Play.Find("Points"));
		play.Run("press left", "wait 0.2");
		Assert.Equal(15, SaveManager.currentPlanet);
		play.Run("click Menu_ArrowLeft", "wait 0.2");
		Assert.Equal(14, SaveManager.currentPlanet);
	}

	[Fact]
	public void ALockedPlanetWithoutThePointsIsRefusedAndNotPlayed()
	{
		using var play = Play.Menu();
		// Planet 2 costs 25 and a fresh save cannot pay it, so return only plays the refusal
		// sound.
		string printed = play.Run("press right", "wait 0.2", "press return", "wait 0.5");
		Assert.Contains("sound BuyPlayer: buyNo", printed);
		Assert.Equal(0, SaveManager.planet02);
		Assert.False(SelectMenu.ableToPlay);
		Assert.False(GUIManager.playOnce);
		Assert.NotNull(Play.Find("MainMenu"));
		Assert.Equal("unlockOff_0", Play.Find("MainPlayButton").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void BuyingSpendsThePointsAndTheOwnedPlanetSetsItsAchievementSixTimesAtMost()
	{
		using var play = Play.Menu();
		// Press e supplies the points: after planet 2's price of 25 the total is 475, and the play
		// button already turns to unlockOn while the planet is affordable.
		string printed = play.Run("press e", "press right", "wait 0.2");
		Assert.Equal("unlockOn_0", Play.Find("MainPlayButton").GetComponent<SpriteRenderer>().sprite.name);
		printed += play.Run("press return", "wait 0.2");
		Assert.Contains("sound BuyPlayer: buyYes", printed);
		Assert.Equal(475, SaveManager.totalPoints);
		Assert.Equal(1, SaveManager.planet02);
		Assert.True(SelectMenu.ableToPlay);
		// Eight more returns to planet 2, on top of the first visit, print the achievement no more
		// than six times.
		for (int i = 0; i < 8; i++) printed += play.Run("press left", "wait 0.2", "press right", "wait 0.2");
		Assert.Equal(6, Play.Count(printed, "achievement ACH_Mercuryish set"));
	}

	[Fact]
	public void SkinSpecialsAndPlayerEffectsFollowThePlanet()
	{
		using var play = Play.Menu();
		// Six steps right reach planet 7, whose special object and skin show in the menu, while
		// its effect object appears only once a round runs.
		for (int i = 0; i < 6; i++) play.Run("press right", "wait 0.2");
		Assert.Equal(7, SaveManager.currentPlanet);
		Assert.NotNull(Play.Find("PlanetSpecial07"));
		Assert.Equal("planetSkin07", Play.Find("Planet").GetComponent<MeshRenderer>().sharedMaterial.name);
		SaveManager.gamesPlayed = 1;
		play.Run("press e", "press return", "wait 0.3", "press return", "wait 1.5");
		Assert.True(Gameplay.gameOn);
		Assert.NotNull(Play.Find("PlanetEffect07"));
		Assert.Null(Play.Find("PlanetEffect08"));
	}
}
