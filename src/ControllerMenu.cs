/*
 * Keeps references to four menu panels and the main menu's buttons, and checks each frame which of
 * those panels is currently active in the scene.
 */
using UnityEngine;

public class ControllerMenu : MonoBehaviour 
{
	public GameObject mainMenu;
	public GameObject optionsMenu;
	public GameObject shipSelectMenu;
	public GameObject gameplayMenu;
	public GameObject[] mainMenuButtons;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mainMenu.gameObject.activeSelf == true)
		{
		}
		if(optionsMenu.gameObject.activeSelf == true)
		{
		}
		if(shipSelectMenu.gameObject.activeSelf == true)
		{
		}
		if(gameplayMenu.gameObject.activeSelf == true)
		{
		}



	}
}
