/*
 * Counts the remaining time down by the scaled frame time once StartCountdown is called, adds time
 * granted at checkpoints, and sends the value to the panel every Update. Awake copies startingTime
 * into CurrentTime, so startingTime must be set before Awake runs.
 */
using UnityEngine;

public class scrRemainingTimeManager_OBJECT : MonoBehaviour {

	public float startingTime ;

	public scrRemainingTime_panel remainingTime_panel ;

	[HideInInspector] public float CurrentTime ;

	// Set by a reached checkpoint, added on the next Update
	[HideInInspector] public float TimeToBeGivenAtCheckpoint ;

	private bool isCountingDown ;

	//game object script !!!
	private static scrRemainingTimeManager_OBJECT _instance;
	public static scrRemainingTimeManager_OBJECT instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrRemainingTimeManager_OBJECT>();
		else Destroy (gameObject);

		CurrentTime = startingTime ;
	}

	void Update () {
		if (TimeToBeGivenAtCheckpoint != 0) {
			// A grant is added even while paused; e.g. 10 given at 4.2 left makes 14.2 and the
			// panel shows 10. After the countdown stopped at 0, a grant raises the time but does
			// not restart it.
			CurrentTime += TimeToBeGivenAtCheckpoint ;
			remainingTime_panel.ShowTimeGained(Mathf.CeilToInt(TimeToBeGivenAtCheckpoint)) ;
			TimeToBeGivenAtCheckpoint = 0 ;
		}

		if (isCountingDown) {
			CurrentTime -= Time.deltaTime ;
			// At 0 the countdown only stops
			if (CurrentTime <= 0) {
				CurrentTime = 0 ;
				isCountingDown = false ;
			}
		}

		remainingTime_panel.UpdateRemaingTime_panel(CurrentTime) ;
	}

	public void PauseTimer() {
		isCountingDown = false ;
	}

	public void StartCountdown() {
		isCountingDown = true ;
	}
}
