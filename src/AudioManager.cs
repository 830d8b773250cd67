/*
 * Plays sounds through the AudioSource beside it.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance;
	AudioSource source;

	void Awake()
	{
		Instance = this;
		source = GetComponent<AudioSource>();
	}

	public void PlaySound(AudioClip clip)
	{
		source.PlayOneShot(clip);
	}
}
