/*
 * A static sound manager. Initialize creates a persistent "Sound" parent object and three
 * dictionaries, then applies the saved enable setting to AudioListener's volume. Each play call
 * creates a child GameObject with a SoundPlayer and stores it by key; stopping fades that player
 * out and drops the key. BGM, SE and Voice are tracked separately, and playing an SE also cuts any
 * voice. Every other method assumes Initialize has already run.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sound : MonoBehaviour
{
	private static Transform parent;
	/// <summary>
	/// BGM and SE are keyed by file name, and Voice is keyed by character name.
	/// </summary>
	private static Dictionary<string, SoundPlayer> BGM;
	private static Dictionary<string, SoundPlayer> SE;
	private static Dictionary<string, SoundPlayer> Voice;
	private static bool _isEnable = true;
	public static bool isLipAnimation;

	public static float masterVolume = 1.0f;

	public static bool isEnable
	{
		get { return _isEnable; }
	}
	private static bool isInitialized;
	public static void Initialize()
	{
		// すでに初期化済みなら何もしない
		if (isInitialized)
		{
			return;
		}

		var parentObject = new GameObject("Sound");
		parent = parentObject.transform;
		DontDestroyOnLoad(parentObject);
		BGM = new Dictionary<string, SoundPlayer>();
		SE = new Dictionary<string, SoundPlayer>();
		Voice = new Dictionary<string, SoundPlayer>();

		// A missing key counts as enabled, so a first run starts with sound on.
		_isEnable = PlayerPrefs.GetInt("Sound_enable", 1) == 1 ? true : false;
		if (!_isEnable)
		{
			AudioListener.volume = 0.0f;
		}

		// 初期化完了
		isInitialized = true;
	}

	public static void PlayBGM(string fileName, float volume = 1.0f)
	{
		// Requesting the BGM already playing leaves it running without a restart. Any other name
		// fades the current BGM over 0.2 seconds and starts the new one looped.
		if (BGM.ContainsKey(fileName))
		{
			return;
		}
		StopBGM(0.2f);

		var player = new GameObject("BGM_" + fileName);
		player.transform.parent = parent;
		BGM[fileName] = player.AddComponent<SoundPlayer>();
		BGM[fileName].Play(Resources.Load("Sounds/BGM/" + fileName) as AudioClip, volume, true);
	}

	public static void StopBGM(float fadeTime = 0.5f)
	{
		foreach (var pair in BGM)
		{
			pair.Value.FadeOut(fadeTime);
		}
		// The dictionary is replaced while the old players finish fading and then destroy
		// themselves.
		BGM = new Dictionary<string, SoundPlayer>();
	}

	public static void PlaySE(string fileName, float volume = 1.0f)
	{
		// Replaying the same effect fades out its earlier instance first, so each file name has at
		// most one tracked player.
		StopSE(fileName);
		StopAllVoice();

		var player = new GameObject("SE_" + fileName);
		player.transform.parent = parent;

		SE[fileName] = player.AddComponent<SoundPlayer>();
		SE[fileName].Play(Resources.Load("Sounds/SE/" + fileName) as AudioClip, volume, false);
	}

	public static void StopSE(string fileName)
	{
		if (!SE.ContainsKey(fileName))
		{
			return;
		}

		// An entry can compare equal to null once a finished one-shot player has destroyed itself.
		if (SE[fileName] != null)
		{
			SE[fileName].FadeOut(0.5f);
		}
		SE.Remove(fileName);
	}

	public static void StopAllSE()
	{
		foreach (var pair in SE)
		{
			if(pair.Value == null)
			{
				continue;
			}
			pair.Value.FadeOut(0.5f);
		}
		SE = new Dictionary<string, SoundPlayer>();
	}

	public static void PlayVoice(string characterName, string fileName, float volume = 1.0f)
	{
		StopAllVoice();

		var player = new GameObject("Voice_" + fileName);
		player.transform.parent = parent;

		Voice[characterName] = player.AddComponent<SoundPlayer>();
		Voice[characterName].Play(Resources.Load("Sounds/Voise/" + fileName) as AudioClip, volume, false);
		// Cleared by SoundPlayer when a non-looping clip finishes, or when the voice is stopped.
		isLipAnimation = true;
	}

	public static void StopVoice(string characterName)
	{
		if (!Voice.ContainsKey(characterName))
		{
			return;
		}
		if (Voice[characterName] != null)
		{
			Voice[characterName].FadeOut(0.0f);
		}

		Voice.Remove(characterName);
		// The player goes before its clip ends, so it can no longer clear the flag.
		isLipAnimation = false;
	}

	public static void StopAllVoice()
	{
		foreach(var pair in Voice)
		{
			if (pair.Value == null)
			{
				continue;
			}
			pair.Value.FadeOut(0.0f);
		}
		Voice = new Dictionary<string, SoundPlayer>();
		isLipAnimation = false;
	}

	public static void StopAllSound()
	{
		StopBGM();
		StopAllSE();
		StopAllVoice();
	}

	public static void SetSoundEnable()
	{
		_isEnable = true;
		AudioListener.volume = 1.0f;
		Debug.Log("音出る");
		PlayerPrefs.SetInt("Sound_enable", 1);
	}

	public static void SetSoundDisable()
	{
		_isEnable = false;
		AudioListener.volume = 0.0f;
		Debug.Log("音出ない");
		PlayerPrefs.SetInt("Sound_enable", 0);
	}
}
