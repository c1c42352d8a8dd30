using UnityEngine;

public class scrUNDEAD_HasFinishedGame : MonoBehaviour {

	//PlayerPrefs keys
	private const string key_HasFinishedGameAtLeastOnce = "key_HasFinishedGameAtLeastOnce";		//-1 to false		1 to true
	private const string key_BestTimeThatHaveFinishedGameWith = "key_BestTimeThatHaveFinishedGameWith";	//in seconds !

	//game object script !!!
	private static scrUNDEAD_HasFinishedGame _instance;
	public static scrUNDEAD_HasFinishedGame instance {
		get {return _instance;}
	}


	/// <summary>
	/// The first instance takes the static slot through FindObjectOfType; any later copy gets
	/// Destroy.
	/// </summary>
	void Awake () {
		//always not destroyable
		if (_instance == null)
			 _instance = FindObjectOfType <scrUNDEAD_HasFinishedGame>();
		else Destroy (gameObject);
		DontDestroyOnLoad (gameObject);  //for switching scenes

		//initialization of pref if first time playing 
		if (!PlayerPrefs.HasKey (key_HasFinishedGameAtLeastOnce)) {
			// -1 stands for false; the best time starts at 0 so its key exists before any finished
			// run.
			PlayerPrefs.SetInt (key_HasFinishedGameAtLeastOnce, -1);            //first time playing we assign false convention
			PlayerPrefs.SetInt (key_BestTimeThatHaveFinishedGameWith, 0);       //first time playing we assign 0 to stay initialized
		} else {}
	
	}

	///////////////////////////////////////////   HasFinishedGameAtLeastOnce
	//Get function			convention 1 to true  -1 to false
	public bool GetPlayerPref_HasFinishedGameAtLeastOnce() {	
		// Any stored value other than 1 reads as false, including 0 from a missing key.
		if (PlayerPrefs.GetInt (key_HasFinishedGameAtLeastOnce) == 1) {
			return true;
		} else if (PlayerPrefs.GetInt (key_HasFinishedGameAtLeastOnce) == -1) {
			return false;
		} else {
			return false;
		}
	}
	
	//Set function			convention 1 to true  -1 to false
	public void SetPlayerPref_HasFinishedGameAtLeastOnce(bool newValue) {
		if (newValue) {
			PlayerPrefs.SetInt (key_HasFinishedGameAtLeastOnce, 1);
		} else if (!newValue) {
			PlayerPrefs.SetInt (key_HasFinishedGameAtLeastOnce, -1);
		} else {
			PlayerPrefs.SetInt (key_HasFinishedGameAtLeastOnce, -1);
		}
	}


	///////////////////////////////////////////   BestTimeThatHaveFinishedGameWith
	public int GetPlayerPref_BestTimeThatHaveFinishedGameWith() {
		// Returns 0 when nothing has been stored. Units are seconds.
		return PlayerPrefs.GetInt (key_BestTimeThatHaveFinishedGameWith);
	}
	
	/// <summary>
	/// Overwrites with no comparison, so the caller must check that the new time is better.
	/// </summary>
	public void SetPlayerPref_BestTimeThatHaveFinishedGameWith(int newValue) {
		PlayerPrefs.SetInt (key_BestTimeThatHaveFinishedGameWith, newValue);
	}
}
