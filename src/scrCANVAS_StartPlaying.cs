/*
 * Runs the countdown before play begins. Start hides the timer text, disables the four game
 * buttons and pauses the remaining-time timer; a coroutine then shows the count and GO, re-enables
 * the buttons, starts the time countdown and deactivates this canvas.
 */
using UnityEngine;
using UnityEngine.UI ;
using System.Collections;

public class scrCANVAS_StartPlaying : MonoBehaviour {

	public GameObject timerText_object ;
	public Text timer_text ;
	public Text currentArea_text ;

	void Start() {
		// We want to hide this if it is not hidden

		if (timerText_object.activeSelf) {
			timerText_object.SetActive(false) ;
		}

		scrLower_panel.instance.DisableTheFourGameButtons() ;

		scrRemainingTimeManager_OBJECT.instance.PauseTimer() ;

		currentArea_text.text = "AREA 1" ;

		StartCoroutine(corouStartCountdownForPlaying()) ;
	}

	IEnumerator corouStartCountdownForPlaying() {

		yield return new WaitForSeconds(0.5f) ;

		// Trace: 3 appears after 0.5 s, then 2, 1 and GO at 0.5 s steps; the loop ends at 0, and
		// GO stays for another 0.5 s, about 2.5 s in all.
		int timeToCount = 3 ;
		timer_text.text = timeToCount.ToString() ;
		timerText_object.SetActive(true) ;

		while (timeToCount>0) {
			yield return new WaitForSeconds(0.5f) ;
			timeToCount-- ;

			if (timeToCount>0) {
				timer_text.text = timeToCount.ToString() ;
			} else if (timeToCount==0) {
				timer_text.text = "GO";
			}
		}

		yield return new WaitForSeconds(0.5f) ;

		scrLower_panel.instance.EnableTheFourGameButtons() ;

		scrRemainingTimeManager_OBJECT.instance.StartCountdown() ;
		this.gameObject.SetActive(false) ;
	}
}
