/*
 * Plays short one-shot sound effects from a single object that outlives scene loads. It uses the
 * same find-or-create Instance and first-copy-wins Awake as the background player. Play and
 * PlayButtonAudio move the object to the main camera before playing. CheckSoundEffectState sets
 * the volume from PlayerPrefsController's soundEffectState.
 */
using UnityEngine;

public class EffectMusicController : MonoBehaviour
{
	static EffectMusicController instance;

	GameObject cameraTemp;
	AudioSource audioSrc;
	AudioClip buttonAudioClip;
		
	public static EffectMusicController Instance
	{
		get
		{
			if(instance == null)
			{
				instance = GameObject.FindObjectOfType(typeof(EffectMusicController)) as EffectMusicController;
				
				if(instance == null)
				{
					instance = new GameObject("EffectMusicController").AddComponent<EffectMusicController>();
				}
			}
			
			return instance;
		}
	}
	
	void Awake()
	{
		Debug.Log("awake+++++++");
		cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
			// Loads the gen_click clip from a Resources folder only for the surviving copy;
			// PlayButtonAudio plays it.
			buttonAudioClip =(AudioClip) Resources.Load("gen_click");
		}
		else if(instance != this)
		{
			Destroy(gameObject);
			
			return;
		}
		
		
		Setup();
	}
	
	void Setup()
	{
		if (audioSrc == null) {
			audioSrc = gameObject.GetComponent<AudioSource>();
		}
		
		if (audioSrc == null) {
			audioSrc = gameObject.AddComponent<AudioSource>();
			audioSrc.playOnAwake = false;
			// Volume is applied only when this method adds the source: 0.8 with effects on, 0 with
			// them off. PlayOneShot plays at the source's volume, so 0 silences effects.
			CheckSoundEffectState();
		}
	}
	
	
	public void Play(AudioClip clip)
	{
		if(camera == null)
		{
			Debug.Log("null");
			cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");
		}
		gameObject.transform.position = cameraTemp.transform.position;
		// PlayOneShot lets several clicks overlap on one source instead of replacing its clip.
		audioSrc.PlayOneShot(clip);
	}
	
	public void Stop()
	{
		audioSrc.Stop();
	}
	
	public void PlayButtonAudio()
	{
		if(camera == null)
		{
			Debug.Log("null");
			cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");
		}
		gameObject.transform.position = cameraTemp.transform.position;
		audioSrc.PlayOneShot(buttonAudioClip);
	}
	
	public void CheckSoundEffectState()
	{
		if(PlayerPrefsController.Instance.soundEffectState == AudioState.turnOn)
		{
			audioSrc.volume = 0.8f;
		}
		else
		{
			audioSrc.volume = 0f;
		}
	}
}
