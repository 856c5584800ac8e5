/*
 * Drives the controls menu with scripted input in one play session, then opens a second session on
 * the same save directory. The second session checks that the rebound button was kept, and that
 * resetting to defaults writes the default back to the saved preferences.
 */
using UnityEngine;
using Xunit;

/// <summary>The controls menu.</summary>
public class ControlsTests
{
	[Fact]
	public void CustomizeTakesTheNextKeyAndSavesItDefaultsRestoresIt()
	{
		string save;
		using (var play = Play.Menu())
		{
			save = play.SaveDir;
			play.Run("click Options", "wait 1", "click CustomControls", "wait 1", "wait 3.1");
			Assert.NotNull(Play.Find("ControlsMenu"));
			play.Run("press up", "wait 0.2", "press up", "wait 0.2", "press return", "wait 0.1");
			Assert.True(CustomControls.customizing);
			// A stick push on the vertical axis while customizing must not become the binding.
			// Only the next button press ends customizing and is stored as customButton01.
			play.Run("axis 0.3 1 Joystick Vertical", "wait 0.2");
			Assert.Equal(1f, GUIManager.controlsMenuSelected);
			play.Run("press joystick button 3");
			Assert.False(CustomControls.customizing);
			Assert.Equal(KeyCode.JoystickButton3, SaveManager.customButton01);
			Assert.Equal(1, SaveManager.customControls);
		}
		using (var again = new Play(save))
		{
			Assert.Equal(KeyCode.JoystickButton3, SaveManager.customButton01);
			again.Run("wait 4", "click Options", "wait 1", "click CustomControls", "wait 1", "click SetToDefault", "wait 0.1");
			Assert.Equal(KeyCode.Joystick8Button19, SaveManager.customButton01);
			Assert.Equal(0, SaveManager.customControls);
			Assert.Equal("Joystick8Button19", PlayerPrefs.GetString("customButton01"));
			again.Run("click BackToOptions2", "wait 1");
			Assert.NotNull(Play.Find("OptionsMenu"));
			Assert.Null(Play.Find("ControlsMenu"));
		}
	}
}
