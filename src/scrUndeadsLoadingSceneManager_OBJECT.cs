/*
 * First loading scene: it resets the time scale to 1, hides the logo, shows it a frame later, and
 * after 1.5 seconds loads the start scene.
 */
using UnityEngine;
using System.Collections;

public class scrUndeadsLoadingSceneManager_OBJECT : MonoBehaviour {

	public GameObject canvasLogo_OBJECT ;

	// Use this for initialization
	void Start () {
		// WaitForSeconds runs on scaled time, so a zero time scale left over would stall the wait
		// below.
		Time.timeScale = 1 ;

		canvasLogo_OBJECT.SetActive(false) ;

		StartCoroutine(corouLoadStartScene()) ;
	}
	
	IEnumerator corouLoadStartScene() {

		yield return null ;

		canvasLogo_OBJECT.SetActive(true) ;

		yield return new WaitForSeconds(1.5f) ;

		// Call the main scene now
		Application.LoadLevel("StartScene");
	}
}
