using UnityEngine;

public class scrUNDEAD_MusicOnOffManager_OBJECT : MonoBehaviour {

	//PlayerPrefs keys
	private const string key_MusicOnOff = "key_MusicOnOff";		//1 for music 	-1 no music	

	//game object script !!!
	private static scrUNDEAD_MusicOnOffManager_OBJECT _instance;
	public static scrUNDEAD_MusicOnOffManager_OBJECT instance {
		get {return _instance;}
	}
	
	
	void Awake () {
		//always not destroyable
		if (_instance == null)
			 _instance = FindObjectOfType <scrUNDEAD_MusicOnOffManager_OBJECT>();
		else Destroy (gameObject);
		DontDestroyOnLoad (gameObject);  //for switching scenes
		

		//initialization of pref if first time playing 
		if (!PlayerPrefs.HasKey (key_MusicOnOff)) {
			PlayerPrefs.SetInt (key_MusicOnOff, 1);        //we place on by default with the 1 true convention
		} else {}
	}
	
	///////////////////////////////////////////   MusicOnOff
	//Get function			convention 1 to true  -1 to false
	public bool GetPlayerPref_MusicOnOff() {	
		if (PlayerPrefs.GetInt (key_MusicOnOff) == 1) {
			return true;
		} else if (PlayerPrefs.GetInt (key_MusicOnOff) == -1) {
			return false;
		} else {		//fool proof
			return true;
		}
	}
	
	//Set function			convention 1 to true  -1 to false
	public void SetPlayerPref_MusicOnOff(bool newValue) {
		if (newValue) {
			PlayerPrefs.SetInt (key_MusicOnOff, 1);
		} else if (!newValue) {
			PlayerPrefs.SetInt (key_MusicOnOff, -1);
		}
	}
}
