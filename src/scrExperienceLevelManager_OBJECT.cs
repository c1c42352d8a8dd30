/*
 * Keeps the best score in PlayerPrefs under key_BestScore. Awake registers the first instance and
 * writes 0 when the key is missing, so the stored value exists from the first run on. Other
 * scripts read it through the instance.
 */
using UnityEngine;

public class scrExperienceLevelManager_OBJECT : MonoBehaviour {

	//PlayerPrefs keys
	private const string key_BestScore = "key_BestScore";

	//game object script !!!
	private static scrExperienceLevelManager_OBJECT _instance;
	public static scrExperienceLevelManager_OBJECT instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrExperienceLevelManager_OBJECT>();
		else Destroy (gameObject);

		//initialization of pref if first time playing 
		if (!PlayerPrefs.HasKey (key_BestScore)) {
			PlayerPrefs.SetInt (key_BestScore, 0);
		}
	}

	public int GetPlayerPref_BestScore() {
		return PlayerPrefs.GetInt (key_BestScore);
	}
}
