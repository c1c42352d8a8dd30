/*
 * Remaining-time panel: shows the time rounded up to whole seconds, coloured green, yellow or red,
 * and plays time-lost and time-gained animations through two bool parameters on the canvas
 * animator.
 */
using UnityEngine;
using UnityEngine.UI ;
using System.Collections;

public class scrRemainingTime_panel : MonoBehaviour {

	private const string animatorBool_isTimeLost = "boolIsTimeLost" ;
	private const string animatorBool_isTimeGained = "boolIsTimeGained" ;

	public Text textOfThisPanel ;

	public Text timeGained_text ;

	public Animator animatorFromCanvas ;

	void Awake() {
		textOfThisPanel.color = Color.green ;
	}

	public void UpdateRemaingTime_panel(float currentRemainingTime) {
		int timeInt = Mathf.CeilToInt(currentRemainingTime) ;
		textOfThisPanel.text = timeInt.ToString() ;

		// At exactly 20 neither branch runs, so the previous colour stays; for example, 25 is
		// green, 15 is yellow and 9 is red.
		if (timeInt>20) {
			textOfThisPanel.color = Color.green ;
		} else if (timeInt<20) {
			textOfThisPanel.color = Color.yellow ;
			if (timeInt<10) {
				textOfThisPanel.color = Color.red ;
			}
		}
	}








	public void ShowTimeLost(int valueToLose) {
		StartCoroutine(corouShowTimeLost(valueToLose)) ;
	}

	IEnumerator corouShowTimeLost(int valueToLose)  {
		// The bool is cleared, then set again one frame later, so the animator sees a change even
		// when an earlier call already left it true.
		animatorFromCanvas.SetBool(animatorBool_isTimeLost, false) ;

		// So that it will show the change of boolean anyway
		yield return null ;

		animatorFromCanvas.SetBool(animatorBool_isTimeLost, true) ;
	}

	public void ShowTimeGained(int valueToGain) {
		StartCoroutine(corouShowTimeGained(valueToGain)) ;
	}

	IEnumerator corouShowTimeGained(int valueToGain)  {
		// The gained amount is shown with a plus sign, so 5 becomes "+5".
		timeGained_text.text = "+" + valueToGain.ToString() ;

		animatorFromCanvas.SetBool(animatorBool_isTimeGained, false) ;
		
		// So that it will show the change of boolean anyway
		yield return null ;
		
		animatorFromCanvas.SetBool(animatorBool_isTimeGained, true) ;
	}
}
