/*
 * Checks main menu navigation. Keys, a joystick axis and the dpad change
 * GUIManager.mainMenuSelected, where 2 lights Options and 3 lights Exit, and the first child of
 * each item is its highlight. Clicks and touches are simulated by placing Input.mousePosition or
 * Input.touches at a button's screen point and stepping 1/60 s frames by hand.
 */
using UnityEngine;
using Xunit;

/// <summary>The main menu by keys, stick, mouse and touch.</summary>
public class MainMenuTests
{
	static bool Lit(string item) { return Play.Find(item).transform.GetChild(0).gameObject.activeSelf; }

	[Fact]
	public void UpDownStickAndDpadMovePlayOptionsExitWithTheHighlight()
	{
		using var play = Play.Menu();
		play.Run("press down", "wait 0.2");
		Assert.Equal(2f, GUIManager.mainMenuSelected);
		Assert.True(Lit("Options"));
		Assert.False(Lit("MainPlayButton"));
		// A joystick vertical value of 1 moves the selection from 2 to 3, and the dpad value of -1
		// then wraps it from 3 to 1. Up from 1 wraps to 3 below.
		play.Run("axis 0.1 1 Joystick Vertical", "wait 0.2");
		Assert.Equal(3f, GUIManager.mainMenuSelected);
		play.Run("axis 0.1 -1 VerticalDpad", "wait 0.2");
		Assert.Equal(1f, GUIManager.mainMenuSelected);
		play.Run("press up", "wait 0.2");
		Assert.Equal(3f, GUIManager.mainMenuSelected);
		Assert.True(Lit("Exit"));
		play.Run("press up", "wait 0.2", "press A Button", "wait 1");
		Assert.NotNull(Play.Find("OptionsMenu"));
		Assert.Null(Play.Find("MainMenu"));
	}

	[Fact]
	public void MovesComeAtMostEveryFifthOfASecond()
	{
		using var play = Play.Menu();
		// Two presses with no wait between them count as one move: the selection ends at 2, not 3.
		play.Run("press down", "press down");
		Assert.Equal(2f, GUIManager.mainMenuSelected);
	}

	[Fact]
	public void AClickPressesTheButtonUnderTheMouseThenReleasesAndHandlesIt()
	{
		using var play = Play.Menu();
		var exit = Play.Find("Exit").transform;
		Input.mousePosition = Camera.main.WorldToScreenPoint(exit.position);
		Engine.SetKey("mouse 0", true);
		Engine.Step(1f / 60f);
		// While the mouse button is held, the button is scaled to 1.01 and selected. Release
		// returns it to scale 1 and acts on it, bringing up Thanks.
		Assert.Equal(1.01f, exit.localScale.x, 4);
		Assert.Equal(3f, GUIManager.mainMenuSelected);
		Engine.SetKey("mouse 0", false);
		Engine.Step(1f / 60f);
		Assert.Equal(1f, exit.localScale.x, 4);
		Assert.NotNull(Play.Find("Thanks"));
	}

	[Fact]
	public void ASecondFingerPressesTheButtonUnderItself()
	{
		using var play = Play.Menu();
		// useTouch makes InputManager read Input.touches. The first finger rests on Options, so
		// only the second finger's press and release over Exit may act, and OptionsMenu must stay
		// closed.
		Play.Find("Managers").GetComponent<InputManager>().useTouch = true;
		Vector2 options = Camera.main.WorldToScreenPoint(Play.Find("Options").transform.position);
		Vector2 exit = Camera.main.WorldToScreenPoint(Play.Find("Exit").transform.position);
		Input.touches = new[] { new Touch { position = options, phase = TouchPhase.Began } };
		Engine.Step(1f / 60f);
		Input.touches = new[] { new Touch { position = options, phase = TouchPhase.Stationary }, new Touch { position = exit, phase = TouchPhase.Began } };
		Engine.Step(1f / 60f);
		Input.touches = new[] { new Touch { position = options, phase = TouchPhase.Stationary }, new Touch { position = exit, phase = TouchPhase.Ended } };
		Engine.Step(1f / 60f);
		Input.touches = new Touch[0];
		play.Run("wait 1");
		Assert.NotNull(Play.Find("Thanks"));
		Assert.Null(Play.Find("OptionsMenu"));
	}
}
