/*
 * Pauses and resumes the game through Time.timeScale (0 or 1), which scales Time.deltaTime, so
 * scaled timers such as the remaining-time countdown stop.
 */
using UnityEngine;

public class scrTimeManipulationManager_OBJECT : MonoBehaviour {

	//game object script !!!
	private static scrTimeManipulationManager_OBJECT _instance;
	public static scrTimeManipulationManager_OBJECT instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrTimeManipulationManager_OBJECT>();
		else Destroy (gameObject);
	}

	public void PauseGame() {
		Time.timeScale = 0 ;
	}

	public void UnpauseGame() {
		Time.timeScale = 1 ;
	}
}
