using UnityEngine;
using DG.Tweening;
using System.Collections;

/// <summary>
/// Owns one AudioSource on its own GameObject. The object is destroyed on Stop, which FadeOut
/// calls once the volume reaches 0, or when a non-looping clip ends.
/// </summary>
public class SoundPlayer : MonoBehaviour
{
	private AudioSource audioSource;

	public void Play(AudioClip clip, float volume, bool isLoop)
	{
		audioSource = gameObject.AddComponent<AudioSource>();

		audioSource.loop = isLoop;
		audioSource.clip = clip;
		// Effective volume is master × requested, e.g. 1.0 × 0.5 = 0.5.
		audioSource.volume = Sound.masterVolume * volume;
		audioSource.Play();

		if (!isLoop)
		{
			StartCoroutine(AutoDestroy());
		}
	}

	public void FadeOut(float fadeTime)
	{
		audioSource.DOFade(0, fadeTime).SetEase(Ease.InCubic).OnComplete(Stop);
	}

	public void Stop()
	{
		audioSource.loop = false;
		audioSource.Stop();
		Destroy(gameObject);
	}

	private static WaitForSeconds autoDestroyWait = new WaitForSeconds(0.5f);
	/// <summary>
	/// Polls every 0.5 s, so cleanup can lag the clip end by up to half a second. Any one-shot
	/// ending, an SE as well as a voice, clears the shared lip flag.
	/// </summary>
	private IEnumerator AutoDestroy()
	{
		while (audioSource.isPlaying)
		{
			yield return autoDestroyWait;
		}
		Sound.isLipAnimation = false;
		Destroy(this.gameObject);
	}
}
