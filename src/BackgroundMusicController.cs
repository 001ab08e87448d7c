/*
 * Plays one looping background clip from a single object that survives scene loads. Instance finds
 * or creates the object, Awake keeps the first copy and destroys later ones, and Setup gives it an
 * AudioSource. Play moves the object to the main camera and sets the volume through
 * ChangePositionAndLoud before switching clips. The CheckBGMusicState methods read
 * PlayerPrefsController's bgMusicState to set the source volume.
 */
using UnityEngine;

/// <summary>
/// Persistent looping music player, kept alive across scenes the same way as EffectMusicController.
/// </summary>
public class BackgroundMusicController : MonoBehaviour
{
	static BackgroundMusicController instance;

	AudioSource audioSrc;
    /// <summary>
    /// Last volume set while music was on. A value of 0 means none has been recorded yet, and
    /// CheckBGMusicState then falls back to 0.3.
    /// </summary>
    private float volume = 0f;
	public static BackgroundMusicController Instance
	{
		get
		{
			if(instance == null)
			{
				instance = GameObject.FindObjectOfType(typeof(BackgroundMusicController)) as BackgroundMusicController;
				
				if(instance == null)
				{
					instance = new GameObject("BackgroundMusicController").AddComponent<BackgroundMusicController>();
				}
			}
			
			return instance;
		}
	}
	
	void Awake()
	{
		Debug.Log("awake+++++++BackgroundMusicController");
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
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
		// Reuses an AudioSource already on the object. Loop and the initial volume are set only on
		// a source this method adds itself.
		if (audioSrc == null) {
			audioSrc = gameObject.GetComponent<AudioSource>();
		}
		
		if (audioSrc == null) {
			audioSrc = gameObject.AddComponent<AudioSource>();
			audioSrc.playOnAwake = false;
			audioSrc.loop = true;
			CheckBGMusicState();
		}
	}
	
	public void Play(AudioClip clip)
	{
	    // A stopped source simply takes the new clip and plays. A playing source restarts only
	    // when the clip differs, so calling Play with the clip already playing lets it continue
	    // without a restart.
	    if(!audio.isPlaying)
	    {
			ChangePositionAndLoud();
			audioSrc.clip = clip;
			audioSrc.Play();
		}
		else
		{
		    ChangePositionAndLoud();
			if(audio.clip != clip)
			{
				audioSrc.Stop();
				audioSrc.clip = clip;
				audioSrc.Play();
			}
		}
	}
    
    public void ChangePositionAndLoud()
    {
    	GameObject cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");
    	gameObject.transform.position = cameraTemp.transform.position;
    	// While music is off the volume is left as it is, so a 0 set by CheckBGMusicState stays in
    	// place.
    	if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn)
    	{
    		if(Application.loadedLevelName == "GameScene")
    		{
    		   audioSrc.volume = 0.4f;
    		}
    		else
    		{
    		   audioSrc.volume = 0.4f;
    		}

    		
    		volume = audioSrc.volume;
    	}
    }
    
    public void ChangePosition()
    {
    	GameObject cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");
    	gameObject.transform.position = cameraTemp.transform.position;
    }
    
    public void CheckBGMusicState()
    {
    	if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn)
    	{
    		// Example: before any Play call, volume is 0, so a turned-on state gives 0.3. Once
    		// Play has recorded 0.4, the same call restores 0.4.
    		if(volume == 0f)
    		{
    			audioSrc.volume = 0.3f;
    		}
    		else
    		{
    			audioSrc.volume = volume;
    		}
    	}
    	else
    	{
			audioSrc.volume = 0f;
		}
    }
    
    public void CheckBGMusicState_On()
    {
    	if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn)
    	{
			audioSrc.volume =0.3f;
		}
    }
    
    public void CheckBGMusicState_Off()
    {
    	if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOff)
    	{
			audioSrc.volume = 0f;
		}
    }
}
