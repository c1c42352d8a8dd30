/*
 * Moves play from one platform bunch to the next. When HasPlayerReachedCheckpoint is set, the next
 * Update clears it and activates the bunch after the one that ended, or wins the game after the
 * last. Winning stops the countdown, disables the game buttons, records the finish and any better
 * whole-second remaining time, then shows the won canvas.
 */
using UnityEngine;

public class scrPlayer_DoWhenCheckpointPlatformIsReached : MonoBehaviour {

	// In play order; only the first is active at start
	public GameObject[] platformBunches_OBJECTS ;

	public GameObject canvasWonGame_OBJECT ;

	[HideInInspector] public bool HasPlayerReachedCheckpoint ;
	[HideInInspector] public int WhatPlatformBunchEnded_WhenCurrentCheckpointReached ;

	//game object script !!!
	private static scrPlayer_DoWhenCheckpointPlatformIsReached _instance;
	public static scrPlayer_DoWhenCheckpointPlatformIsReached instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrPlayer_DoWhenCheckpointPlatformIsReached>();
		else Destroy (gameObject);
	}

	void Update () {
		if (HasPlayerReachedCheckpoint) {
			HasPlayerReachedCheckpoint = false ;

			// With two bunches, an ended index of 0 gives 1, which is activated; 1 gives 2, equal
			// to Length, so the game is won.
			int nextPlatformBunch = WhatPlatformBunchEnded_WhenCurrentCheckpointReached + 1 ;
			if (nextPlatformBunch < platformBunches_OBJECTS.Length) {
				platformBunches_OBJECTS[nextPlatformBunch].SetActive(true) ;
			} else {
				WinGame() ;
			}
		}
	}

	void WinGame() {
		scrRemainingTimeManager_OBJECT.instance.PauseTimer() ;
		scrLower_panel.instance.DisableTheFourGameButtons() ;

		scrUNDEAD_HasFinishedGame.instance.SetPlayerPref_HasFinishedGameAtLeastOnce(true) ;

		// Whole seconds, as the won canvas shows them
		int remainingTimeInt = Mathf.CeilToInt(scrRemainingTimeManager_OBJECT.instance.CurrentTime) ;
		if (remainingTimeInt > scrUNDEAD_HasFinishedGame.instance.GetPlayerPref_BestTimeThatHaveFinishedGameWith()) {
			scrUNDEAD_HasFinishedGame.instance.SetPlayerPref_BestTimeThatHaveFinishedGameWith(remainingTimeInt) ;
		}

		canvasWonGame_OBJECT.SetActive(true) ;
	}
}
