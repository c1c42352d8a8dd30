/// <summary>
/// Handles the credits back button by loading the OptionsScene scene.
/// </summary>
public class scrCANVAS_CreditsScene : UnityEngine.MonoBehaviour
{
	
	public void DoOnClick_BackButton(){
		UnityEngine.Application.LoadLevel("OptionsScene");
	}
}
