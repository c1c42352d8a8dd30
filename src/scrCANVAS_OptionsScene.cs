/*
 * Options screen buttons: back to the start scene, open the credits, and a music toggle that flips
 * the saved on/off preference and then stops or starts the menu music to match.
 */
using UnityEngine;

public class scrCANVAS_OptionsScene : MonoBehaviour {

	public void DoOnClick_BackButton() {
		Application.LoadLevel("StartScene") ;
	}


	public void DoOnClick_MusicButton() {
		bool currentlyInMusicMode;
		currentlyInMusicMode = scrUNDEAD_MusicOnOffManager_OBJECT.instance.GetPlayerPref_MusicOnOff() ;

		if ( currentlyInMusicMode ) {
			scrUNDEAD_MusicOnOffManager_OBJECT.instance.SetPlayerPref_MusicOnOff(false) ;
			scrNotInGameAudioManager_OBJECT.instance.StopNotInGameMusic() ;
		} else {
			scrUNDEAD_MusicOnOffManager_OBJECT.instance.SetPlayerPref_MusicOnOff(true) ;
			scrNotInGameAudioManager_OBJECT.instance.PlayNotInGameMusic() ;
		}
	}

	public void DoOnClick_CreditsButton() {
		Application.LoadLevel("CreditsScene") ;
	}
}
