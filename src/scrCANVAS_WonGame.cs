/*
 * Win screen. When enabled it reads the remaining time and rounds it up to whole seconds for the
 * message, so 12.3 shows as 13; Continue reloads the current scene and Quit loads the start scene,
 * each after showing the loading canvas.
 */
using UnityEngine;
using UnityEngine.UI ;

public class scrCANVAS_WonGame : MonoBehaviour {

	public GameObject canvasWaitWhileLoading_OBJECT ;

	public Text congratulations_text ;

    private void OnEnable()
    {
		float remainingTime = scrRemainingTimeManager_OBJECT.instance.CurrentTime;
		int remainingTimeInt = Mathf.CeilToInt(remainingTime);
        congratulations_text.text = "Congratulations!\n\n" + "You have completed the game with " + remainingTimeInt.ToString() + " seconds remaining.\n\nTry again, or return to main screen?"; 
    }

    public void DoOnClick_Continue_button() {
		canvasWaitWhileLoading_OBJECT.SetActive(true) ;
		Application.LoadLevel( Application.loadedLevel) ;
	}

	public void DoOnClick_Quit_button() {
		canvasWaitWhileLoading_OBJECT.SetActive(true) ;
		Application.LoadLevel("StartScene") ;
	}




}
