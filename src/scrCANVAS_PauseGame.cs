/*
 * Pause menu buttons, each of which first unpauses time; Continue then re-enables the four game
 * buttons and hides this menu, while Restart and Quit show the loading canvas and load a scene.
 */
using UnityEngine;

public class scrCANVAS_PauseGame : MonoBehaviour {

	public GameObject canvasWaitWhileLoading_OBJECT ;

	public void DoOnClick_Continue_button() {
		scrTimeManipulationManager_OBJECT.instance.UnpauseGame() ;
		scrLower_panel.instance.EnableTheFourGameButtons() ;
		this.gameObject.SetActive(false) ;
	}

	public void DoOnClick_Restart_button() {
		scrTimeManipulationManager_OBJECT.instance.UnpauseGame() ;
		canvasWaitWhileLoading_OBJECT.SetActive(true) ;
		// Reloading by the current scene's index restarts the same level.
		Application.LoadLevel( Application.loadedLevel) ;
	}

	public void DoOnClick_Quit_button() {
		scrTimeManipulationManager_OBJECT.instance.UnpauseGame() ;
		canvasWaitWhileLoading_OBJECT.SetActive(true) ;
		Application.LoadLevel("StartScene") ;
	}
}
