/*
 * Start menu controller. Start shows the saved best score and hides the no-lives and loading
 * panels. Start checks the saved lives: with any left it loads the game scene in the background;
 * with none it locks the main panel and shows a panel whose two buttons, watch a video or decline,
 * both unlock it again.
 */
using UnityEngine;
using UnityEngine.UI ;
using System.Collections;

public class scrCANVAS_StartScene : MonoBehaviour {
	public Text highscore_text ;

	public CanvasGroup canvasGroup_Container_panel ;
	public GameObject canvasWaitWhileLoading ;

	public GameObject noLivesWatchVideoPanel_OBJECT ;



	void Start () {
		highscore_text.text = "HIGHSCORE\n" + scrExperienceLevelManager_OBJECT.instance.GetPlayerPref_BestScore().ToString() ;
		noLivesWatchVideoPanel_OBJECT.SetActive(false) ;

		canvasWaitWhileLoading.SetActive(false) ;
	}

	public void DoOnClick_StartButton() {
		int remainingLives;
		remainingLives = scrUNDEAD_LivesManager_OBJECT.instance.GetPlayerPref_RemainingLives();

		if (remainingLives>0) {
			StartCoroutine(corouAsynchLoadGameScene()) ;
		} else {
			// With interactable and raycast blocking off, clicks cannot reach the menu behind the
			// no-lives panel.
			canvasGroup_Container_panel.interactable = false ;
			canvasGroup_Container_panel.blocksRaycasts = false ;
			noLivesWatchVideoPanel_OBJECT.SetActive(true) ;
		}
	}

	IEnumerator corouAsynchLoadGameScene() {
		Destroy(GameObject.Find("NotInGameAudioManager_OBJECT")) ;

		canvasWaitWhileLoading.SetActive(true) ;

		AsyncOperation async = Application.LoadLevelAsync("GameScene") ;
		// Activation is held back so the loading canvas stays up for at least 3 seconds even if
		// loading finishes sooner; the switch happens once loading is done and activation is
		// allowed.
		async.allowSceneActivation = false ;

		yield return new WaitForSeconds(3f);
		
		async.allowSceneActivation = true ;
	}

	public void DoOnClick_OptionsButton() {
		Application.LoadLevel("OptionsScene") ;
	}







	// Do stuffs with no lives panel
	public void DoOnClick_WatchVideoForLives_button() {
		noLivesWatchVideoPanel_OBJECT.SetActive(false) ;
		canvasGroup_Container_panel.interactable = true ;
		canvasGroup_Container_panel.blocksRaycasts = true ;

		scrStartScene_ChartboostManager_OBJECT.instance.DoOnClick_Chartboost_button() ;
	}

	public void DoOnClick_NoThanks_button() {
		canvasGroup_Container_panel.interactable = true ;
		canvasGroup_Container_panel.blocksRaycasts = true ;

		noLivesWatchVideoPanel_OBJECT.SetActive(false) ;
	}
}
