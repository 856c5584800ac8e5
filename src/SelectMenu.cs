/*
 * Drives the planet selection shop. Button code sets static flags, and Update turns them into
 * PressLeft, PressRight or BuyIt; after each one, waitForClick blocks further actions for 0.2 s.
 * SaveManager.currentPlanet cycles through 1–15, and RefreshPlanet works out whether that planet
 * is owned. It then shows either the play button or the price and unlock button, and for owned
 * planets it sends a Steam achievement. BuyIt spends points and marks the planet owned, then
 * refreshes.
 */
using UnityEngine;

public class SelectMenu : MonoBehaviour
{

    [HideInInspector]
    public static bool pressLeft = false;
    [HideInInspector]
    public static bool pressRight = false;
    /// <summary>
    /// Debounce flag. Each handler checks it before acting, and Update sets it afterwards, so a
    /// second press within 0.2 s is dropped. The window is not extended, because the timer is not
    /// reset.
    /// </summary>
    public static bool waitForClick = false;
    private float waitForClickTimer = 0;
    [HideInInspector]
    public static bool buyIt = false;
    /// <summary>
    /// True when the current planet is owned. BuyIt refuses to charge for a planet while this is
    /// true.
    /// </summary>
    public static bool ableToPlay = false;

    /// <summary>
    /// Set when the planet changes, for other code to act on; this script only writes it.
    /// </summary>
    [HideInInspector]
    public static bool refreshSpecial = false;
    [HideInInspector]
    public static bool refreshPlanet = false;

    [HideInInspector]
    public GameObject points;
    [HideInInspector]
    public GameObject title;
    [HideInInspector]
    public GameObject buyYesParticle;
    [HideInInspector]
    public GameObject buyNoParticle;

    [HideInInspector]
    public SpriteRenderer mainPlayButton;
    public Sprite[] mainPlayButtonTextures;
    public Sprite[] mainUnlockOffButtonTextures;
    public Sprite[] mainUnlockOnButtonTextures;
    [HideInInspector]
    public GameObject shadow;

    /// <summary>
    /// Index 1 colours the points text when the price is affordable and index 2 when it is not.
    /// </summary>
    public Color[] textColors;
    public TextMesh yourPoints;

    public TextMesh pointsNeeded;
    /// <summary>
    /// Price of the current planet when it is locked. For owned planets it keeps the previous
    /// value, but it is only used while ableToPlay is false.
    /// </summary>
    private int pointsNeededInt;

    [HideInInspector]
    public TextMesh testing;

    // Use this for initialization
    void Start()
    {
        // Builds the initial UI for the saved planet before any input arrives.
        RefreshPlanet();
    }

    // Update is called once per frame
    void Update()
    {
        //Update Points
        if (yourPoints.text != SaveManager.totalPoints.ToString())
        {
            // The text is rewritten only when the point total changes.
            yourPoints.text = SaveManager.totalPoints.ToString();
        }

        if (pressLeft)
        {
            // The handler runs before waitForClick is set, so the first press in a window goes
            // through and later presses see the flag.
            PressLeft();
            waitForClick = true;
            pressLeft = false;
        }
        if (pressRight)
        {
            PressRight();
            waitForClick = true;
            pressRight = false;
        }
        if (buyIt)
        {
            BuyIt();
            waitForClick = true;
            buyIt = false;
        }

        if (waitForClick)
        {
            // The window closes once more than 0.2 s of accumulated frame time has passed since it
            // opened.
            waitForClickTimer += Time.deltaTime;
            if (waitForClickTimer > 0.2f)
            {
                waitForClick = false;
                waitForClickTimer = 0;
            }
        }
        if (refreshPlanet)
        {
            // Lets other code ask for the UI to be rebuilt, for example after points or ownership
            // change elsewhere.
            RefreshPlanet();
            refreshPlanet = false;
        }

    }

    void PressLeft()
    {
        if (!waitForClick)
        {
            AudioManager.Instance.PlayMenuClick();

            // Wraps from planet 1 to 15; a value of 0 or less also jumps to 15.
            if (SaveManager.currentPlanet >= 2)
            {
                SaveManager.currentPlanet--;
            }
            else
            {
                SaveManager.currentPlanet = 15;
            }
                

            refreshSpecial = true;
            RefreshPlanet();
        }
    }

    void PressRight()
    {
        if (!waitForClick)
        {
            AudioManager.Instance.PlayMenuClick();

            // Wraps from 15 back to 1; any value above 15 also becomes 1.
            if (SaveManager.currentPlanet <= 14)
            {
                SaveManager.currentPlanet++;
            }
            else
            {
                SaveManager.currentPlanet = 1;
            }

            refreshSpecial = true;
            RefreshPlanet();
        }
    }

    void BuyIt()
    {
        if (!waitForClick)
        {
            //Buy Planet
            if (SaveManager.totalPoints >= pointsNeededInt && ableToPlay == false)
            {
                // A purchase succeeds only when the points cover the price and the planet is not
                // owned. For example, 60 points on a 50-point planet leaves 10.
                AudioManager.Instance.BuyYes();
                Instantiate(buyYesParticle, new Vector3(0f, 0f, 0f), Quaternion.identity);
                SaveManager.totalPoints -= pointsNeededInt;

                // Any purchase also marks planet 1 owned; buying planet 1 itself costs 0, because
                // its price is 0.
                if (SaveManager.planet01 == 0)
                {
                    SaveManager.planet01 = 1;
                }

                if (SaveManager.currentPlanet == 2)
                {
                    SaveManager.planet02 = 1;
                }
                else if (SaveManager.currentPlanet == 3)
                {
                    SaveManager.planet03 = 1;
                }
                else if (SaveManager.currentPlanet == 4)
                {
                    SaveManager.planet04 = 1;
                }
                else if (SaveManager.currentPlanet == 5)
                {
                    SaveManager.planet05 = 1;
                }
                else if (SaveManager.currentPlanet == 6)
                {
                    SaveManager.planet06 = 1;
                }
                else if (SaveManager.currentPlanet == 7)
                {
                    SaveManager.planet07 = 1;
                }
                else if (SaveManager.currentPlanet == 8)
                {
                    SaveManager.planet08 = 1;
                }
                else if (SaveManager.currentPlanet == 9)
                {
                    SaveManager.planet09 = 1;
                }
                else if (SaveManager.currentPlanet == 10)
                {
                    SaveManager.planet10 = 1;
                }
                else if (SaveManager.currentPlanet == 11)
                {
                    SaveManager.planet11 = 1;
                }
                else if (SaveManager.currentPlanet == 12)
                {
                    SaveManager.planet12 = 1;
                }
                else if (SaveManager.currentPlanet == 13)
                {
                    SaveManager.planet13 = 1;
                }
                else if (SaveManager.currentPlanet == 14)
                {
                    SaveManager.planet14 = 1;
                }
                else if (SaveManager.currentPlanet == 15)
                {
                    SaveManager.planet15 = 1;
                }
                // Rebuilding now switches the UI from the price view to the play button.
                RefreshPlanet();
            }
            else
            {
                // Reached when points are short, and also when the planet is already owned.
                AudioManager.Instance.BuyNo();
                Instantiate(buyNoParticle, new Vector3(0f, -0.8f, 0f), Quaternion.identity);
            }

        }
    }

    void RefreshPlanet()
    {

        //Planet 01
        if (SaveManager.currentPlanet == 1)
        {
            // Planet 1 is the only one bought for 0 points, and it sends no achievement.
            if (SaveManager.planet01 == 1)
            {
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "0";
                pointsNeededInt = 0;
                turnOnBuy();
            }
        }

        //Planet 02
        else if (SaveManager.currentPlanet == 2)
        {
            if (SaveManager.planet02 == 1)
            {
                // Each refresh of an owned planet sends its achievement while the counter is at 5
                // or below. Starting from 0, that is six sends, after which it stops.
                if (SaveManager.planet02dc <= 5)
                {
                    // Steamworks marks the achievement, and StoreStats then sends it to Steam.
                    Steamworks.SteamUserStats.SetAchievement("ACH_Mercuryish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet02dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                // The displayed text and pointsNeededInt must be kept equal by hand. Prices run 25
                // for planets 2–3, 50 for 4–6 and 9, 75 for 7–8, 200 for 10–11, 150 for 12–13, 250
                // for 14 and 300 for 15.
                pointsNeeded.text = "25";
                pointsNeededInt = 25;
                turnOnBuy();
            }
        }

        //Planet 03
        else if (SaveManager.currentPlanet == 3)
        {
            if (SaveManager.planet03 == 1)
            {
                if (SaveManager.planet03dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Venusish");
                    Steamworks.SteamUserStats.StoreStats();
                      
                    SaveManager.planet03dc++;
                    
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "25";
                pointsNeededInt = 25;
                turnOnBuy();
            }
        }

        //Planet 04
        else if (SaveManager.currentPlanet == 4)
        {
            if (SaveManager.planet04 == 1)
            {
                if (SaveManager.planet04dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Moonish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet04dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "50";
                pointsNeededInt = 50;
                turnOnBuy();
            }
        }

        //Planet 05
        else if (SaveManager.currentPlanet == 5)
        {
            if (SaveManager.planet05 == 1)
            {
                if (SaveManager.planet05dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Marsish");
                    Steamworks.SteamUserStats.StoreStats();
                      
                    SaveManager.planet05dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "50";
                pointsNeededInt = 50;
                turnOnBuy();
            }
        }

        //Planet 06
        else if (SaveManager.currentPlanet == 6)
        {
            if (SaveManager.planet06 == 1)
            {
                if (SaveManager.planet06dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Jupiterish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet06dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "50";
                pointsNeededInt = 50;
                turnOnBuy();
            }
        }

        //Planet 07
        else if (SaveManager.currentPlanet == 7)
        {
            if (SaveManager.planet07 == 1)
            {
                if (SaveManager.planet07dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Saturnish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet07dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "75";
                pointsNeededInt = 75;
                turnOnBuy();
            }
        }

        //Planet 08
        else if (SaveManager.currentPlanet == 8)
        {
            if (SaveManager.planet08 == 1)
            {
                if (SaveManager.planet08dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Uranusish");
                    Steamworks.SteamUserStats.StoreStats();
    
                    SaveManager.planet08dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "75";
                pointsNeededInt = 75;
                turnOnBuy();
            }
        }

        //Planet 09
        else if (SaveManager.currentPlanet == 9)
        {
            if (SaveManager.planet09 == 1)
            {
                if (SaveManager.planet09dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Neptunish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet09dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "50";
                pointsNeededInt = 50;
                turnOnBuy();
            }
        }

        //Planet 10
        else if (SaveManager.currentPlanet == 10)
        {
            if (SaveManager.planet10 == 1)
            {
                if (SaveManager.planet10dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Sunish");
                    Steamworks.SteamUserStats.StoreStats();
                    
                    SaveManager.planet10dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                // Planets 10 and 11 are the 200-point tier.
                pointsNeeded.text = "200";
                pointsNeededInt = 200;
                turnOnBuy();
            }
        }

        //Planet 11
        else if (SaveManager.currentPlanet == 11)
        {
            if (SaveManager.planet11 == 1)
            {
                if (SaveManager.planet11dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Borgish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet11dc++;

                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "200";
                pointsNeededInt = 200;
                turnOnBuy();
            }
        }

        //Planet 12
        else if (SaveManager.currentPlanet == 12)
        {
            if (SaveManager.planet12 == 1)
            {
                if (SaveManager.planet12dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Pixelish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet12dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "150";
                pointsNeededInt = 150;
                turnOnBuy();
            }
        }

        //Planet 13
        else if (SaveManager.currentPlanet == 13)
        {
            if (SaveManager.planet13 == 1)
            {
                if (SaveManager.planet13dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Dogeish");
                    Steamworks.SteamUserStats.StoreStats();
  
                    SaveManager.planet13dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "150";
                pointsNeededInt = 150;
                turnOnBuy();
            }
        }

        //Planet 14
        else if (SaveManager.currentPlanet == 14)
        {
            if (SaveManager.planet14 == 1)
            {
                if (SaveManager.planet14dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_Blackholeish");
                    Steamworks.SteamUserStats.StoreStats();
                    
                    SaveManager.planet14dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                // Planet 14 costs 250 and planet 15 costs 300, the highest prices.
                pointsNeeded.text = "250";
                pointsNeededInt = 250;
                turnOnBuy();
            }
        }

        //Planet 15
        else if (SaveManager.currentPlanet == 15)
        {
            if (SaveManager.planet15 == 1)
            {
                if (SaveManager.planet15dc <= 5)
                {
                    Steamworks.SteamUserStats.SetAchievement("ACH_ThatsnotaMoonish");
                    Steamworks.SteamUserStats.StoreStats();

                    SaveManager.planet15dc++;
                }
                turnOffBuy();
                ableToPlay = true;
            }
            else
            {
                ableToPlay = false;
                pointsNeeded.text = "300";
                pointsNeededInt = 300;
                turnOnBuy();
            }
        }

        //Disable shadow for planets 11 and 13
        if (SaveManager.currentPlanet == 11 || SaveManager.currentPlanet == 13)
        {
            // Planets 11 and 13 hide the shadow object; every other value, including ones outside
            // 1–15, shows it. For such out-of-range values no planet branch runs above, so
            // ableToPlay and the buttons keep their previous state.
            shadow.gameObject.SetActive(false);
        }
        else
        {
            shadow.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Shows the points panel in place of the title. pointsNeededInt must already be set, and each
    /// caller sets it first, because it decides between the lit and dimmed unlock sprite and the
    /// text colour.
    /// </summary>
    void turnOnBuy()
    {
        points.gameObject.SetActive(true);
        title.gameObject.SetActive(false);
        if (SaveManager.totalPoints >= pointsNeededInt)
        {
            // Affordable: the unlock button is lit and the points use textColors[1].
            mainPlayButton.sprite = mainUnlockOnButtonTextures[SaveManager.language];
            yourPoints.color = textColors[1];
        }
        else
        {
            mainPlayButton.sprite = mainUnlockOffButtonTextures[SaveManager.language];
            yourPoints.color = textColors[2];
        }


    }
    /// <summary>
    /// Owned view: the play sprite for the current language, the title shown and the points panel
    /// hidden.
    /// </summary>
    void turnOffBuy()
    {
        mainPlayButton.sprite = mainPlayButtonTextures[SaveManager.language];
        points.gameObject.SetActive(false);
        title.gameObject.SetActive(true);
    }


}
