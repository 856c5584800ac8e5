/*
 * Runs the graphics options menu through static one-shot flags that buttons set and Update
 * consumes, clearing each after use. A refresh reloads Screen.resolutions, restores the saved
 * resolution index, reapplies fullscreen and vsync from SaveManager, and swaps the button sprites.
 * The arrows move a pending index that is only shown as text until Apply sets that resolution and
 * saves it. The two toggles flip the saved setting and request a refresh, so their effect lands on
 * the next frame. A refresh must run before the arrows or Apply are used, because that is where
 * resolutions is filled.
 */
using UnityEngine;

public class ResolutionMenu : MonoBehaviour
{

    //For Windows
    [HideInInspector]
    public static bool ResArrowLeftButton = false;
    /// <summary>
    /// One-shot requests from the arrow and apply buttons, each cleared after its handler runs in
    /// Update.
    /// </summary>
    public static bool ResArrowRightButton = false;
    public static bool ApplyButton = false;
    [HideInInspector]
    public static bool refreshAll = false;
    [HideInInspector]
    public SpriteRenderer windowedButton;
    public Sprite[] windowedButtonOnTextures;
    public Sprite[] windowedButtonOffTextures;
    [HideInInspector]
    public static bool windowedToggle = false;
    [HideInInspector]
    public SpriteRenderer vsyncButton;
    public Sprite[] vsyncButtonOnTextures;
    public Sprite[] vsyncButtonOffTextures;
    [HideInInspector]
    public static bool verticalSyncToggle = false;
    [HideInInspector]
    public SpriteRenderer applyButton;
    [HideInInspector]
    public TextMesh resolutionText;

    /// <summary>
    /// The pending choice, as an index into resolutions; it can differ from the real screen size
    /// until Apply is pressed.
    /// </summary>
    private int currentRes;
    private Resolution res;
    [HideInInspector]
    public  Resolution[] resolutions;

    [HideInInspector]
    public static bool setBackRes = false;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //For Windows
        if (refreshAll)
        {
            resolutions = Screen.resolutions;

            //Initialize
            if (SaveManager.resolutionCustom == -1)
            {
                // −1 means no choice has been saved yet; the last listed mode is then taken and
                // stored at once.
                currentRes = resolutions.Length - 1;
                SaveManager.resolutionCustom = currentRes;
            }
            //If not initialize
            else
            {
                // A choice saved on a display with more modes falls back to the last entry.
                currentRes = Mathf.Min(SaveManager.resolutionCustom, resolutions.Length - 1);
            }

            if (SaveManager.windowedMode == 0)
            {
                // Re-sets the current size only to switch fullscreen mode. windowedMode 0 means
                // fullscreen and shows the "on" sprite, and every sprite array is indexed by
                // SaveManager.language.
                Screen.SetResolution(Screen.width, Screen.height, true);
                windowedButton.sprite = windowedButtonOnTextures[SaveManager.language];
            }
            else if (SaveManager.windowedMode == 1)
            {
                Screen.SetResolution(Screen.width, Screen.height, false);
                windowedButton.sprite = windowedButtonOffTextures[SaveManager.language];
            }

            if (SaveManager.verticalSync == 0)
            {
                QualitySettings.vSyncCount = 0;
                vsyncButton.sprite = vsyncButtonOffTextures[SaveManager.language];
            }
            else if (SaveManager.verticalSync == 1)
            {
                QualitySettings.vSyncCount = 1;
                vsyncButton.sprite = vsyncButtonOnTextures[SaveManager.language];
            }

            // The label shows the actual screen size, not the pending index.
            resolutionText.text = Screen.width + "x" + Screen.height;
            refreshAll = false;
        }
        if (ApplyButton)
        {
            //To reset screen window and vsync
            if (SaveManager.windowedMode == 0)
            {
                // Applies the pending mode with the current fullscreen setting, then saves the
                // index so that a later refresh restores it.
                Screen.SetResolution(resolutions[currentRes].width, resolutions[currentRes].height, true);
            }
            else if (SaveManager.windowedMode == 1)
            {
                Screen.SetResolution(resolutions[currentRes].width, resolutions[currentRes].height, false);
            }

            //Save current resolution
            SaveManager.resolutionCustom = currentRes;

            ApplyButton = false;
        }
        if (ResArrowLeftButton)
        {
            currentRes--;
            // Wraps around: with 5 modes, pressing left at index 0 moves to index 4. Pressing
            // right at 4 likewise returns to 0.
            if (currentRes < 0)
            {
                currentRes = (resolutions.Length - 1);
            }
            resolutionText.text = resolutions[currentRes].width + "x" + resolutions[currentRes].height;
            ResArrowLeftButton = false;
        }
        if (ResArrowRightButton)
        {
            currentRes++;
            if (currentRes > (resolutions.Length - 1))
            {
                currentRes = 0;
            }
            resolutionText.text = resolutions[currentRes].width + "x" + resolutions[currentRes].height;
            ResArrowRightButton = false;
        }
        if (windowedToggle)
        {
            // Only the values 0 and 1 are flipped; any other stored value is left as it is.
            if (SaveManager.windowedMode == 0)
            {
                SaveManager.windowedMode = 1;
            }
            else if (SaveManager.windowedMode == 1)
            {
                SaveManager.windowedMode = 0;
            }
            // This is set after the refreshAll block has already run this frame, so the new
            // setting is applied on the next Update.
            refreshAll = true;
            windowedToggle = false;
        }

        if (verticalSyncToggle)
        {
            if (SaveManager.verticalSync == 0)
            {
                SaveManager.verticalSync = 1;
            }
            else if (SaveManager.verticalSync == 1)
            {
                SaveManager.verticalSync = 0;
            }
            refreshAll = true;
            verticalSyncToggle = false;
        }

        // Resets the label to the real screen size and drops the shown pending choice, although
        // currentRes itself is not reset.
        if (setBackRes)
        {
            resolutionText.text = Screen.width + "x" + Screen.height;
            setBackRes = false;
        }
    }

    /// <summary>
    /// Static entry point for other code to request a full reload of the menu state.
    /// </summary>
    public static void RefreshGFX()
    {
        refreshAll = true;
    }

    public static void WindowedToggle()
    {
        windowedToggle = true;
    }
}
