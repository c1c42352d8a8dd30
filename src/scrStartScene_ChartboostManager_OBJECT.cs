/*
 * Asks the ad service for a rewarded video on click and, while enabled, listens for the watched
 * event, which sets the remaining lives to 5. Another button quits the application.
 */
using UnityEngine;

public class scrStartScene_ChartboostManager_OBJECT : MonoBehaviour {

	//game object script !!!
	private static scrStartScene_ChartboostManager_OBJECT _instance;
	public static scrStartScene_ChartboostManager_OBJECT instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrStartScene_ChartboostManager_OBJECT>();
		else Destroy (gameObject);
	}

	void OnEnable() {
		AdService.RewardedVideoWatched += DoWhenRewardedVideoWatched ;
	}

	/// <summary>
	/// The event is static, so unsubscribing here stops a disabled manager from still being called.
	/// </summary>
	void OnDisable() {
		AdService.RewardedVideoWatched -= DoWhenRewardedVideoWatched ;
	}

	public void DoOnClick_Chartboost_button() {
		AdService.RequestRewardedVideo() ;
	}

	// Only a watched video gives the lives back
	void DoWhenRewardedVideoWatched() {
		scrUNDEAD_LivesManager_OBJECT.instance.SetPlayerPref_RemainingLives(5) ;
	}

	public void DoOnClick_QUIT_GAME_button() {
		Application.Quit() ;
	}
}
