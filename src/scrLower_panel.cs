/*
 * Holds the four game buttons and the pause canvas. A click on pause freezes time through
 * scrTimeManipulationManager_OBJECT, makes every button non-interactable and shows the pause
 * canvas. EnableTheFourGameButtons gives back only the button part.
 */
using UnityEngine;
using UnityEngine.UI ;

public class scrLower_panel : MonoBehaviour {

	public Button[] theFourGameButtons ;

	public GameObject canvasPauseGame_OBJECT ;

	//game object script !!!
	private static scrLower_panel _instance;
	public static scrLower_panel instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrLower_panel>();
		else Destroy (gameObject);
	}

	public void EnableTheFourGameButtons() {
		for (int i=0; i < theFourGameButtons.Length; i++) {
			theFourGameButtons[i].interactable = true ;
		}
	}

	public void DisableTheFourGameButtons() {
		for (int i=0; i < theFourGameButtons.Length; i++) {
			theFourGameButtons[i].interactable = false ;
		}
	}

	public void DoOnClick_Pause_button() {
		scrTimeManipulationManager_OBJECT.instance.PauseGame() ;
		DisableTheFourGameButtons() ;
		canvasPauseGame_OBJECT.SetActive(true) ;
	}
}
