/*
 * Each frame this reads either the mouse or every touch, depending on useTouch, and turns the
 * pointer into a world point on the z = 0 plane. It then does a 2D raycast with zero direction at
 * that point to find the collider under it. On desktop, hovering a named object writes a menu
 * selection index into static fields on GUIManager or Gameplay. Pressing an object tagged "Button"
 * grows its scale by 0.01, and releasing shrinks it and reports the object's name to
 * guiManager.ButtonPressed. The fields hit, button, tempPos and tempPosOrig carry that state
 * between frames, and a release only acts while button is set by an earlier press.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

    /// <summary>
    /// Receives the GameObject name of each button on release.
    /// </summary>
    public GUIManager guiManager;
    /// <summary>
    /// -1 sets every bit, so the raycast sees all layers unless this is narrowed in the inspector.
    /// </summary>
    public LayerMask mask = -1;
    public bool useTouch = false;

    /// <summary>
    /// Shared between the hover and press logic. In touch mode it is only refreshed in the Began
    /// and Moved phases.
    /// </summary>
    private RaycastHit2D hit;
    private Vector3 inputPos;
    /// <summary>
    /// tempPosOrig is the scale read at press time, and tempPos is the scale written on press and
    /// on release.
    /// </summary>
    private Vector3 tempPos, tempPosOrig;
    /// <summary>
    /// The currently pressed button transform. Null means nothing is pressed, and ButtonReleased
    /// sets it back to null.
    /// </summary>
    private Transform button;


	
	// Update is called once per frame
	void Update () {
	
		// Checked every frame, so changing useTouch at runtime takes effect on the next frame.
		if (useTouch) {
            GetTouches();
        } else {
            GetClicks();
        }
	
	}



    void GetClicks(){

        inputPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
        // Forcing z to 0 puts the ray origin in the plane of the 2D colliders.
        inputPos.z = 0;

        // A zero-direction ray acts as a point test: it returns a collider on a mask layer that
        // overlaps inputPos.
        hit = Physics2D.Raycast(inputPos, new Vector2(0, 0), 0.1f, mask);
        if(hit.collider != null){ 
            // Hover selection runs every frame whether or not a button is held. For example,
            // resting the pointer on "Options" sets mainMenuSelected to 2.
            if(GUIManager.mouseVisible && !GUIManager.disableTouch){ //for desktop
                // Several names map to one index; the play button and both arrows all select entry
                // 1.
                if (hit.transform.name == "MainPlayButton"){GUIManager.mainMenuSelected = 1;} 
                if (hit.transform.name == "Menu_ArrowLeft"){GUIManager.mainMenuSelected = 1;} 
                if (hit.transform.name == "Menu_ArrowRight"){GUIManager.mainMenuSelected = 1;} 
                if (hit.transform.name == "Options"){GUIManager.mainMenuSelected = 2;}
                if (hit.transform.name == "Exit"){GUIManager.mainMenuSelected = 3;} 
                //Options Menu
                if (hit.transform.name == "Language_ArrowLeft"){GUIManager.optionsMenuSelected = 0;} 
                if (hit.transform.name == "Language_ArrowRight"){GUIManager.optionsMenuSelected = 0;} 
                if (hit.transform.name == "Language"){GUIManager.optionsMenuSelected = 0;}
                if (hit.transform.name == "AudioEnabler"){GUIManager.optionsMenuSelected = 1;} 
                if (hit.transform.name == "SFX_ArrowLeft"){GUIManager.optionsMenuSelected = 1;} 
                if (hit.transform.name == "SFX_ArrowRight"){GUIManager.optionsMenuSelected = 1;}
                if (hit.transform.name == "MusicEnabler"){GUIManager.optionsMenuSelected = 2;} 
                if (hit.transform.name == "Music_ArrowLeft"){GUIManager.optionsMenuSelected = 2;} 
                if (hit.transform.name == "Music_ArrowRight"){GUIManager.optionsMenuSelected = 2;}
                if (hit.transform.name == "VibrateToggle"){GUIManager.optionsMenuSelected = 3;}
                if (hit.transform.name == "VideoMenu"){GUIManager.optionsMenuSelected = 4;}
                if (hit.transform.name == "CustomControls"){GUIManager.optionsMenuSelected = 5;}
                if (hit.transform.name == "BackOptions"){GUIManager.optionsMenuSelected = 6;}
                //video menu
                if (hit.transform.name == "ResArrowL"){GUIManager.videoMenuSelected = 2;}
                if (hit.transform.name == "ResArrowR"){GUIManager.videoMenuSelected = 2;}
                if (hit.transform.name == "ApplyButton"){GUIManager.videoMenuSelected = 2;}
                if (hit.transform.name == "Windowed"){GUIManager.videoMenuSelected = 3;}
                if (hit.transform.name == "Vsync"){GUIManager.videoMenuSelected = 4;}
                if (hit.transform.name == "BackToOptions"){GUIManager.videoMenuSelected = 5;}
                //controls menu
                if (hit.transform.name == "SetControls"){GUIManager.controlsMenuSelected = 1;}
                if (hit.transform.name == "SetToDefault"){GUIManager.controlsMenuSelected = 2;}
                if (hit.transform.name == "BackToOptions2"){GUIManager.controlsMenuSelected = 3;}
                //gameplay menu
                if (hit.transform.name == "TweetScore"){GUIManager.gameplayMenuSelected = 1;}
                if (hit.transform.name == "LeaderBoards"){GUIManager.gameplayMenuSelected = 2;}
                if (hit.transform.name == "GoButton"){GUIManager.gameplayMenuSelected = 3;}
                if (hit.transform.name == "BackFromGame"){GUIManager.gameplayMenuSelected = 4;}
                //thanks menu
                if (hit.transform.name == "Thx_Twitter"){GUIManager.thanksMenuSelected = 1;}
                if (hit.transform.name == "Thx_OtherProjects"){GUIManager.thanksMenuSelected = 2;}
                if (hit.transform.name == "Thx_Website"){GUIManager.thanksMenuSelected = 3;}
                if (hit.transform.name == "CloseThanks"){GUIManager.thanksMenuSelected = 4;}
                //pause menu
				if (hit.transform.name == "Pause-ResumeRound"){Gameplay.pauseMenuMenuSelected = 2;}
				if (hit.transform.name == "Pause-EndRound"){Gameplay.pauseMenuMenuSelected = 1;}
                //instruction menu
                if (hit.transform.name == "GoButton"){GUIManager.instructMenuSelected = 1;}
            }
        }

        // These branches cover the first frame the button is down, the frames it is held, and the
        // frame it is let go.
        if (Input.GetMouseButtonDown(0)){
            if(hit.collider != null){ 
                if(!GUIManager.disableTouch){
                    ButtonPressed(hit.transform);
                }
            }
        } else if(Input.GetMouseButton(0)){
            // Sliding off every collider while held counts as a release and fires the guiManager
            // action early.
            if(hit.collider == null)
            {
                if(button)
                {
                    ButtonReleased();
                }  
            }        
        } else if (Input.GetMouseButtonUp(0)){
            // A mouse-up releases whether or not the pointer is still over the button.
            if(button)
            {
                ButtonReleased();
            }
        }
    }


    /// <summary>
    /// Every touch is raycast at its own position.
    /// </summary>
    void GetTouches(){
         // All touches share the single button field, so only one button is tracked as pressed at
         // a time.
         foreach (Touch touch in Input.touches){
            inputPos = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 0));
            inputPos.z = 0;


                    if(touch.phase == TouchPhase.Began &&  touch.phase != TouchPhase.Canceled)
                    {
                        hit = Physics2D.Raycast(inputPos, new Vector2(0, 0), 0.1f, mask);
                        if(hit.collider != null && !GUIManager.disableTouch) { ButtonPressed(hit.transform);}
                        
                    }else if(touch.phase == TouchPhase.Moved)
                    {
                        // A finger moving off every collider releases the button early, as with
                        // the mouse.
                        hit = Physics2D.Raycast(inputPos, new Vector2(0, 0), 0.1f, mask);
                       if(hit.collider == null)
                       {
                            if(button)
                            {
                                ButtonReleased();
                            }  
                       }
                    }
                    else if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        // Stationary touches fall through every branch and change nothing.
                        if(button)
                       {
                           ButtonReleased();
                        } 
                       
                    }
            }
    }
    

    void ButtonPressed(Transform b)
    {
        // Objects without the "Button" tag are ignored, and any earlier button stays pressed.
        if(b.tag != "Button") { return;}

        button = b.transform;
        
        tempPosOrig = button.localScale;

        // For scale (1, 1) this gives tempPos (1.01, 1.01). The float comparison is exact.
        if (tempPos.x != tempPosOrig.x + 0.01f)
        {
            tempPos =button.localScale;
            tempPos.x += 0.01f;
            tempPos.y += 0.01f;
        }

        button.localScale = tempPos;
    }

    void ButtonReleased()
    {
        // Starting from scale 1.01 this gives 1.00, which undoes the press.
        if (tempPos.x != tempPosOrig.x - 0.01f)
        {
            tempPos = button.localScale;
            tempPos.x -= 0.01f;
            tempPos.y -= 0.01f;
        }
        
        button.localScale = tempPos;
        // The name is reported after the scale is restored. Clearing button afterwards makes later
        // release paths skip through their null guards.
        guiManager.ButtonPressed(button.gameObject.name);
        button = null;
    }
}
