/*
 * Holds settings and progress in static fields. LoadData either creates the save on first run or
 * reads it back. Counters, volumes, language, video flags and planet unlocks go to an ES2 file
 * under tags dat01 to dat27. Controls, enable flags, resolution and the dc fields go to
 * PlayerPrefs. SaveData writes both stores, while HardSaveData writes only the ES2 tags, and each
 * tag must be paired with the same field on load and on save.
 */
using UnityEngine;

public static class SaveManager {

    //Video Settings
    public static int resolutionCustom = -1; //-1 = source resolution, or use resolutionManager

    //disable
	public static int verticalSync = 0;
	/// <summary>
	/// verticalSync and windowedMode live in ES2 tags dat01 and dat02.
	/// </summary>
	public static int windowedMode = 0;
	
    //Other
    public static int vibrate = 1;

	//Controls
	public static int customControls = 0;
	/// <summary>
	/// Persisted as its enum name. An absent key loads as Joystick8Button19.
	/// </summary>
	public static KeyCode customButton01;
	public static string customButtonAxis01;
	
	//Language
	public static int language = 0;
	
	//Stats
	public static int timesOpened = 0;
	/// <summary>
	/// Counters timesOpened through bestScore map to tags dat04 to dat07.
	/// </summary>
	public static int gamesPlayed = 0;
	public static int totalPoints = 0;
	public static int bestScore = 0;
    /// <summary>
    /// currentPlanet is tag dat11, and planet01 to planet15 are tags dat12 to dat26 in order. Only
    /// planet01 starts at 1.
    /// </summary>
    public static int currentPlanet = 1;
    public static int planet01 = 1; //Unlocked
    public static int planet02 = 0;
    public static int planet03 = 0;
    public static int planet04 = 0;
    public static int planet05 = 0;
    public static int planet06 = 0;
    public static int planet07 = 0;
    public static int planet08 = 0;
    public static int planet09 = 0;
    public static int planet10 = 0;
    public static int planet11 = 0;
    public static int planet12 = 0;
    public static int planet13 = 0;
    public static int planet14 = 0;
    public static int planet15 = 0;

    //DeveloperControls
    public static int planet02dc = 0;
    public static int planet03dc = 0;
    public static int planet04dc = 0;
    public static int planet05dc = 0;
    public static int planet06dc = 0;
    public static int planet07dc = 0;
    public static int planet08dc = 0;
    public static int planet09dc = 0;
    public static int planet10dc = 0;
    public static int planet11dc = 0;
    public static int planet12dc = 0;
    public static int planet13dc = 0;
    public static int planet14dc = 0;
    public static int planet15dc = 0;

    //Audio
    public static int audioEnabled = 1;
    /// <summary>
    /// audioEnabled is stored under the PlayerPrefs key "AudioEnabled", and audioVolume under tag
    /// dat08.
    /// </summary>
    public static float audioVolume = 1.0f;
    //audio player volumes
    public static float buttonPlayer = 0.75f;
    public static float buttonPlayer2 = 0.75f;
    public static float buttonPlayer3 = 0.75f;
    public static float failPlayer = 1.0f;
    public static float enemyExplodePlayer01 = 0.85f;
    public static float enemyExplodePlayer02 = 0.85f;
    public static float enemyExplodePlayer03 = 0.85f;
    public static float whooshPlayer = 0.15f;
    public static float bingPlayer1 = 0.75f;
    public static float bingPlayer2 = 0.75f;
    public static float bingPlayer3 = 0.75f;
    public static float bongPlayer1 = 0.75f;
    public static float bongPlayer2 = 0.75f;
    public static float bongPlayer3 = 0.75f;
    public static float shrinkPopPlayer = 0.9f;
    public static float expandContractPlayer = 1f;
    public static float reversePlayer = 0.4f;
    public static float suckedInPlayer01 = 0.18f;
    public static float suckedInPlayer02 = 0.18f;
    public static float suckedInPlayer03 = 0.18f;
    public static float buyPlayer = 0.75f;
    //music
    public static int musicEnabled = 1;
    /// <summary>
    /// musicVolume is tag dat09 and is what MusicVolumeImages matches against its sprite steps.
    /// </summary>
    public static float musicVolume = 1.0f;
    public static float gameMusicPlayer = 0.4f;

    /// <summary>
    /// Tag dat27, which is read only when present.
    /// </summary>
    public static int nearMisses = 0;
	
	//Saving and loading
	public static void LoadData(){	
		// With no "FirstTime" key, the current field values are written out as the save and
		// nothing is read back.
		if(!PlayerPrefs.HasKey("FirstTime"))
		{
			SaveData();
		}else{
			
			// If the ES2 file is missing, HardSaveData recreates it from whatever values are in
			// memory.
			if(ES2.Exists("dat01.orbtxl"))
			{
			verticalSync = ES2.Load<int>("dat01.orbtxl?tag=dat01");
			windowedMode = ES2.Load<int>("dat01.orbtxl?tag=dat02");

			language = ES2.Load<int>("dat01.orbtxl?tag=dat03");
			
				timesOpened = ES2.Load<int>("dat01.orbtxl?tag=dat04");
				gamesPlayed = ES2.Load<int>("dat01.orbtxl?tag=dat05");
				totalPoints = ES2.Load<int>("dat01.orbtxl?tag=dat06");
				bestScore = ES2.Load<int>("dat01.orbtxl?tag=dat07");

                audioVolume = ES2.Load<float>("dat01.orbtxl?tag=dat08");
                musicVolume = ES2.Load<float>("dat01.orbtxl?tag=dat09");

                vibrate = ES2.Load<int>("dat01.orbtxl?tag=dat10");

                currentPlanet = ES2.Load<int>("dat01.orbtxl?tag=dat11");

                planet01 = ES2.Load<int>("dat01.orbtxl?tag=dat12");
                planet02 = ES2.Load<int>("dat01.orbtxl?tag=dat13");
                planet03 = ES2.Load<int>("dat01.orbtxl?tag=dat14");
                planet04 = ES2.Load<int>("dat01.orbtxl?tag=dat15");
                planet05 = ES2.Load<int>("dat01.orbtxl?tag=dat16");
                planet06 = ES2.Load<int>("dat01.orbtxl?tag=dat17");
                planet07 = ES2.Load<int>("dat01.orbtxl?tag=dat18");
                planet08 = ES2.Load<int>("dat01.orbtxl?tag=dat19");
                planet09 = ES2.Load<int>("dat01.orbtxl?tag=dat20");
                planet10 = ES2.Load<int>("dat01.orbtxl?tag=dat21");
                planet11 = ES2.Load<int>("dat01.orbtxl?tag=dat22");
                planet12 = ES2.Load<int>("dat01.orbtxl?tag=dat23");
                planet13 = ES2.Load<int>("dat01.orbtxl?tag=dat24");
                planet14 = ES2.Load<int>("dat01.orbtxl?tag=dat25");
                planet15 = ES2.Load<int>("dat01.orbtxl?tag=dat26");

                // Checked separately so that a file without dat27 leaves nearMisses unchanged.
                if(ES2.Exists("dat01.orbtxl?tag=dat27")){
                    nearMisses = ES2.Load<int>("dat01.orbtxl?tag=dat27");
                }

			}else{ //just in case the file gets deleted
				HardSaveData();
			}

			// This block runs whether or not the ES2 file existed. Missing int keys load as 0,
			// except resolutionCustom, which loads as -1.
			resolutionCustom = PlayerPrefs.GetInt("resolutionCustom", -1);
			customControls = PlayerPrefs.GetInt("customControls");
			var buttString = PlayerPrefs.GetString("customButton01", System.Enum.GetName(typeof(KeyCode), KeyCode.Joystick8Button19));
			// Enum.Parse throws if the stored string is not a KeyCode name.
			customButton01 = (KeyCode)System.Enum.Parse(typeof(KeyCode), buttString);
			customButtonAxis01 = PlayerPrefs.GetString("customButtonAxis01");
			audioEnabled = PlayerPrefs.GetInt("AudioEnabled");
			musicEnabled = PlayerPrefs.GetInt("MusicEnabled");

            //Debug Mode planets
            planet02dc = PlayerPrefs.GetInt("planet02dc");
            planet03dc = PlayerPrefs.GetInt("planet03dc");
            planet04dc = PlayerPrefs.GetInt("planet04dc");
            planet05dc = PlayerPrefs.GetInt("planet05dc");
            planet06dc = PlayerPrefs.GetInt("planet06dc");
            planet07dc = PlayerPrefs.GetInt("planet07dc");
            planet08dc = PlayerPrefs.GetInt("planet08dc");
            planet09dc = PlayerPrefs.GetInt("planet09dc");
            planet10dc = PlayerPrefs.GetInt("planet10dc");
            planet11dc = PlayerPrefs.GetInt("planet11dc");
            planet12dc = PlayerPrefs.GetInt("planet12dc");
            planet13dc = PlayerPrefs.GetInt("planet13dc");
            planet14dc = PlayerPrefs.GetInt("planet14dc");
            planet15dc = PlayerPrefs.GetInt("planet15dc");

		}
	}

    //used to just save certain important items 
    public static void SaveData()
    {
        // Writes the ES2 tags before updating PlayerPrefs.
        HardSaveData();
		PlayerPrefs.SetInt("FirstTime",1); //set to 1 in case the game changes before data has been saved

        PlayerPrefs.SetInt("resolutionCustom",resolutionCustom);
       
		PlayerPrefs.SetInt("customControls",customControls);
		// Stored by name so the Enum.Parse in LoadData can restore it.
		var buttString = System.Enum.GetName(typeof(KeyCode), customButton01);
		PlayerPrefs.SetString("customButton01",buttString);
		PlayerPrefs.SetString("customButtonAxis01",customButtonAxis01);
		PlayerPrefs.SetInt("AudioEnabled",audioEnabled);
		PlayerPrefs.SetInt("MusicEnabled",musicEnabled);

        //Developer Controls
        PlayerPrefs.SetInt("planet02dc",planet02dc);
        PlayerPrefs.SetInt("planet03dc",planet03dc);
        PlayerPrefs.SetInt("planet04dc",planet04dc);
        PlayerPrefs.SetInt("planet05dc",planet05dc);
        PlayerPrefs.SetInt("planet06dc",planet06dc);
        PlayerPrefs.SetInt("planet07dc",planet07dc);
        PlayerPrefs.SetInt("planet08dc",planet08dc);
        PlayerPrefs.SetInt("planet09dc",planet09dc);
        PlayerPrefs.SetInt("planet10dc",planet10dc);
        PlayerPrefs.SetInt("planet11dc",planet11dc);
        PlayerPrefs.SetInt("planet12dc",planet12dc);
        PlayerPrefs.SetInt("planet13dc",planet13dc);
        PlayerPrefs.SetInt("planet14dc",planet14dc);
        PlayerPrefs.SetInt("planet15dc",planet15dc);

            
		// Flushes PlayerPrefs to disk. HardSaveData has no such call, so PlayerPrefs written
		// elsewhere wait for this.
		PlayerPrefs.Save();
	}

    //used to save info if previously deleted, as well as to further protect important info
	public static void HardSaveData(){
        // Each call writes one tag in the same file, and LoadData reads the same tags back.
        ES2.Save<int>(verticalSync, "dat01.orbtxl?tag=dat01");
        ES2.Save<int>(windowedMode, "dat01.orbtxl?tag=dat02");

        ES2.Save<int>(language, "dat01.orbtxl?tag=dat03");
        
		ES2.Save<int>(timesOpened, "dat01.orbtxl?tag=dat04");
        ES2.Save<int>(gamesPlayed, "dat01.orbtxl?tag=dat05");
        ES2.Save<int>(totalPoints, "dat01.orbtxl?tag=dat06");
        ES2.Save<int>(bestScore, "dat01.orbtxl?tag=dat07");

        ES2.Save<float>(audioVolume, "dat01.orbtxl?tag=dat08");
        ES2.Save<float>(musicVolume, "dat01.orbtxl?tag=dat09");

        ES2.Save<int>(vibrate, "dat01.orbtxl?tag=dat10");


        ES2.Save<int>(currentPlanet, "dat01.orbtxl?tag=dat11");
        ES2.Save<int>(planet01, "dat01.orbtxl?tag=dat12");
        ES2.Save<int>(planet02, "dat01.orbtxl?tag=dat13");
        ES2.Save<int>(planet03, "dat01.orbtxl?tag=dat14");
        ES2.Save<int>(planet04, "dat01.orbtxl?tag=dat15");
        ES2.Save<int>(planet05, "dat01.orbtxl?tag=dat16");
        ES2.Save<int>(planet06, "dat01.orbtxl?tag=dat17");
        ES2.Save<int>(planet07, "dat01.orbtxl?tag=dat18");
        ES2.Save<int>(planet08, "dat01.orbtxl?tag=dat19");
        ES2.Save<int>(planet09, "dat01.orbtxl?tag=dat20");
        ES2.Save<int>(planet10, "dat01.orbtxl?tag=dat21");
        ES2.Save<int>(planet11, "dat01.orbtxl?tag=dat22");
        ES2.Save<int>(planet12, "dat01.orbtxl?tag=dat23");
        ES2.Save<int>(planet13, "dat01.orbtxl?tag=dat24");
        ES2.Save<int>(planet14, "dat01.orbtxl?tag=dat25");
        ES2.Save<int>(planet15, "dat01.orbtxl?tag=dat26");

        // Always written, so later loads find dat27.
        ES2.Save<int>(nearMisses, "dat01.orbtxl?tag=dat27");
	}
}
