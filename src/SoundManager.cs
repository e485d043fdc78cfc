using UnityEngine;

/// <summary>
/// Plays the n-th AudioSource on its object.
/// </summary>
public class SoundManager : MonoBehaviour {

	public void PlayAudio(int n)
	{
		GetComponents<AudioSource>()[n].Play();
	}

	public void StopAudio(int n)
	{
		GetComponents<AudioSource>()[n].Stop();
	}
}
