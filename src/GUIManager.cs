/*
 * Runs the game's front-end menus: the main, options, video, controls, instruction, thanks and
 * in-game GUI screens are shown, hidden and slid between fixed vertical positions, and mouse
 * clicks, keys and gamepad input are turned into the same actions. Clicks arrive in ButtonPressed
 * as a button name. Keyboard and pad navigation runs in Update, where each visible menu highlights
 * its selected item and reacts to arrows, sticks and confirm buttons. Screen changes are requested
 * through public static one-shot flags such as mainToOptions, which Update consumes by animating a
 * slide and clearing the flag on arrival. The disableTouch flag pauses Update's menu input while a
 * slide runs, and settings changed here live in SaveManager's static fields until
 * SaveManager.SaveData writes them.
 */
using UnityEngine;
using System.Security.Cryptography;

using Steamworks;

/// <summary>
/// Unity calls Start once before the first Update, so the saved settings are loaded and the first
/// menu is set up before any menu input is read.
/// </summary>
public class GUIManager : MonoBehaviour
{
	/// <summary>
	/// Setting this false makes the next Update start the main-menu slide-in (otherToMain) and set
	/// it back to true, so each false value triggers exactly one slide.
	/// </summary>
	public static bool splashNVS = true;
	
	// Used for disabling menu touch when switching menus or fading in/out
	public static bool ableToMove = true;
	
	#region Menu Selection
		// Keyboard/Joystick controls menus
		
		// Mouse visibility controls
		public static bool mouseVisible = true;
		// Main Menu selection
		public static float mainMenuSelected = 1f;
		
		// Options Menu selection
		public static float optionsMenuSelected = 6f;
		
		// Video Menu Selection
		public static float videoMenuSelected = 5f;
		
		// Gameplay GUI MEnu selection
		public static float gameplayMenuSelected = 3f;

		/// <summary>
		/// Like the other selection fields, this holds a whole number in a float and is compared
		/// with ==; on the thanks screen 1 to 4 are the twitter, other-projects, website and quit
		/// items, and 4 is where the highlight starts.
		/// </summary>
		public static float thanksMenuSelected = 4f;
		
		// Custom Controls Menu Select
		public static float controlsMenuSelected = 3f;
	#endregion
	
	#region Menu Objects
		// The menu GameObjects
		public GameObject mainMenu;
		/// <summary>
		/// Slides move panels by local y: a shown panel sits at 0, options waits at 10 while main
		/// is shown, and options is pushed to -10 while video or controls are shown.
		/// </summary>
		public GameObject optionsMenu;
		/// <summary>
		/// Shown by StartGame; its keyboard and pad handling in Update runs only while
		/// Gameplay.gameOn is false, i.e. between rounds.
		/// </summary>
		public GameObject gameGUI;
		public GameObject scoreVisible;
		/// <summary>
		/// Set active in Start so the splash covers the menus from the first frame.
		/// </summary>
		public GameObject splash;
		/// <summary>
		/// The instruction screen shown instead of a round when no games have been played yet.
		/// </summary>
		public GameObject instruct;
		/// <summary>
		/// Hidden in Start on the very first launch and turned back on when the backFromTheGame
		/// block in Update completes.
		/// </summary>
		public GameObject selectArrows;
		/// <summary>
		/// The exit screen opened by the Exit button or main-menu item; the exit countdown hides it
		/// again every frame.
		/// </summary>
		public GameObject thanks;
		
		// The Video menu
		public GameObject videoMenu;
		
		// The Controls Menu
		public GameObject controlsMenu;
	
		// Video Options text visibility
		public static bool optionsToVideo = false;
		/// <summary>
		/// Each of these slide flags is set by a button, a key or the Escape/B handler and cleared
		/// by Update when its slide ends; while one is set Update keeps disableTouch true.
		/// </summary>
		public static bool videoToOptions = false;
		
		// Controls Options Text visibility
		public static bool optionsToControls = false;
		public static bool controlsToOptions = false;
		
		// Vibrate Button
		public SpriteRenderer vibrateButton;
		/// <summary>
		/// Indexed by SaveManager.language, so both sprite arrays need an entry for every index
		/// from 0 to 25 that LanguageLeft and LanguageRight can produce.
		/// </summary>
		public Sprite[] vibrateButtonOnTextures;
		public Sprite[] vibrateButtonOffTextures;
	
		// Menu switching control bool
		public static bool optionsToMain = false;
		public static bool mainToOptions = false;
		
		/// <summary>
		/// Unlike the slide flags, this one is consumed within a single Update: it spawns the
		/// transition effects, hides the main menu and clears itself.
		/// </summary>
		public static bool mainToGameplay = false;
	
		// Switch to gameplay from the main menu
		public static bool gameplayToMain = false;
	
		// Switch to main from other menus
		public static bool otherToMain = false;
	
		// GameObject Particle Spawn on transition
		public GameObject MainToGameplaySpinner;
		/// <summary>
		/// Both transition prefabs are spawned at the world origin with no rotation.
		/// </summary>
		public GameObject MainToGameplayParticle;
		
		// Entering gameplay bool
		public static bool enteringGameplay = false;
		
		// Back to the main menu from the game it self
		public static bool backFromTheGame = false;
		/// <summary>
		/// While true, the menu input blocks and Escape/B handling in Update and the Exit button
		/// ignore input; Update releases it after two accumulated seconds and every slide clears it
		/// when it arrives.
		/// </summary>
		public static bool disableTouch = false;
		
		/// <summary>
		/// Advances only while disableTouch is true and is reset only on reaching two seconds, so
		/// time built up in an earlier spell of disabled touch carries into the next one.
		/// </summary>
		private float disableTouchTimer = 0f;
		/// <summary>
		/// One timer shared by every menu; the active menu adds the frame time and each accepted
		/// move resets it, so held input repeats at most every 0.2 s, while the first move after a
		/// pause goes through at once because the timer keeps climbing.
		/// </summary>
		private float joystickTimer = 0f;
		/// <summary>
		/// Seconds since the mouse last moved; at 3 the cursor is hidden.
		/// </summary>
		private float mouseMove = 0f;
		/// <summary>
		/// Counts up while backFromTheGame is set; at 0.25 s the main menu is restored and the
		/// timer goes back to 0.
		/// </summary>
		public static float backToMainTimer = 0f;
		
		// Cursor lights up while moving through menu
		public static bool resetFlash = false;
		
		// Main Menu items
		public GameObject mainMenuPlay;
		public GameObject mainMenuOptions;
		public GameObject mainMenuQuit;
		
		// Options Menu items
		public GameObject optionsMenuLanguage;
		public GameObject optionsMenuSFX;
		public GameObject optionsMenuMusic;
		public GameObject optionsMenuVibrate;
		public GameObject optionsMenuVideo;
		public GameObject optionsMenuControls;
		public GameObject optionsMenuBack;
		
		// Video Menu items
		public GameObject videoMenuArrowR;
		public GameObject videoMenuArrowL;
		public GameObject videoMenuApply;
		public GameObject videoMenuWindowed;
		public GameObject videoMenuVsync;
		public GameObject videoMenuBack;
		
		// Gameplay Menu items
		public GameObject gameplayMenuTweet;
		public GameObject gameplayMenuLeaders;
		public GameObject gameplayMenuPlay;
		public GameObject gameplayMenuBack;

		// Thanks Menu Items
		public GameObject thanksMenuTwitter;
		public GameObject thanksMenuOtherProjects;
		public GameObject thanksMenuWebsite;
		public GameObject thanksMenuQuit;
	
		// Custom Controls Menu Stuff
		public GameObject controlsMenuCustomize;
		public GameObject controlsMenuDefaults;
		public GameObject controlsMenuBack;
		
		// Instruct Menu Go Button
		public GameObject instructMenuGoButton;
	
		// Instruct Menu Selection
		public static float instructMenuSelected = 1f;
		
		// Music Player
		public AudioSource GameMusicPlayer;
		
		// Exit Bool
		public GameObject exitParticle;
		/// <summary>
		/// Once set, Update hides the thanks screen each frame and counts exitTimer down, quitting
		/// the application when it runs out.
		/// </summary>
		private bool exitBool;
		/// <summary>
		/// Seconds between the exit request and Application.Quit; it is never reset, so the
		/// countdown only runs once.
		/// </summary>
		private float exitTimer = 2f;
		
		// Menu Play Once
		public static bool playOnce;
		
		// Menu sliding speed
		private float menuSpeed = 0.4f;
	#endregion

	// Use this for initialization
	void Start ()
	{
		// Make sure the Splash Screen is compleltely visible
		splash.SetActive(true);
		
		// Limit the frame rate so that vsync doesn't interfere
		Application.targetFrameRate = 60;
		
		// Load the user's settings
		SaveManager.LoadData ();
		
		// Add one to the amount of times the game has been opened
		SaveManager.timesOpened++;
		
		// Save the data right away once the game has been opened so that it is added to the singe data, hack
		SaveManager.SaveData ();
		
		// Set the menu 'selection' refresh to TRUE
		SelectMenu.refreshSpecial = true;
		
		// Music starts only when the saved flag is exactly 1; pitch 0.5 plays the clip at half
		// speed, which also drops it an octave.
		if(SaveManager.musicEnabled == 1){
			GameMusicPlayer.gameObject.GetComponent<AudioSource>().pitch = 0.5f;
			GameMusicPlayer.Play ();
		}
		
		// Vertical sync is only switched on here; a saved 0 leaves QualitySettings as they already
		// are.
		if(SaveManager.verticalSync == 1){
			QualitySettings.vSyncCount = 1;
		}
		
		// Disable touch right away
		disableTouch = true;
		
		// On start, always reset the volume of all audio sources
		AudioManager.setVol = true;
		
		// Both branches show the main menu and hide the game GUI; on the very first launch
		// (timesOpened has just become 1) the select arrows are hidden as well.
		if(SaveManager.timesOpened == 1){
			mainmenuON ();
			gameGUIOFF ();
			selectArrows.gameObject.SetActive(false);
		}
		else{
			mainmenuON ();
			gameGUIOFF ();
		}

		// Signs the local user in to Unity's Social API; the callback ignores the result, so
		// nothing in this class depends on whether sign-in succeeded.
		Social.localUser.Authenticate ((bool success) => {
		});
	}
	
	// Menu button press control
	public void ButtonPressed (string name)
	{
		// Names not matched by any case do nothing. Of these cases only Exit checks disableTouch,
		// so clicks can start actions while Update is still ignoring keys and pad input.
		switch (name) {
			// Play button goes here
			case "GoButton":
				// Go is ignored while Gameplay.timedButtons1 is set or a round is already running.
				if (!Gameplay.timedButtons1 && !Gameplay.gameOn){
					// Instruct things
					if(Instruct.instructActive){
						// If the instruction screen is up, the object tagged PlayerMain is
						// destroyed, the Instruct flags are reset, the screen is hidden and the
						// game GUI is shown before the round starts.
						GameObject player = GameObject.FindGameObjectWithTag("PlayerMain");
						Destroy(player);
						Gameplay.firstRunGP = false;
						Instruct.playerSpawn = true;
						Instruct.resetTouch = true;
						Instruct.instructActive = false;
						instruct.SetActive(false);
						StartGame ();
					}
					// Set whether or not the instruction screen was up, so Go always asks Gameplay
					// to start a round once the guard above passes.
					Gameplay.goButtonActivated = true;
				}
			break;
			
			// Options button goes here
			case "Options":
				// ToggleRefresh runs first so the vibrate button shows the right sprite for the
				// current language and setting before options slides in; optionsToMain is cleared
				// so the opposite slide cannot run in the same frame.
				ToggleRefresh ();
				optionsToMain = false;
				mainToOptions = true;
				AudioManager.Instance.PlayMenuClick ();
			break;
			
			// OK Button goes here
			case "Back":
				// This case only plays the click sound.
				AudioManager.Instance.PlayMenuClick ();
			break;
			
			// Back button on Options Menu
			case "BackOptions":
			// Clicked sound effect
			AudioManager.Instance.PlayMenuClick();
				ToggleRefresh ();
				// mainToOptions is cleared for the same reason as in the Options case; the
				// settings are saved when this slide finishes in Update.
				optionsToMain = true;
				mainToOptions = false;
			break;
			
			// Back to Main Menu from Gameplay GUI
		case "BackFromGame":
			
			// Back works only after a Play has started (playOnce) and with the back item (4)
			// highlighted; the highlight is reset to Play (3) so the GUI reopens on Play, and
			// Update saves the data when it handles gameplayToMain.
			if(playOnce){
				if(gameplayMenuSelected == 4f){
				
					gameplayMenuSelected = 3f;
					Gameplay.backToMainCheck = true;
					gameplayToMain = true;
					AudioManager.Instance.PlayMenuClick ();

				}
			}
		break;
			
			// Menu Play button goes here
			case "MainPlayButton":
				// With ableToPlay true and playOnce false the click is accepted and playOnce locks
				// out repeats. A further press while playOnce is set does nothing. With ableToPlay
				// false, SelectMenu.buyIt is raised instead.
				if(SelectMenu.ableToPlay && !playOnce){
					// Clicked sound effect
					AudioManager.Instance.PlayMenuClick();
					playOnce = true;
					// Players with at least one game played go straight to the game GUI and the
					// main-to-gameplay transition.
					if(SaveManager.gamesPlayed > 0){
						StartGame ();
						mainToGameplay = true;
						Gameplay.firstRunGP = true;
						Gameplay.goButtonActivated = true;
					}
					else{
						// With zero games played, MenuSpawner.ringsOn is cleared, the main menu
						// hidden and the instruction screen shown; the round then starts from
						// GoButton or from the instruction block in Update.
						MenuSpawner.ringsOn = false;
						mainmenuOFF();
						instruct.SetActive(true);
						Instruct.instructActive = true;
					}
				}
				else if(!SelectMenu.ableToPlay){
					SelectMenu.buyIt = true;
				}
			break;
			
			// Audio Down here
			case "SFX_ArrowLeft":
			
				// The arrows step SFX volume by one tenth through AudioDown and AudioUp, which
				// stop at 0 and 1.
				AudioManager.Instance.PlayMenuClick ();
				AudioDown();
				
				break;
			
			// Audio Up here
			case "SFX_ArrowRight":
			
				AudioManager.Instance.PlayMenuClick ();
				AudioUp();
				break;
			
			// Music Down goes here
			case "Music_ArrowLeft":
				// Music volume uses the same tenth steps and limits as SFX, through MusicDown and
				// MusicUp.
				AudioManager.Instance.PlayMenuClick ();
				MusicDown();
				
				break;
			
			// Music Up goes here
			case "Music_ArrowRight":
				AudioManager.Instance.PlayMenuClick ();
				MusicUp();
				
				break;
			
			// Vibrate Toggle Goes Here
			case "VibrateToggle":
				// Clicked sound effect
				AudioManager.Instance.PlayMenuClick();
				VibrateToggle();
			break;
			
			// Leaderboards button goes here
			case "LeaderBoards":
				// Opens the Steam overlay on its leaderboards page; Achievements below does the
				// same for the achievements page.
				LeaderBoards();
			break;
			
			// Achievements button goes here
			case "Achievements":
				Achievements();
			break;
			
			// Exit button goes here
			case "Exit":
				// Only while the main menu is visible and touch is enabled: the main menu is
				// hidden and the thanks screen shown.
				if(mainMenu.gameObject.activeSelf && !disableTouch){
					// Clicked sound effect
					AudioManager.Instance.PlayMenuClick();
					mainmenuOFF();
					thanks.gameObject.SetActive(true);
				}
			break;

			// Twitter
			case "Thx_Twitter":
				// Application.OpenURL hands the address to the system's default handler; the game
				// keeps running behind it.
				Application.OpenURL("http://twitter.com/examplestudio");
			break;

			// Website
			case "Thx_OtherProjects":
				Application.OpenURL("http://store.steampowered.com/app/433950/");
			break;

			// Website
			case "Thx_Website":
				Application.OpenURL("http://www.studio.example");
			break;
			
			// Score Tweet
			case "TweetScore":
				TweetScore ();
			break;
			
			// Developer Website
			case "Website1":
				Application.OpenURL("http://www.developer.example");
			break;
			
			// Music credit
			case "MusicBy":
				Application.OpenURL("http://sampleswap.org/artist/examplemusician");
			break;

			// Close Thanks
			case "CloseThanks":
				AudioManager.Instance.PlayMenuClick ();

				// Data is saved first, then the exit effect is spawned at the origin and exitBool
				// starts the countdown in Update that ends in Application.Quit.
				SaveManager.SaveData ();
				Instantiate(exitParticle, new Vector3(0f,0f,0f), Quaternion.identity);
				exitBool = true;
			break;

			// Language Left
			case "Language_ArrowLeft":
				// The language arrows change SaveManager.language in place, wrapping from 0 to 25;
				// the choice is written to disk at the next SaveData call, such as when options
				// slides back to main.
				LanguageLeft ();
			break;

			// Language Right
			case "Language_ArrowRight":
				LanguageRight();
			break;

			// Main Menu Left
			case "Menu_ArrowLeft":
				// These only forward the press to SelectMenu, which does the actual choosing.
				SelectMenu.pressLeft = true;
			break;

			// Main Menu Right
			case "Menu_ArrowRight":
				SelectMenu.pressRight = true;
			break;

			// Resume Round
			case "Pause-ResumeRound":
				// The pause buttons only raise Gameplay flags; the resume or end logic runs there.
				Gameplay.unPauseResume = true;
				break;

			// End Round
			case "Pause-EndRound":
				Gameplay.unPauseEnd = true;
				break;
		
			// Options Menu Video
			case "VideoMenu":
				AudioManager.Instance.PlayMenuClick();
				// Starts the options-to-video slide in Update.
				optionsToVideo = true;
			break;
		
			// Apply Button
			case "ApplyButton":
				AudioManager.Instance.PlayMenuClick();
				// ResolutionMenu picks up these flags itself; this class only raises them.
				ResolutionMenu.ApplyButton = true;
			break;
		
			// Back To Options
			case "BackToOptions":
				AudioManager.Instance.PlayMenuClick();
				videoToOptions = true;
			break;
		
			// Vertical Sync
			case "Vsync":
				AudioManager.Instance.PlayMenuClick();
				ResolutionMenu.verticalSyncToggle = true;
			break;
		
			// Left Res Arrow
			case "ResArrowL":
				AudioManager.Instance.PlayMenuClick();
				ResolutionMenu.ResArrowLeftButton = true;
			break;
		
			// Right Res Arrow
			case "ResArrowR":
				AudioManager.Instance.PlayMenuClick();
				ResolutionMenu.ResArrowRightButton = true;
			break;
		
			// Square Resolution
			case "Windowed":
				AudioManager.Instance.PlayMenuClick();
				// Unlike its neighbors, the windowed setting is toggled by a direct call rather
				// than a flag.
				ResolutionMenu.WindowedToggle ();
			break;
		
			// Custom Controls
			case "CustomControls":
				AudioManager.Instance.PlayMenuClick();
				optionsToControls = true;
			break;
		
			// Set Controls
			case "SetControls":
				// Customize, defaults and back are all ignored while CustomControls.customizing is
				// true, so a customization in progress is not interrupted from here.
				if(!CustomControls.customizing){
					// Customize bool is true, the script takes care of the rest
					CustomControls.customize = true;
				}
			break;
		
			// Set To Default
			case "SetToDefault":
				if(!CustomControls.customizing){
					// Default bool is true, the script takes care of the rest
					CustomControls.defaults = true;
				}
			break;
		
			// Back To Options
			case "BackToOptions2":
				if(!CustomControls.customizing){
					AudioManager.Instance.PlayMenuClick();
					controlsToOptions = true;
				}
			break;
		}
	}
	
	/// <summary>
	/// Only shows the game GUI; callers start the round separately by setting
	/// Gameplay.goButtonActivated.
	/// </summary>
	void StartGame ()
	{
		gameGUION();
	}
    private void TweetScore()
    {
        string scoreTwitter = SaveManager.bestScore.ToString();

        if(SaveManager.language == 0)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL("My best score is " + scoreTwitter + " in orbt xl; the addictive arcade game by @examplestudio on #Steam http://store.steampowered.com/app/615610"));
        }
        else if(SaveManager.language == 1)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " Est mon meilleur score dans orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // fr
        }
        else if(SaveManager.language == 2)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " è il mio punteggio più alto in orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // it
        }
        else if(SaveManager.language == 3)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " Ist meine hohe Punktzahl in orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // de
        }
        else if(SaveManager.language == 4)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " Es mi puntaje alto en orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // es
        }
        else if(SaveManager.language == 5)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " هو بلدي درجة عالية في orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // ara
        }
        else if(SaveManager.language == 6)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " е моята висока оценка в orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // bul
        }
        else if(SaveManager.language == 7)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " je moje nejvyšší skóre v orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // cs
        }
        else if(SaveManager.language == 8)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " er min high score i orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // da
        }
        else if(SaveManager.language == 9)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " is mijn hoge score in orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // nld
        }
        else if(SaveManager.language == 10)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " on minun ennätys orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // fin
        }
        else if(SaveManager.language == 11)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " είναι υψηλή βαθμολογία μου στο orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // elc
        }
        else if(SaveManager.language == 12)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " az én magas pontszámot orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // hun
        }
        else if(SaveManager.language == 13)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " 私の最高得点は orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // jpn
        }
        else if(SaveManager.language == 14)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " 내 최고 점수는 orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // kor
        }
        else if(SaveManager.language == 15)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " er min rekord i orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // no
        }
        else if(SaveManager.language == 16)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " To mój wysoki wynik orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // pol
        }
        else if(SaveManager.language == 17)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " É a minha alta pontuação em orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // ptb
        }
        else if(SaveManager.language == 18)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " este scorul meu de mare în orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // ro
        }
        else if(SaveManager.language == 19)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " Мой высокий балл в orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // rus
        }
        else if(SaveManager.language == 20)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " 是我的高分 orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // zho-simp
        }
        else if(SaveManager.language == 21)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " är min rekord i orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // swe
        }
        else if(SaveManager.language == 22)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " คะแนนสูงของฉันค่ะ orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // tha
        }
        else if(SaveManager.language == 23)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " 是我的高分 orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // zho-tra
        }
        else if(SaveManager.language == 24)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " Benim en yüksek skorum orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // tur
        }
        else if(SaveManager.language == 25)
        {
        	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(scoreTwitter +  " мій високий бал в orbt xl by @examplestudio #Steam http://store.steampowered.com/app/615610")); // ukr
        }
		
    }
	
	/// <summary>
	/// A vibrate value of exactly 1 shows the "on" sprite and any other value the "off" sprite,
	/// both taken from the array slot for the current language.
	/// </summary>
	void ToggleRefresh (){
		if(SaveManager.vibrate == 1){
			vibrateButton.sprite = vibrateButtonOnTextures[SaveManager.language];
		}
		else{
			vibrateButton.sprite = vibrateButtonOffTextures[SaveManager.language];
		}
	}
	
	/// <summary>
	/// Steps SaveManager.audioVolume down by one tenth by matching its exact current value; for
	/// example 0.3 becomes 0.2, 0 stays 0, and a value matching none of the eleven steps is left
	/// unchanged. Either way AudioManager.setVol and the SFX image refresh are raised so the
	/// sources and the volume display update.
	/// </summary>
	public void AudioDown ()
	{
		if(SaveManager.audioVolume == 0f){
			// Do nothing
		}
		else if(SaveManager.audioVolume == 0.1f){
			SaveManager.audioVolume = 0f;
		}
		else if(SaveManager.audioVolume == 0.2f){
			SaveManager.audioVolume = 0.1f; 
		}
		else if(SaveManager.audioVolume == 0.3f){
			SaveManager.audioVolume = 0.2f;
		}
		else if(SaveManager.audioVolume == 0.4f){
			SaveManager.audioVolume = 0.3f;
		}
		else if(SaveManager.audioVolume == 0.5f){
			SaveManager.audioVolume = 0.4f;
		}
		else if(SaveManager.audioVolume == 0.6f){
			SaveManager.audioVolume = 0.5f;
		}
		else if(SaveManager.audioVolume == 0.7f){
			SaveManager.audioVolume = 0.6f;
		}
		else if(SaveManager.audioVolume == 0.8f){
			SaveManager.audioVolume = 0.7f;
		}
		else if(SaveManager.audioVolume == 0.9f){
			SaveManager.audioVolume = 0.8f;
		}
		else if(SaveManager.audioVolume == 1f){
			SaveManager.audioVolume = 0.9f;
		}
		
		// Update all the audioSources with their current volume
		AudioManager.setVol = true;
		SFXVolumeImages.sfxImageRefresh = true;
	}
	
	/// <summary>
	/// Mirror of AudioDown: 0.9 becomes 1, 1 stays at 1, and the same two refresh flags are raised
	/// afterwards.
	/// </summary>
	public void AudioUp ()
	{
		if(SaveManager.audioVolume == 0f){
			SaveManager.audioVolume = 0.1f;
		}
		else if(SaveManager.audioVolume == 0.1f){
			SaveManager.audioVolume = 0.2f;
		}
		else if(SaveManager.audioVolume == 0.2f){
			SaveManager.audioVolume = 0.3f;
		}
		else if(SaveManager.audioVolume == 0.3f){
			SaveManager.audioVolume = 0.4f;
		}
		else if(SaveManager.audioVolume == 0.4f){
			SaveManager.audioVolume = 0.5f;
		}
		else if(SaveManager.audioVolume == 0.5f){
			SaveManager.audioVolume = 0.6f;
		}
		else if(SaveManager.audioVolume == 0.6f){
			SaveManager.audioVolume = 0.7f;
		}
		else if(SaveManager.audioVolume == 0.7f){
			SaveManager.audioVolume = 0.8f;
		}
		else if(SaveManager.audioVolume == 0.8f){
			SaveManager.audioVolume = 0.9f;
		}
		else if(SaveManager.audioVolume == 0.9f){
			SaveManager.audioVolume = 1f;
		}
		else if(SaveManager.audioVolume == 1f){
			// Do nothing
		}
		
		// Update all the audioSources with their current volume
		AudioManager.setVol = true;
		SFXVolumeImages.sfxImageRefresh = true;
	}
	
	/// <summary>
	/// Same tenth-step scheme as AudioDown, applied to musicVolume and refreshing the music volume
	/// images instead.
	/// </summary>
	public void MusicDown ()
	{
		if(SaveManager.musicVolume == 0f){
			// Do nothing
		}
		else if(SaveManager.musicVolume == 0.1f){
			SaveManager.musicVolume = 0f;
		}
		else if(SaveManager.musicVolume == 0.2f){
			SaveManager.musicVolume = 0.1f; 
		}
		else if(SaveManager.musicVolume == 0.3f){
			SaveManager.musicVolume = 0.2f;
		}
		else if(SaveManager.musicVolume == 0.4f){
			SaveManager.musicVolume = 0.3f;
		}
		else if(SaveManager.musicVolume == 0.5f){
			SaveManager.musicVolume = 0.4f;
		}
		else if(SaveManager.musicVolume == 0.6f){
			SaveManager.musicVolume = 0.5f;
		}
		else if(SaveManager.musicVolume == 0.7f){
			SaveManager.musicVolume = 0.6f;
		}
		else if(SaveManager.musicVolume == 0.8f){
			SaveManager.musicVolume = 0.7f;
		}
		else if(SaveManager.musicVolume == 0.9f){
			SaveManager.musicVolume = 0.8f;
		}
		else if(SaveManager.musicVolume == 1f){
			SaveManager.musicVolume = 0.9f;
		}
		
		// Update all the audioSources with their current volume
		AudioManager.setVol = true;
		MusicVolumeImages.musicImageRefresh = true;
	}
	
	/// <summary>
	/// Same as AudioUp for musicVolume; for example 0 becomes 0.1 and 1 stays at 1.
	/// </summary>
	public void MusicUp ()
	{
		if(SaveManager.musicVolume == 0f){
			SaveManager.musicVolume = 0.1f;
		}
		else if(SaveManager.musicVolume == 0.1f){
			SaveManager.musicVolume = 0.2f;
		}
		else if(SaveManager.musicVolume == 0.2f){
			SaveManager.musicVolume = 0.3f;
		}
		else if(SaveManager.musicVolume == 0.3f){
			SaveManager.musicVolume = 0.4f;
		}
		else if(SaveManager.musicVolume == 0.4f){
			SaveManager.musicVolume = 0.5f;
		}
		else if(SaveManager.musicVolume == 0.5f){
			SaveManager.musicVolume = 0.6f;
		}
		else if(SaveManager.musicVolume == 0.6f){
			SaveManager.musicVolume = 0.7f;
		}
		else if(SaveManager.musicVolume == 0.7f){
			SaveManager.musicVolume = 0.8f;
		}
		else if(SaveManager.musicVolume == 0.8f){
			SaveManager.musicVolume = 0.9f;
		}
		else if(SaveManager.musicVolume == 0.9f){
			SaveManager.musicVolume = 1f;
		}
		else if(SaveManager.musicVolume == 1f){
			// Do nothing
		}
		
		// Update all the audioSources with their current volume
		AudioManager.setVol = true;
		MusicVolumeImages.musicImageRefresh = true;
	}
	
	/// <summary>
	/// Only 0 turns vibration on; 1 or any other value turns it off. The button sprite is refreshed
	/// in both cases.
	/// </summary>
	public void VibrateToggle ()
	{
		if(SaveManager.vibrate == 0){
			SaveManager.vibrate = 1;
			ToggleRefresh ();
		}
		else{
			SaveManager.vibrate = 0;
			ToggleRefresh ();
		}
	}
	
	// Call functions for language select
	public void LanguageLeft ()
	{
			// Wraps so that left from 0 gives 25; a negative stored value also lands on 25.
			if(SaveManager.language > 0){
				SaveManager.language--;
			}
			else{
				SaveManager.language = 25;
			}
			ToggleRefresh ();
	}
	public void LanguageRight ()
	{
			// Wraps so that right from 25 gives 0; any stored value above 25 also lands on 0.
			if(SaveManager.language < 25){
				SaveManager.language++;
			}
			else{
				SaveManager.language = 0;
			}
			ToggleRefresh ();
	}
	
	public void LeaderBoards ()
	{
		SteamFriends.ActivateGameOverlay ("Leaderboards");
	}
	
	public void Achievements ()
	{
		SteamFriends.ActivateGameOverlay ("Achievements");
	}
	
	/// <summary>
	/// Also refreshes the vibrate sprite, so it matches the current language and setting whenever
	/// the main menu comes back.
	/// </summary>
	public void mainmenuON ()
	{
	mainMenu.gameObject.SetActive (true);
	ToggleRefresh ();
	}
	
	public void mainmenuOFF ()
	{
	mainMenu.gameObject.SetActive (false);
	}

	public void optionsON ()
	{
	optionsMenu.gameObject.SetActive (true);
	}
	
	public void optionsOFF ()
	{
	optionsMenu.gameObject.SetActive (false);
	}
	
	public void videoMenuOn ()
	{
		videoMenu.gameObject.SetActive(true);
	}
	
	public void videoMenuOff ()
	{
		videoMenu.gameObject.SetActive(false);
	}
	
	public void controlsMenuOn ()
	{
		controlsMenu.gameObject.SetActive(true);
	}
	
	public void controlsMenuOff ()
	{
		controlsMenu.gameObject.SetActive(false);
	}
	
	
	public void gameGUION ()
	{
	gameGUI.gameObject.SetActive (true);
	}
	
	public void gameGUIOFF ()
	{
	gameGUI.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Runs in a fixed order: touch and cursor timers, per-menu input, Escape/B, return from game,
	/// slide speed, slides, one-frame transitions and exit. Because the slide blocks come after the
	/// input blocks, a flag set by a key this frame starts moving in the same frame.
	/// </summary>
	void Update ()
	{
		// Always disableTouch for the first 2 seconds of the game
		if(disableTouchTimer < 2f && disableTouch){
			// Counts up while touch is disabled; together with Start setting disableTouch, the
			// first two seconds after launch ignore menu input.
			disableTouch = true;
			disableTouchTimer += Time.deltaTime;
		}
		else if(disableTouch && disableTouchTimer >= 2f){
			// Once two seconds have built up, touch is released and the timer reset; any slide
			// still running sets disableTouch true again further down in the same Update.
			disableTouch = false;
			disableTouchTimer = 0f;
		}
		
		// Move to MAIN MENU from the splash signature
		if(!splashNVS){
			otherToMain = true;
			splashNVS = true;
		}
		
		// Check if it is time to turn off mousePointer
		if(Input.GetAxis("Mouse X") == 0f && Input.GetAxis("Mouse Y") == 0f){
			// Three seconds with no mouse movement hide the system cursor, and any movement shows
			// it again and restarts the count; mouseVisible mirrors the state.
			mouseMove += Time.deltaTime;
			if(mouseMove >= 3f){
				Cursor.visible = false;
				mouseVisible = false;
			}
		}
		else{
			Cursor.visible = true;
			mouseVisible = true;
			mouseMove = 0f;
		}
		
		#region Thanks MENU

		// Each item's first child is its highlight; exactly one is turned on for the current
		// selection and the rest are turned off.
		if(thanks.gameObject.activeSelf && !disableTouch)
		{
			if(thanksMenuSelected == 1f){
				thanksMenuTwitter.transform.GetChild (0).gameObject.SetActive(true);
				thanksMenuOtherProjects.transform.GetChild(0).gameObject.SetActive(false);
				thanksMenuWebsite.transform.GetChild(0).gameObject.SetActive(false);
				thanksMenuQuit.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(thanksMenuSelected == 2f){
				thanksMenuTwitter.transform.GetChild (0).gameObject.SetActive(false);
				thanksMenuOtherProjects.transform.GetChild(0).gameObject.SetActive(true);
				thanksMenuWebsite.transform.GetChild(0).gameObject.SetActive(false);
				thanksMenuQuit.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(thanksMenuSelected == 3f){
				thanksMenuTwitter.transform.GetChild (0).gameObject.SetActive(false);
				thanksMenuOtherProjects.transform.GetChild(0).gameObject.SetActive(false);
				thanksMenuWebsite.transform.GetChild(0).gameObject.SetActive(true);
				thanksMenuQuit.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(thanksMenuSelected == 4f){
				thanksMenuTwitter.transform.GetChild (0).gameObject.SetActive(false);
				thanksMenuOtherProjects.transform.GetChild(0).gameObject.SetActive(false);
				thanksMenuWebsite.transform.GetChild(0).gameObject.SetActive(false);
				thanksMenuQuit.transform.GetChild(0).gameObject.SetActive(true);
			}

			
			joystickTimer += Time.deltaTime;
			// Up is a stick value below -0.5, a held Up arrow or a D-pad value above 0.99; each is
			// gated by joystickTimer >= 0.2, and GetKey being true while held makes a held key
			// repeat every 0.2 s.
			if((Input.GetAxis("Joystick Vertical") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.UpArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") > 0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				// Up and down behave the same: any of the three top items jumps to quit (4) and
				// quit jumps to 2, so two presses from 1 go 1 → 4 → 2.
				if(thanksMenuSelected == 1f || thanksMenuSelected == 2f || thanksMenuSelected == 3f){
					thanksMenuSelected = 4f;
				}
				else if (thanksMenuSelected == 4f){
					thanksMenuSelected = 2f;
				}
				joystickTimer = 0f;
			}
			if((Input.GetAxis("Joystick Vertical") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.DownArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") < -0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if(thanksMenuSelected == 1f || thanksMenuSelected == 2f || thanksMenuSelected == 3f){
					thanksMenuSelected = 4f;
				}
				else if (thanksMenuSelected == 4f){
					thanksMenuSelected = 2f;
				}
				joystickTimer = 0f;
			}

			if((Input.GetAxis("Joystick Horizontal") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.LeftArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") < -0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				// Left cycles 1 → 3 → 2 → 1 and right runs the other way, 3 → 1 → 2 → 3; quit (4)
				// ignores left and right.
				if (thanksMenuSelected == 1f){
					thanksMenuSelected = 3f;
				}
				else if(thanksMenuSelected == 3f){
					thanksMenuSelected = 2f;
				}
				else if(thanksMenuSelected == 2f){
					thanksMenuSelected = 1f;
				}
			joystickTimer = 0f;
			}
			if((Input.GetAxis("Joystick Horizontal") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.RightArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") > 0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if (thanksMenuSelected == 3f){
					thanksMenuSelected = 1f;
				}
				else if (thanksMenuSelected == 1f){
					thanksMenuSelected = 2f;
				}
				else if (thanksMenuSelected == 2f){
					thanksMenuSelected = 3f;
				}
			joystickTimer = 0f;
			}
			
			// Confirm is the A button, the keypad Enter ("enter") or the main Return key
			// ("return"); items 1 to 3 open the same links as the click handlers, and 4 saves and
			// starts the exit countdown.
			if(Input.GetButtonDown("A Button") || Input.GetKeyDown ("enter") || Input.GetKeyDown ("return")){
				if(thanksMenuSelected == 1f){
					AudioManager.Instance.PlayMenuClick();
					Application.OpenURL("http://www.twitter.com/examplestudio");
				}
				if(thanksMenuSelected == 2f){
					AudioManager.Instance.PlayMenuClick();
					Application.OpenURL("http://store.steampowered.com/app/433950/");
				}
				if(thanksMenuSelected == 3f){
					AudioManager.Instance.PlayMenuClick();
					Application.OpenURL("http://www.studio.example");
				}
				if(thanksMenuSelected == 4f){
					SaveManager.SaveData ();
					AudioManager.Instance.PlayMenuClick();
					Instantiate(exitParticle, new Vector3(0f,0f,0f), Quaternion.identity);
					exitBool = true;
				}
			}
		}

		#endregion
		
		#region Main Menu
		
		// Main menu items are 1 Play, 2 Options and 3 Quit; the highlight starts on Play.
		if(mainMenu.gameObject.activeSelf && !disableTouch)
		{
			if(mainMenuSelected == 1f){
				mainMenuPlay.transform.GetChild (0).gameObject.SetActive(true);
				mainMenuOptions.transform.GetChild(0).gameObject.SetActive(false);
				mainMenuQuit.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(mainMenuSelected == 2f){
				mainMenuPlay.transform.GetChild (0).gameObject.SetActive(false);
				mainMenuOptions.transform.GetChild(0).gameObject.SetActive(true);
				mainMenuQuit.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(mainMenuSelected == 3f){
				mainMenuPlay.transform.GetChild (0).gameObject.SetActive(false);
				mainMenuOptions.transform.GetChild(0).gameObject.SetActive(false);
				mainMenuQuit.transform.GetChild(0).gameObject.SetActive(true);
			}
			joystickTimer += Time.deltaTime;
			if((Input.GetAxis("Joystick Vertical") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.UpArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") > 0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				// Up cycles 1 → 3 → 2 → 1 and down cycles 1 → 2 → 3 → 1.
				if(mainMenuSelected == 1f){
					mainMenuSelected = 3f;
				}
				else if (mainMenuSelected == 3f){
					mainMenuSelected = 2f;
				}
				else if(mainMenuSelected == 2f){
					mainMenuSelected = 1f;
				}
				joystickTimer = 0f;
			}
			if((Input.GetAxis("Joystick Vertical") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.DownArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") < -0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if(mainMenuSelected == 1f){
					mainMenuSelected = 2f;
				}
				else if (mainMenuSelected == 2f){
					mainMenuSelected = 3f;
				}
				else if(mainMenuSelected == 3f){
					mainMenuSelected = 1f;
				}
				joystickTimer = 0f;
			}
			
			// On Play, left and right are forwarded to SelectMenu; no click sound is played here.
			if(mainMenuSelected == 1f){
				if((Input.GetAxis("Joystick Horizontal") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.LeftArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") < -0.99f && joystickTimer >= 0.2f)){
					SelectMenu.pressLeft = true;
					joystickTimer = 0f;
				}
				if((Input.GetAxis("Joystick Horizontal") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.RightArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") > 0.99f && joystickTimer >= 0.2f)){
					SelectMenu.pressRight = true;
					joystickTimer = 0f;
				}
			}
			
			// Confirm repeats the MainPlayButton, Options and Exit cases of ButtonPressed for the
			// highlighted item.
			if(Input.GetButtonDown("A Button") || Input.GetKeyDown ("enter") || Input.GetKeyDown ("return")){
				// Play
				if(mainMenuSelected == 1f){
					if(SelectMenu.ableToPlay && !playOnce){
						// Clicked sound effect
						AudioManager.Instance.PlayMenuClick();
						playOnce = true;
						if(SaveManager.gamesPlayed > 0){
							StartGame ();
							mainToGameplay = true;
							Gameplay.firstRunGP = true;
							Gameplay.goButtonActivated = true;
						}
						else{
							MenuSpawner.ringsOn = false;
							mainmenuOFF();
							instruct.SetActive(true);
							Instruct.instructActive = true;
						}
					}
					else if(!SelectMenu.ableToPlay){
						SelectMenu.buyIt = true;
					}
				}
				
				// Options
				if(mainMenuSelected == 2f){
					ToggleRefresh ();
					optionsToMain = false;
					mainToOptions = true;
					AudioManager.Instance.PlayMenuClick ();
				}
				
				// Exit
				if(mainMenuSelected == 3f && mainMenu.gameObject.activeSelf && !disableTouch)
				{
					// Clicked sound effect
					AudioManager.Instance.PlayMenuClick();
					mainmenuOFF();
					thanks.gameObject.SetActive(true);
				}
			}
		}
		
		#endregion
		
		#region Instruct MENU
		
		// The instruction screen has only the Go item, so up and down only play the click and keep
		// the selection at 1.
		if(instruct.gameObject.activeSelf && !disableTouch)
		{
			if(instructMenuSelected == 1f){
				instructMenuGoButton.transform.GetChild (0).gameObject.SetActive(true);
			}
			joystickTimer += Time.deltaTime;
			if((Input.GetAxis("Joystick Vertical") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.UpArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") > 0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if(instructMenuSelected != 1f){
					instructMenuSelected = 1f;
				}
				joystickTimer = 0f;
			}
			if((Input.GetAxis("Joystick Vertical") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.DownArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") < -0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if(instructMenuSelected != 1f){
					instructMenuSelected = 1f;
				}
				joystickTimer = 0f;
			}
			
			
			if(Input.GetButtonDown("A Button") || Input.GetKeyDown ("enter") || Input.GetKeyDown ("return")){
				// Confirm does nothing until Instruct.instructReadyToPlay is set; unlike the
				// GoButton case, no player object is destroyed and the Instruct flags are not
				// reset on this path.
				if(Instruct.instructReadyToPlay){
					if(instructMenuSelected == 1f){
						// Instruct things
						instruct.gameObject.SetActive(false);
						AudioManager.Instance.PlayMenuClick();
						StartGame ();
						Gameplay.goButtonActivated = true;
					}
				}
			}
		}
		

		#endregion
		
		#region Options Menu
		
		// Options rows are 0 language, 1 SFX, 2 music, 3 vibrate, 4 video, 5 controls and 6 back;
		// the highlight starts on back.
		if(optionsMenu.gameObject.activeSelf && !disableTouch)
		{	
			if(optionsMenuSelected == 0f){
				optionsMenuLanguage.transform.GetChild (0).gameObject.SetActive(true);
				optionsMenuSFX.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuMusic.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVibrate.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVideo.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuControls.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(optionsMenuSelected == 1f){
				optionsMenuLanguage.transform.GetChild (0).gameObject.SetActive(false);
				optionsMenuSFX.transform.GetChild(0).gameObject.SetActive(true);
				optionsMenuMusic.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVibrate.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVideo.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuControls.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(optionsMenuSelected == 2f){
				optionsMenuLanguage.transform.GetChild (0).gameObject.SetActive(false);
				optionsMenuSFX.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuMusic.transform.GetChild(0).gameObject.SetActive(true);
				optionsMenuVibrate.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVideo.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuControls.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(optionsMenuSelected == 3f){
				optionsMenuLanguage.transform.GetChild (0).gameObject.SetActive(false);
				optionsMenuSFX.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuMusic.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVibrate.transform.GetChild(0).gameObject.SetActive(true);
				optionsMenuVideo.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuControls.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(optionsMenuSelected == 4f){
				optionsMenuLanguage.transform.GetChild (0).gameObject.SetActive(false);
				optionsMenuSFX.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuMusic.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVibrate.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVideo.transform.GetChild(0).gameObject.SetActive(true);
				optionsMenuControls.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(optionsMenuSelected == 5f){
				optionsMenuLanguage.transform.GetChild (0).gameObject.SetActive(false);
				optionsMenuSFX.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuMusic.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVibrate.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVideo.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuControls.transform.GetChild(0).gameObject.SetActive(true);
				optionsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(optionsMenuSelected == 6f){
				optionsMenuLanguage.transform.GetChild (0).gameObject.SetActive(false);
				optionsMenuSFX.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuMusic.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVibrate.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuVideo.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuControls.transform.GetChild(0).gameObject.SetActive(false);
				optionsMenuBack.transform.GetChild(0).gameObject.SetActive(true);
			}

			joystickTimer += Time.deltaTime;
			if((Input.GetAxis("Joystick Vertical") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.UpArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") > 0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				// Up walks from 6 down to 0 and wraps 0 → 6; down walks up and wraps 6 → 0.
				if(optionsMenuSelected == 6f){
					optionsMenuSelected = 5f;
				}
				else if (optionsMenuSelected == 5f){
					optionsMenuSelected = 4f;
				}
				else if(optionsMenuSelected == 4f){
					optionsMenuSelected = 3f;
				}
				else if (optionsMenuSelected == 3f){
					optionsMenuSelected = 2f;
				}
				else if(optionsMenuSelected == 2f){
					optionsMenuSelected = 1f;
				}
				else if (optionsMenuSelected == 1f){
					optionsMenuSelected = 0f;
				}
				else if (optionsMenuSelected == 0f){
					optionsMenuSelected = 6f;
				}
				joystickTimer = 0f;
			}
			if((Input.GetAxis("Joystick Vertical") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.DownArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") < -0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if(optionsMenuSelected == 0f){
					optionsMenuSelected = 1f;
				}
				else if (optionsMenuSelected == 1f){
					optionsMenuSelected = 2f;
				}
				else if(optionsMenuSelected == 2f){
					optionsMenuSelected = 3f;
				}
				else if (optionsMenuSelected == 3f){
					optionsMenuSelected = 4f;
				}
				else if(optionsMenuSelected == 4f){
					optionsMenuSelected = 5f;
				}
				else if (optionsMenuSelected == 5f){
					optionsMenuSelected = 6f;
				}
				else if (optionsMenuSelected == 6f){
					optionsMenuSelected = 0f;
				}
				joystickTimer = 0f;
			}
			
			// Confirm acts only on rows 3 to 6; rows 0 to 2 are changed with left and right
			// instead.
			if(Input.GetButtonDown("A Button") ||Input.GetKeyDown ("enter") || Input.GetKeyDown ("return")){
				if(optionsMenuSelected == 3f){
					AudioManager.Instance.PlayMenuClick();
					VibrateToggle ();
				}
				if(optionsMenuSelected == 4f){
					AudioManager.Instance.PlayMenuClick();
					optionsToVideo = true;
				}
				if(optionsMenuSelected == 5f){
					AudioManager.Instance.PlayMenuClick();
					optionsToControls = true;
				}
				if(optionsMenuSelected == 6f && optionsMenu.gameObject.activeSelf && !disableTouch){
					AudioManager.Instance.PlayMenuClick();
					optionsToMain = true;
				}
			}
						
			// Left and right change the value of the highlighted language, SFX or music row and
			// share the 0.2 s repeat gate.
			if(optionsMenuSelected == 0f){
				if((Input.GetAxis("Joystick Horizontal") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.LeftArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") < -0.99f && joystickTimer >= 0.2f)){
					AudioManager.Instance.PlayMenuClick();
					LanguageLeft();
					joystickTimer = 0f;
				}
				if((Input.GetAxis("Joystick Horizontal") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.RightArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") > 0.99f && joystickTimer >= 0.2f)){
					AudioManager.Instance.PlayMenuClick();
					LanguageRight();
					joystickTimer = 0f;
				}
			}
			
			if(optionsMenuSelected == 1f){
				if((Input.GetAxis("Joystick Horizontal") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.LeftArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") < -0.99f && joystickTimer >= 0.2f)){
						AudioManager.Instance.PlayMenuClick();
						AudioDown();
						joystickTimer = 0f;
				}
				if((Input.GetAxis("Joystick Horizontal") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.RightArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") > 0.99f && joystickTimer >= 0.2f)){
						AudioManager.Instance.PlayMenuClick();
						AudioUp();
						joystickTimer = 0f;
				}
			}
			
			if(optionsMenuSelected == 2f){
				if((Input.GetAxis("Joystick Horizontal") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.LeftArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") < -0.99f && joystickTimer >= 0.2f)){
						AudioManager.Instance.PlayMenuClick();
						MusicDown();
						joystickTimer = 0f;
				}
				if((Input.GetAxis("Joystick Horizontal") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.RightArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") > 0.99f && joystickTimer >= 0.2f)){
						AudioManager.Instance.PlayMenuClick();
						MusicUp();
						joystickTimer = 0f;
				}
			}
		}
		
		#endregion
		
		#region Video Menu
		
		// Video rows are 2 apply, 3 windowed, 4 vsync and 5 back; the highlight starts on back.
		if(videoMenu.gameObject.activeSelf && !disableTouch)
		{
			if(videoMenuSelected == 2f){
				videoMenuApply.transform.GetChild (0).gameObject.SetActive(true);
				videoMenuWindowed.transform.GetChild(0).gameObject.SetActive(false);
				videoMenuVsync.transform.GetChild(0).gameObject.SetActive(false);
				videoMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			// Rows 3 to 5 also raise ResolutionMenu.setBackRes on every frame they are
			// highlighted; the apply row does not.
			if(videoMenuSelected == 3f){
				videoMenuApply.transform.GetChild (0).gameObject.SetActive(false);
				videoMenuWindowed.transform.GetChild(0).gameObject.SetActive(true);
				videoMenuVsync.transform.GetChild(0).gameObject.SetActive(false);
				videoMenuBack.transform.GetChild(0).gameObject.SetActive(false);
				ResolutionMenu.setBackRes = true;
			}
			if(videoMenuSelected == 4f){
				videoMenuApply.transform.GetChild (0).gameObject.SetActive(false);
				videoMenuWindowed.transform.GetChild(0).gameObject.SetActive(false);
				videoMenuVsync.transform.GetChild(0).gameObject.SetActive(true);
				videoMenuBack.transform.GetChild(0).gameObject.SetActive(false);
				ResolutionMenu.setBackRes = true;
			}
			if(videoMenuSelected == 5f){
				videoMenuApply.transform.GetChild (0).gameObject.SetActive(false);
				videoMenuWindowed.transform.GetChild(0).gameObject.SetActive(false);
				videoMenuVsync.transform.GetChild(0).gameObject.SetActive(false);
				videoMenuBack.transform.GetChild(0).gameObject.SetActive(true);
				ResolutionMenu.setBackRes = true;
			}
			
			joystickTimer += Time.deltaTime;
			if((Input.GetAxis("Joystick Vertical") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.UpArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") > 0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				// Up cycles 2 → 5 → 4 → 3 → 2 and down cycles 2 → 3 → 4 → 5 → 2.
				if(videoMenuSelected == 2f){
					videoMenuSelected = 5f;
				}
				else if (videoMenuSelected == 5f){
					videoMenuSelected = 4f;
				}
				else if(videoMenuSelected == 4f){
					videoMenuSelected = 3f;
				}
				else if(videoMenuSelected == 3f){
					videoMenuSelected = 2f;
				}
				joystickTimer = 0f;
			}
			if((Input.GetAxis("Joystick Vertical") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.DownArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") < -0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if(videoMenuSelected == 2f){
					videoMenuSelected = 3f;
				}
				else if (videoMenuSelected == 3f){
					videoMenuSelected = 4f;
				}
				else if(videoMenuSelected == 4f){
					videoMenuSelected = 5f;
				}
				else if (videoMenuSelected == 5f){
					videoMenuSelected = 2f;
				}
				joystickTimer = 0f;
			}
			
			// Confirm runs the same action as clicking the highlighted row's button.
			if(Input.GetButtonDown("A Button") || Input.GetKeyDown ("enter") || Input.GetKeyDown ("return")){
				if(videoMenuSelected == 2f){
					AudioManager.Instance.PlayMenuClick();
					ResolutionMenu.ApplyButton = true;
				}
				if(videoMenuSelected == 3f){
					AudioManager.Instance.PlayMenuClick();
					ResolutionMenu.WindowedToggle ();
				}
				if(videoMenuSelected == 4f){
					AudioManager.Instance.PlayMenuClick();
					ResolutionMenu.verticalSyncToggle = true;
				}
				if(videoMenuSelected == 5f){
					AudioManager.Instance.PlayMenuClick();
					videoToOptions = true;
					videoMenuSelected = 5f;
				}
			}
		
			
			// On the apply row, left and right raise ResolutionMenu's arrow flags, like clicking
			// the arrow buttons.
			if(videoMenuSelected == 2f){
				if((Input.GetAxis("Joystick Horizontal") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.LeftArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") < -0.99f && joystickTimer >= 0.2f)){
						AudioManager.Instance.PlayMenuClick();
						ResolutionMenu.ResArrowLeftButton = true;
						joystickTimer = 0f;
				}
				if((Input.GetAxis("Joystick Horizontal") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.RightArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("HorizontalDpad") > 0.9f && joystickTimer >= 0.2f)){
						AudioManager.Instance.PlayMenuClick();
						ResolutionMenu.ResArrowRightButton = true;
						joystickTimer = 0f;
				}
			}
		}
		#endregion
		
		#region Controls Menu
		
		// Controls rows are 1 customize, 2 defaults and 3 back; the highlight starts on back.
		if(controlsMenu.gameObject.activeSelf && !disableTouch) {
			
			if(controlsMenuSelected == 1f){
				controlsMenuCustomize.transform.GetChild (0).gameObject.SetActive(true);
				controlsMenuDefaults.transform.GetChild(0).gameObject.SetActive(false);
				controlsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(controlsMenuSelected == 2f){
				controlsMenuCustomize.transform.GetChild (0).gameObject.SetActive(false);
				controlsMenuDefaults.transform.GetChild(0).gameObject.SetActive(true);
				controlsMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(controlsMenuSelected == 3f){
				controlsMenuCustomize.transform.GetChild (0).gameObject.SetActive(false);
				controlsMenuDefaults.transform.GetChild(0).gameObject.SetActive(false);
				controlsMenuBack.transform.GetChild(0).gameObject.SetActive(true);
			}
			
			// While customizing, navigation and confirm are skipped and joystickTimer stops
			// advancing, so the highlight cannot move.
			if(!CustomControls.customizing){
				joystickTimer += Time.deltaTime;
				if((Input.GetAxis("Joystick Vertical") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.UpArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") > 0.99f && joystickTimer >= 0.2f)){
					// Move Select Sound
					AudioManager.Instance.PlayMenuClick();
					resetFlash = true;
					// Up cycles 1 → 3 → 2 → 1 and down cycles 1 → 2 → 3 → 1.
					if(controlsMenuSelected == 1f){
						controlsMenuSelected = 3f;
					}
					else if (controlsMenuSelected == 2f){
						controlsMenuSelected = 1f;
					}
					else if (controlsMenuSelected == 3f){
						controlsMenuSelected = 2f;
					}
					joystickTimer = 0f;
				}
				if((Input.GetAxis("Joystick Vertical") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.DownArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") < -0.99f && joystickTimer >= 0.2f)){
					// Move Select Sound
					AudioManager.Instance.PlayMenuClick();
					resetFlash = true;
					if(controlsMenuSelected == 3f){
						controlsMenuSelected = 1f;
					}
					else if (controlsMenuSelected == 1f){
						controlsMenuSelected = 2f;
					}
					else if (controlsMenuSelected == 2f){
						controlsMenuSelected = 3f;
					}
					joystickTimer = 0f;
				}
				
				if(Input.GetButtonDown("A Button") || Input.GetKeyDown ("enter") || Input.GetKeyDown ("return")){
					if(controlsMenuSelected == 1f){
						AudioManager.Instance.PlayMenuClick();
						CustomControls.customize = true;
					}
					if(controlsMenuSelected == 2f){
						AudioManager.Instance.PlayMenuClick();
						CustomControls.defaults = true;
					}
					if(controlsMenuSelected == 3f){
						AudioManager.Instance.PlayMenuClick();
						controlsToOptions = true;
						controlsMenuSelected = 3f;
					}
				}
			}
		}
		
		#endregion
		
		#region CGUI MENU
		
		// Handled only between rounds; rows are 1 tweet, 2 leaderboards, 3 play and 4 back, and
		// the highlight starts on play.
		if(gameGUI.gameObject.activeSelf && !disableTouch && !Gameplay.gameOn)
		{	
			if(gameplayMenuSelected == 1f){
				gameplayMenuTweet.transform.GetChild (0).gameObject.SetActive(true);
				gameplayMenuLeaders.transform.GetChild(0).gameObject.SetActive(false);
				gameplayMenuPlay.transform.GetChild(0).gameObject.SetActive(false);
				gameplayMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(gameplayMenuSelected == 2f){
				gameplayMenuTweet.transform.GetChild (0).gameObject.SetActive(false);
				gameplayMenuLeaders.transform.GetChild(0).gameObject.SetActive(true);
				gameplayMenuPlay.transform.GetChild(0).gameObject.SetActive(false);
				gameplayMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(gameplayMenuSelected == 3f){
				gameplayMenuTweet.transform.GetChild (0).gameObject.SetActive(false);
				gameplayMenuLeaders.transform.GetChild(0).gameObject.SetActive(false);
				gameplayMenuPlay.transform.GetChild(0).gameObject.SetActive(true);
				gameplayMenuBack.transform.GetChild(0).gameObject.SetActive(false);
			}
			if(gameplayMenuSelected == 4f){
				gameplayMenuTweet.transform.GetChild (0).gameObject.SetActive(false);
				gameplayMenuLeaders.transform.GetChild(0).gameObject.SetActive(false);
				gameplayMenuPlay.transform.GetChild(0).gameObject.SetActive(false);
				gameplayMenuBack.transform.GetChild(0).gameObject.SetActive(true);
			}
			
			joystickTimer += Time.deltaTime;
			if((Input.GetAxis("Joystick Vertical") < -0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.UpArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") > 0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				// Up cycles 1 → 4 → 3 → 2 → 1 and down cycles 1 → 2 → 3 → 4 → 1.
				if(gameplayMenuSelected == 1f){
					gameplayMenuSelected = 4f;
				}
				else if (gameplayMenuSelected == 4f){
					gameplayMenuSelected = 3f;
				}
				else if (gameplayMenuSelected == 3f){
					gameplayMenuSelected = 2f;
				}
				else if (gameplayMenuSelected == 2f){
					gameplayMenuSelected = 1f;
				}
				joystickTimer = 0f;
			}
			if((Input.GetAxis("Joystick Vertical") > 0.5f && joystickTimer >= 0.2f) || (Input.GetKey(KeyCode.DownArrow) && joystickTimer >= 0.2f) || (Input.GetAxis("VerticalDpad") < -0.99f && joystickTimer >= 0.2f)){
				// Move Select Sound
				AudioManager.Instance.PlayMenuClick();
				resetFlash = true;
				if(gameplayMenuSelected == 1f){
					gameplayMenuSelected = 2f;
				}
				else if (gameplayMenuSelected == 2f){
					gameplayMenuSelected = 3f;
				}
				else if (gameplayMenuSelected == 3f){
					gameplayMenuSelected = 4f;
				}
				else if (gameplayMenuSelected == 4f){
					gameplayMenuSelected = 1f;
				}
				joystickTimer = 0f;
			}
			
			// Confirm on 1 tweets with no click sound, 3 repeats the GoButton case, and 4 repeats
			// BackFromGame, needing playOnce and resetting the highlight to 3.
			if(Input.GetButtonDown("A Button") ||Input.GetKeyDown ("enter") || Input.GetKeyDown ("return")){
				if(gameplayMenuSelected == 1f){
					TweetScore ();
				}
				
				if(gameplayMenuSelected == 2f){
					AudioManager.Instance.PlayMenuClick ();
					LeaderBoards ();
				}
				
				if(gameplayMenuSelected == 3f && !Gameplay.timedButtons1 && !Gameplay.gameOn) {
					// Instruct things
					if(Instruct.instructActive){
						GameObject player = GameObject.FindGameObjectWithTag("PlayerMain");
						Destroy(player);
						Gameplay.firstRunGP = false;
						Instruct.playerSpawn = true;
						Instruct.resetTouch = true;
						Instruct.instructActive = false;
						instruct.SetActive(false);
						StartGame ();
					}
					Gameplay.goButtonActivated = true;
				}
				if(gameplayMenuSelected == 4f && playOnce){
					Gameplay.backToMainCheck = true;
					gameplayToMain = true;
					AudioManager.Instance.PlayMenuClick ();
					gameplayMenuSelected = 3f;
				}
			}
		}
		
		#endregion
		
		// ESCAPE key press goes BACK in the menus
		if(Input.GetKeyUp(KeyCode.Escape) || Input.GetButtonDown ("B Button"))
		{
			// Escape counts when released and B when pressed; each open submenu starts its slide
			// back, while the main menu, thanks screen and game GUI ignore it.
			if(optionsMenu.gameObject.activeSelf && !disableTouch)
			{
				AudioManager.Instance.PlayMenuClick();
				optionsToMain = true;
			}
			if(videoMenu.gameObject.activeSelf && !disableTouch){
				AudioManager.Instance.PlayMenuClick();
				videoToOptions = true;
			}
			if(controlsMenu.gameObject.activeSelf && !disableTouch){
				AudioManager.Instance.PlayMenuClick();
				controlsToOptions = true;
			}
		}	
		
		// Reenable touch after going back to main menu at 0.25s
		if(backFromTheGame){
			// After 0.25 s the select arrows and main menu come back, options and the game GUI are
			// hidden, touch is enabled, and clearing playOnce lets Play start a new round.
			backToMainTimer += Time.deltaTime;
			if(backToMainTimer >= 0.25f){	
				if(!selectArrows.gameObject.activeSelf){
					selectArrows.gameObject.SetActive(true);
				}
				mainmenuON ();
				optionsOFF ();
				gameGUIOFF ();
				backFromTheGame = false;
				disableTouch = false;
				playOnce = false;
				backToMainTimer = 0f;
			}
		}
		
		// MenuSpeed balanced too at med res
			if(disableTouch){
				// Scales the per-frame step by frame time so a slide covers the same distance per
				// second: at 60 fps (delta about 0.0167) the step is 0.4, at 30 fps about 0.8, so
				// 10 units take about 0.42 s. It is only recomputed while disableTouch is true, so
				// a slide's first frame uses the last value computed.
				menuSpeed = (0.4f * Time.deltaTime) * 60f;
			}			
		
		// MOVE BACK and FORTH between MAIN and OPTIONS
		if(mainToOptions)
		{
			// Both panels drop by menuSpeed each frame, options from 10 toward 0 and main from 0
			// toward -10. Once options goes below 0.06 both snap to exact positions, so drift from
			// uneven steps never carries into the next slide.
			optionsON();
			disableTouch = true;
			
			mainMenu.transform.localPosition = new Vector3(0f, mainMenu.transform.localPosition.y - menuSpeed, 0f);
			optionsMenu.transform.localPosition = new Vector3(0f, optionsMenu.transform.localPosition.y - menuSpeed, 0f);
			
			if(optionsMenu.transform.localPosition.y < 0.06f){
				mainmenuOFF();
				mainMenu.transform.localPosition = new Vector3(0f,-10f,0f);
				optionsMenu.transform.localPosition = new Vector3(0f,0f,0f);
				disableTouch = false;
				mainToOptions = false;
			}
		}
		
		if(optionsToMain)
		{
			mainmenuON();
			disableTouch = true;
			
			// Reverse of the slide above: both rise until options passes 9.94, then snap back to
			// main 0 and options 10, ask SelectMenu to refresh its planet and save the settings.
			mainMenu.transform.localPosition = new Vector3(0f, mainMenu.transform.localPosition.y + menuSpeed, 0f);
			optionsMenu.transform.localPosition = new Vector3(0f, optionsMenu.transform.localPosition.y + menuSpeed, 0f);

			if(optionsMenu.transform.localPosition.y > 9.94f){
				optionsOFF();
				SelectMenu.refreshPlanet = true;
				mainMenu.transform.localPosition = new Vector3(0f,0f,0f);
				optionsMenu.transform.localPosition = new Vector3(0f,10f,0f);
				disableTouch = false;
				optionsToMain = false;
				// Save Settings
				SaveManager.SaveData();
			}
		}
		
		// MOVE BACK and FORTH between OPTIONS and VIDEO
		if(optionsToVideo)
			{
				// Options drops from 0 toward -10 while video drops from 10 toward 0; past -9.94
				// both snap and ResolutionMenu.RefreshGFX updates the video screen.
				videoMenuOn();
				disableTouch = true;
			
				videoMenu.transform.localPosition = new Vector3(0f, videoMenu.transform.localPosition.y - menuSpeed, 0f);
				optionsMenu.transform.localPosition = new Vector3(0f, optionsMenu.transform.localPosition.y - menuSpeed, 0f);
			
				if(optionsMenu.transform.localPosition.y < -9.94f){
					optionsOFF();
					ResolutionMenu.RefreshGFX();
					videoMenu.transform.localPosition = new Vector3(0f,0f,0f);
					optionsMenu.transform.localPosition = new Vector3(0f,-10f,0f);
					disableTouch = false;
					optionsToVideo = false;
				}
		}
		
		if(videoToOptions)
		{
			// Both rise until options is above 0.06, then snap back. At 0.4 per frame options
			// reads about 0 after 25 steps, so it takes a 26th step to 0.4 before snapping.
			optionsON();
			disableTouch = true;
				
			videoMenu.transform.localPosition = new Vector3(0f, videoMenu.transform.localPosition.y + menuSpeed, 0f);
			optionsMenu.transform.localPosition = new Vector3(0f, optionsMenu.transform.localPosition.y + menuSpeed, 0f);
			
			if(optionsMenu.transform.localPosition.y > 0.06f){
				videoMenuOff();
				videoMenu.transform.localPosition = new Vector3(0f,10f,0f);
				optionsMenu.transform.localPosition = new Vector3(0f,0f,0f);
				disableTouch = false;
				videoToOptions = false;
			}
		}

		//	MOVE BACK and FORTH between OPTIONS and CONTROLS
		if(optionsToControls)
		{
			// Same movement and end test as the options-to-video slide, with the controls panel in
			// place of video.
			controlsMenuOn();
			disableTouch = true;
			
			controlsMenu.transform.localPosition = new Vector3(0f, controlsMenu.transform.localPosition.y - menuSpeed, 0f);
			optionsMenu.transform.localPosition = new Vector3(0f, optionsMenu.transform.localPosition.y - menuSpeed, 0f);
			
			if(optionsMenu.transform.localPosition.y < -9.94f){
				optionsOFF();
				controlsMenu.transform.localPosition = new Vector3(0f,0f,0f);
				optionsMenu.transform.localPosition = new Vector3(0f,-10f,0f);
				disableTouch = false;
				optionsToControls = false;
			}
		}
		
		// Same as the video-to-options return, with the controls panel sliding back up to 10.
		if(controlsToOptions)
		{
			optionsON();
			disableTouch = true;
				
			controlsMenu.transform.localPosition = new Vector3(0f, controlsMenu.transform.localPosition.y + menuSpeed, 0f);
			optionsMenu.transform.localPosition = new Vector3(0f, optionsMenu.transform.localPosition.y + menuSpeed, 0f);
			
			if(optionsMenu.transform.localPosition.y > 0.06f){
				controlsMenuOff();
				controlsMenu.transform.localPosition = new Vector3(0f,10f,0f);
				optionsMenu.transform.localPosition = new Vector3(0f,0f,0f);
				disableTouch = false;
				controlsToOptions = false;
			}
		}
		
		// SLIDE MAIN MENU LOGO AND OPTIONS IN
		if(otherToMain)
		{
			// The main menu rises by menuSpeed until it is at or above -0.06, then snaps to 0; if
			// it already sits there, it snaps on the first frame.
			disableTouch = true;
			mainmenuON ();
			mainMenu.transform.localPosition = new Vector3(0f, mainMenu.transform.localPosition.y + menuSpeed, 0f);
			
			if(mainMenu.transform.localPosition.y >= -0.06f){
				mainMenu.transform.localPosition = new Vector3(0f, 0f , 0f);
				disableTouch = false;
				otherToMain = false;
			}
		}
		
		// Move FROM MAIN MENU TO GAMEPLAY GUI
		if(mainToGameplay)
		{
			// Handled in one frame: the effects spawn only when no round is running, and touch
			// stays disabled until the two-second timer at the top of Update releases it.
			if(!Gameplay.gameOn){
				//Instantiate
				Instantiate(MainToGameplaySpinner, new Vector3(0f,0f,0f), Quaternion.identity);
				Instantiate(MainToGameplayParticle, new Vector3(0f,0f,0f), Quaternion.identity);
			}
			
			disableTouch = true;
			mainmenuOFF();
			mainToGameplay = false;
		}
		
		if(gameplayToMain)
		{	
			// Handled in one frame: touch is disabled and data saved; the main menu itself comes
			// back through the backFromTheGame block once that flag is set.
			disableTouch = true;
			// Save Data
			SaveManager.SaveData ();
			gameplayToMain = false;
		}
		
		// Each frame hides the thanks screen and keeps touch disabled; when the two seconds of
		// exitTimer run out, Application.Quit closes the player, which has no effect inside the
		// editor.
		if(exitBool){
			exitTimer -= Time.deltaTime;
			disableTouch = true;
			thanks.gameObject.SetActive(false);
			if(exitTimer <= 0f){
				Application.Quit();
			}
		}
	}
}
