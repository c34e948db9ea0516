using UnityEngine;
using UnityEngine.UI;

/****
 * Scene 2D
 * When some exit button pressed:
 *	set up confirmation panel with a chosen scene name;
 * 	load/unload this panel as well.
 ****/
public class ExitButtonGameplayHandler : MonoBehaviour {

	public string GameplayExitSceneName;

	void Start ()
	{
		Time.timeScale = 0; // stop physics while confirmattion panel is on
		AdInitializer.ShowGameplayExitDialogueAdd ();
		GameplayExitSceneName = MASHGameplaySettings.getMAIN_MENU_NAME(); // main menu scene name by default
	}

	public void ExitGameplayNoPressed()
	{
		// continue gameplay
		Time.timeScale = 1; // continue physics
		// Destroying this object closes the dialog.
		Destroy(gameObject); // destroy itself
	}

	public void ExitGameplayYesPressed()
	{
		// load main menu
		Time.timeScale = 1; // must be set back for en other time than exit clicked
		Application.LoadLevel(GameplayExitSceneName);
		AdInitializer.ShowBackToMainMenuScreenAdd();
	}

	void Update () {
	
	}
}
