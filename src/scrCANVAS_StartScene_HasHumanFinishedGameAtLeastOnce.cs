/*
 * If the saved preferences say the game has been finished at least once, shows the medal panel
 * with the best finishing time; otherwise hides that panel. This runs once, on Start.
 */
using UnityEngine;

public class scrCANVAS_StartScene_HasHumanFinishedGameAtLeastOnce : MonoBehaviour {

	public GameObject humanHasFinishedGameMedal_panel ;

	public UnityEngine.UI.Text bestTime_text ;

	void Start() {
		if (scrUNDEAD_HasFinishedGame.instance.GetPlayerPref_HasFinishedGameAtLeastOnce()) {

			int bestTime ;
			bestTime = scrUNDEAD_HasFinishedGame.instance.GetPlayerPref_BestTimeThatHaveFinishedGameWith() ;

			bestTime_text.text = bestTime.ToString() ;

			humanHasFinishedGameMedal_panel.SetActive(true) ;
		} else {
			humanHasFinishedGameMedal_panel.SetActive(false) ;
		}
	}
}
