using UnityEngine;

/// <summary>
/// Plays the game's sound effects.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager I;

	public AudioSource m_sfxSource;

	public AudioClip m_clipKeyPickup;

	private void Awake()
	{
		I = this;
	}

	private void OnDestroy()
	{
		// A newer instance may already have replaced I; only the current one clears it.
		if (I == this)
		{
			I = null;
		}
	}

	public void PlaySFX(AudioClip clip)
	{
		m_sfxSource.PlayOneShot(clip);
	}
}
