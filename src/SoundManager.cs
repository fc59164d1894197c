/*
 * Holds one shared sound player. Awake registers the first instance in a static field and destroys
 * the object of any later one. It also loads the sound and music levels from PlayerPrefs, starts
 * the ambient source and adds the AudioSource that PlaySound and StopSound use. Levels are copied
 * into volumes only when a method runs, so a changed level needs UpdateMusicVolume or a later play
 * to take effect.
 */
using System;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;

	public float levelSound;

	public float levelMusic;

	public AudioSource audioAmbient;

	public AudioSource alarm1;

	public bool alarm1On;

	private AudioSource audio;

	public float lowPitchRange = 0.95f;

	public float highPitchRange = 1.05f;

	private void Awake()
	{
		if (SoundManager.instance == null)
		{
			SoundManager.instance = this;
		}
		else if (SoundManager.instance != this)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		this.LoadSoundSettings();
		this.audioAmbient.volume = this.levelMusic;
		this.audioAmbient.Play();
		this.audio = base.gameObject.AddComponent<AudioSource>();
	}

	public void PauseAmbient()
	{
		this.audioAmbient.Pause();
	}

	public void UnPauseAmbient()
	{
		this.audioAmbient.UnPause();
	}

	public void PlaySound(string name)
	{
		this.audio.volume = this.levelSound;
		// The clip is loaded from Resources on every call; for example, name "click" loads
		// "Audio/click". The volume is refreshed first so the latest levelSound applies.
		this.audio.PlayOneShot((AudioClip)Resources.Load("Audio/" + name));
	}

	public void StopSound()
	{
		this.audio.Stop();
	}

	public void PlayAlarm1()
	{
		// Starts the alarm at the sound level. Calling it again while the flag is set does nothing.
		if (!this.alarm1On)
		{
			this.alarm1On = true;
			this.alarm1.volume = this.levelSound;
			this.alarm1.Play();
		}
	}

	public void StopAlarm1()
	{
		if (this.alarm1On)
		{
			this.alarm1.Stop();
			this.alarm1On = false;
		}
	}

	public void UpdateMusicVolume()
	{
		this.audioAmbient.volume = this.levelMusic;
	}

	/// <summary>
	/// On a first run the defaults 0.4 and 0.7 are stored; SaveSoundSettings overwrites both keys.
	/// </summary>
	public void LoadSoundSettings()
	{
		string key = "LEVEL_SOUND";
		if (PlayerPrefs.HasKey(key))
		{
			this.levelSound = PlayerPrefs.GetFloat(key);
		}
		else
		{
			this.levelSound = 0.4f;
			PlayerPrefs.SetFloat(key, this.levelSound);
		}
		key = "LEVEL_MUSIC";
		if (PlayerPrefs.HasKey(key))
		{
			this.levelMusic = PlayerPrefs.GetFloat(key);
		}
		else
		{
			this.levelMusic = 0.7f;
			PlayerPrefs.SetFloat(key, this.levelMusic);
		}
	}

	public void SaveSoundSettings()
	{
		PlayerPrefs.SetFloat("LEVEL_SOUND", this.levelSound);
		PlayerPrefs.SetFloat("LEVEL_MUSIC", this.levelMusic);
	}
}
