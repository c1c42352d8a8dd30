using UnityEngine;

public class scrNotInGameAudioManager_OBJECT : MonoBehaviour {

	public AudioSource thisAudioSource ;

	//game object script !!!
	private static scrNotInGameAudioManager_OBJECT _instance;
	public static scrNotInGameAudioManager_OBJECT instance {
		get {return _instance;}
	}

	/// <summary>
	/// Kept through the menu scenes; the start menu destroys it before the game scene.
	/// </summary>
	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrNotInGameAudioManager_OBJECT>();
		else Destroy (gameObject);
		DontDestroyOnLoad (gameObject);  //for switching scenes
	}

	void Start () {
		if (scrUNDEAD_MusicOnOffManager_OBJECT.instance.GetPlayerPref_MusicOnOff()) {
			PlayNotInGameMusic() ;
		}
	}

	public void PlayNotInGameMusic() {
		if (!thisAudioSource.isPlaying) {
			thisAudioSource.Play() ;
		}
	}

	public void StopNotInGameMusic() {
		thisAudioSource.Stop() ;
	}
}
