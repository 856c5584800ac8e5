using UnityEngine;

/// <summary>
/// Shows the sprite from buttonTextures at SaveManager.language, so the array needs an entry for
/// every language index.
/// </summary>
public class LanguageGFXSwapper : MonoBehaviour {
    private SpriteRenderer button;
    public Sprite[] buttonTextures;
	// Use this for initialization
	void Start () {
        button = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
        // Checked every frame so the button follows a language change made while it is visible.
        if (button.sprite != buttonTextures[SaveManager.language])
        {
            button.sprite = buttonTextures[SaveManager.language];
        }
    }
}
