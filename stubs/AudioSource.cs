// Stand-in for the Unity engine: a sound source. No sound: each call prints one line.
namespace UnityEngine;

public class AudioSource : Component
{
	public AudioClip clip;
	public bool isPlaying { get; private set; }

	public void Play()
	{
		isPlaying = true;
		Console.WriteLine("[audio] " + clip.name + " plays music");
	}

	public void Stop()
	{
		isPlaying = false;
		Console.WriteLine("[audio] " + clip.name + " stops");
	}

	public void PlayOneShot(AudioClip oneShot) => Console.WriteLine("[audio] " + oneShot.name + " plays once");
}
