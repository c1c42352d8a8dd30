/*
 * Holds the list of platforms in play, reached through the static instance.
 * PopulateListOfPlatforms stores the caller's list object itself, not a copy, so later changes the
 * caller makes to it show here.
 */
using UnityEngine;
using System.Collections.Generic;

public class scrPlatformCounterManager_OBJECT : MonoBehaviour {

	// The platforms of the bunch now in play
	public List<classPlatform> listOfPlatformsInPlay ;

	//game object script !!!
	private static scrPlatformCounterManager_OBJECT _instance;
	public static scrPlatformCounterManager_OBJECT instance {
		get {return _instance;}
	}

	void Awake () {
		if (_instance == null)
			 _instance = FindObjectOfType <scrPlatformCounterManager_OBJECT>();
		else Destroy (gameObject);
	}

	public void PopulateListOfPlatforms(List<classPlatform> platformsOfBunch) {
		listOfPlatformsInPlay = platformsOfBunch ;
	}
}
