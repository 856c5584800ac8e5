/*
 * Swaps the music button sprite to the one matching SaveManager.musicVolume, but only on frames
 * when the static musicImageRefresh flag is set. Start raises the flag so the first frame shows
 * the right image, and Update lowers it after refreshing.
 */
using UnityEngine;

public class MusicVolumeImages : MonoBehaviour {

    public SpriteRenderer audioButton;
    public Sprite[] audioButtonTextures;
    /// <summary>
    /// Static, so any code can request a refresh. The first instance whose Update runs clears it,
    /// and other instances then see false that frame.
    /// </summary>
    public static bool musicImageRefresh = false;
	
    // Use this for initialization
    void Start () {
        musicImageRefresh = true;
    }
    
    // Update is called once per frame
    void Update () {
        if(musicImageRefresh){
            // Uses exact float equality against eleven steps; for example, 0.3 selects index 3.
            // Any other value leaves the sprite as it was, but the flag is still cleared.
            // audioButtonTextures needs at least 11 entries.
            if(SaveManager.musicVolume == 0.0f){ //off
              audioButton.sprite = audioButtonTextures[0]; 
            }else if(SaveManager.musicVolume  == 0.1f){ //10
              audioButton.sprite = audioButtonTextures[1]; 
            }else if(SaveManager.musicVolume == 0.2f){//20
              audioButton.sprite = audioButtonTextures[2]; 
            }else if(SaveManager.musicVolume == 0.3f){ //30
              audioButton.sprite = audioButtonTextures[3]; 
            }else if(SaveManager.musicVolume == 0.4f){ //40
              audioButton.sprite = audioButtonTextures[4]; 
            }else if(SaveManager.musicVolume == 0.5f){ //50
              audioButton.sprite = audioButtonTextures[5]; 
            }else if(SaveManager.musicVolume == 0.6f){ //60
              audioButton.sprite = audioButtonTextures[6]; 
            }else if(SaveManager.musicVolume == 0.7f){ //70
              audioButton.sprite = audioButtonTextures[7]; 
            }else if(SaveManager.musicVolume == 0.8f){ //80
              audioButton.sprite = audioButtonTextures[8]; 
            }else if(SaveManager.musicVolume == 0.9f){ //90
              audioButton.sprite = audioButtonTextures[9]; 
            }else if(SaveManager.musicVolume == 1.0f){ //100
              audioButton.sprite = audioButtonTextures[10]; 
            }

            musicImageRefresh = false;
        }
    }
}
