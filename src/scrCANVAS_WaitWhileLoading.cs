/*
 * Loading overlay: each time it is enabled it shows one random tip and animates the please-wait
 * text, adding " ." every half second up to five times; disabling it stops the animation.
 */
using UnityEngine;
using UnityEngine.UI ;
using System.Collections;

public class scrCANVAS_WaitWhileLoading : MonoBehaviour {

	public Text pleaseWait_text ;

	public GameObject[] actualTips_OBJECTS ;


	void OnEnable() {
		EnableRandomTip() ;

		StartCoroutine(corouAddDotsToTextWhileLoading());
	}
	
	void OnDisable() {
		StopAllCoroutines() ;
	}

	IEnumerator corouAddDotsToTextWhileLoading() {
		pleaseWait_text.text = "Please wait\n." ;

		int counter = 0 ;

		while (this.gameObject.activeInHierarchy && counter < 5) {
			yield return new WaitForSeconds(0.5f) ;
			counter++ ;
			pleaseWait_text.text = pleaseWait_text.text + " ." ;
		}
	}

	void EnableRandomTip() {
		for (int i=0; i < actualTips_OBJECTS.Length; i++) {
			actualTips_OBJECTS[i].SetActive(false) ;
		}

		// The int overload of Random.Range excludes its upper bound, giving an index from 0 to
		// Length - 1.
		int randomNumber = Random.Range(0, actualTips_OBJECTS.Length) ;
		actualTips_OBJECTS[randomNumber].SetActive(true) ;
	}
}
