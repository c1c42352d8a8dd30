using UnityEngine;

public class scrResetPlayerPrefs_button : MonoBehaviour {

	public void DoOnClick_ThisButton() {
		#if UNITY_EDITOR			
		PlayerPrefs.DeleteAll() ;
		Debug.Log("PlayerPrefs.DeleteAll() ;") ;
		#else 	
		scrStartScene_ChartboostManager_OBJECT.instance.DoOnClick_QUIT_GAME_button() ;
		#endif

	}
}
