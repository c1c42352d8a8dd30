using UnityEngine;

public class scrUNDEAD_LivesManager_OBJECT : MonoBehaviour {

	//PlayerPrefs keys
	private const string key_remainingLives = "key_remainingLives";		//value from 0 to 5
	public const string key_dayThatRechargingStarted = "key_dayThatRechargingStarted";		//value from 0 to 31
	public const string key_timeWhenRechargingStarted = "key_timeWhenRechargingStarted";		//value from 0 to 1440

	//game object script !!!
	private static scrUNDEAD_LivesManager_OBJECT _instance;
	public static scrUNDEAD_LivesManager_OBJECT instance {
		get {return _instance;}
	}

	
	void Awake () {
		//always not destroyable
		if (_instance == null)
			 _instance = FindObjectOfType <scrUNDEAD_LivesManager_OBJECT>();
		else Destroy (gameObject);
		DontDestroyOnLoad (gameObject);  //for switching scenes

		System.DateTime current = System.DateTime.Now;   //since we are in Awake we don't have to worry about overlap with public function GetPlayerPref_TimeWhenRechargingStarted
		//initialization of pref if first time playing 
		if (!PlayerPrefs.HasKey (key_remainingLives)) {
			PlayerPrefs.SetInt (key_remainingLives, 5);   												//first time playing permits 5 lives
			PlayerPrefs.SetInt (key_dayThatRechargingStarted, current.Day);   							//last day we were online
			PlayerPrefs.SetInt (key_timeWhenRechargingStarted, 60 * current.Hour + current.Minute);   	//last time we checked on time
		} else {}
	
	}

////////////////////////////////////////////////   dayThatRechargingStarted
	public int GetPlayerPref_DayThatRechargingStarted() {
		return PlayerPrefs.GetInt (key_dayThatRechargingStarted);
	}
	public void SetPlayerPref_DayThatRechargingStarted(int newValue) {
		PlayerPrefs.SetInt (key_dayThatRechargingStarted, newValue);
	}
////////////////////////////////////////////////   timeWhenRechargingStarted
	public int GetPlayerPref_TimeWhenRechargingStarted() {
		return PlayerPrefs.GetInt (key_timeWhenRechargingStarted);
	}
	public void SetPlayerPref_TimeWhenRechargingStarted(int newValue) {
		PlayerPrefs.SetInt (key_timeWhenRechargingStarted, newValue);
	}
////////////////////////////////////////////////   remainingLives
	public int GetPlayerPref_RemainingLives() {
		return PlayerPrefs.GetInt (key_remainingLives);
	}
	
	public void SetPlayerPref_RemainingLives(int newValue) {
		PlayerPrefs.SetInt (key_remainingLives, newValue);
	}


}
