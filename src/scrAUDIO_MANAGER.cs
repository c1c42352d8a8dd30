/*
 * Plays the in-game music at Start only when the music on/off preference is on, and lets other
 * scripts stop it through the static instance.
 */
using UnityEngine;

public class scrAUDIO_MANAGER : MonoBehaviour {

	public AudioSource mainMusic_audioSource ;

	//game object script !!!
	private static scrAUDIO_MANAGER _instance;
	public static scrAUDIO_MANAGER instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrAUDIO_MANAGER>();
		else Destroy (gameObject);
	}

	void Start () {
		if (scrUNDEAD_MusicOnOffManager_OBJECT.instance.GetPlayerPref_MusicOnOff()) {
			mainMusic_audioSource.Play() ;
		}
	}

	public void StopPlayingMainMusic() {
		mainMusic_audioSource.Stop() ;
	}
}
