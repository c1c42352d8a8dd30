/// <summary>
/// Plays one of three assigned clips through a single shared AudioSource when game-over text
/// appears, a highscore is set or a level is reached.
/// </summary>
public class scrCANVAS_GameOver_AudioManager : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource thisAudioSource;
	
	public UnityEngine.AudioClip appearText_audioclip;
	public UnityEngine.AudioClip newHighscore_audioclip;
	public UnityEngine.AudioClip newLevel_audioclip;

	public void PlayAudio_AppearenceOfText()
	{
		// PlayOneShot lets clips overlap instead of replacing what the source is playing.
		thisAudioSource.PlayOneShot(appearText_audioclip);
	}
	
	public void PlayAudio_NewHighscore()
	{
		thisAudioSource.PlayOneShot(newHighscore_audioclip);
	}
	
	public void  PlayAudio_NewLevel()
	{
		thisAudioSource.PlayOneShot(newLevel_audioclip);
	}
}
