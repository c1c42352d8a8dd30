/// <summary>
/// Shows or hides one assigned wait-while-loading object through its active state.
/// </summary>
public class scrCANVAS_GameOver_HideShowWaitWhileLoadingCanvas : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject canvasWaitWhileLoading_OBJECT;
	
	public void HideWaitWhileLoadingCanvas(){
		
		// Deactivation also hides its children.
		canvasWaitWhileLoading_OBJECT.SetActive(false);
	}
	
	public void ShowWaitWhileLoadingCanvas(){
		
		canvasWaitWhileLoading_OBJECT.SetActive(true);
	}
}
