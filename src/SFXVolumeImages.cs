/*
 * Shows the sound-volume icon that matches SaveManager.audioVolume in steps of 0.1, from 0 to 1.
 * The sprite is redrawn only when sfxImageRefresh is set; Start sets it once, and other code sets
 * it after the volume changes. This needs 11 textures, and a volume that matches none of the
 * listed values leaves the current sprite unchanged.
 */
using UnityEngine;

public class SFXVolumeImages : MonoBehaviour
{

    [HideInInspector]
    public SpriteRenderer audioButton;
    public Sprite[] audioButtonTextures;
    /// <summary>
    /// One-shot request, cleared once the sprite has been updated.
    /// </summary>
    public static bool sfxImageRefresh = false;

    // Use this for initialization
    void Start()
    {
        sfxImageRefresh = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (sfxImageRefresh)
        {
            // These are exact float comparisons, so the volume must hold exactly one of these
            // literal values for an icon to be chosen.
            if (SaveManager.audioVolume == 0f)
            {
                audioButton.sprite = audioButtonTextures[0];
            }
            else if (SaveManager.audioVolume == 0.1f)
            {
                audioButton.sprite = audioButtonTextures[1];
            }
            else if (SaveManager.audioVolume == 0.2f)
            {
                audioButton.sprite = audioButtonTextures[2];
            }
            else if (SaveManager.audioVolume == 0.3f)
            {
                audioButton.sprite = audioButtonTextures[3];
            }
            else if (SaveManager.audioVolume == 0.4f)
            {
                audioButton.sprite = audioButtonTextures[4];
            }
            else if (SaveManager.audioVolume == 0.5f)
            {
                audioButton.sprite = audioButtonTextures[5];
            }
            else if (SaveManager.audioVolume == 0.6f)
            {
                audioButton.sprite = audioButtonTextures[6];
            }
            else if (SaveManager.audioVolume == 0.7f)
            {
                audioButton.sprite = audioButtonTextures[7];
            }
            else if (SaveManager.audioVolume == 0.8f)
            {
                audioButton.sprite = audioButtonTextures[8];
            }
            else if (SaveManager.audioVolume == 0.9f)
            {
                audioButton.sprite = audioButtonTextures[9];
            }
            else if (SaveManager.audioVolume == 1f)
            {
                audioButton.sprite = audioButtonTextures[10];
            }

            sfxImageRefresh = false;
        }
    }
}
