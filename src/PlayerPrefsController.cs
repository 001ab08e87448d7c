using UnityEngine;

/// <summary>
/// The game's stored sound settings. Both states are read from PlayerPrefs, on when nothing is
/// stored, and a change is stored and applied to the running player at once.
/// </summary>
public class PlayerPrefsController : MonoBehaviour
{
	static PlayerPrefsController instance;

	public AudioState soundEffectState;
	public AudioState bgMusicState;

	public static PlayerPrefsController Instance
	{
		get
		{
			if(instance == null)
			{
				instance = GameObject.FindObjectOfType(typeof(PlayerPrefsController)) as PlayerPrefsController;
				
				if(instance == null)
				{
					instance = new GameObject("PlayerPrefsController").AddComponent<PlayerPrefsController>();
				}
			}
			
			return instance;
		}
	}
	
	void Awake()
	{
		soundEffectState = (AudioState)PlayerPrefs.GetInt("soundEffectState", (int)AudioState.turnOn);
		bgMusicState = (AudioState)PlayerPrefs.GetInt("bgMusicState", (int)AudioState.turnOn);
	}
	
	public void ChangeSoundEffectState()
	{
		soundEffectState = soundEffectState == AudioState.turnOn ? AudioState.turnOff : AudioState.turnOn;
		PlayerPrefs.SetInt("soundEffectState", (int)soundEffectState);
		EffectMusicController.Instance.CheckSoundEffectState();
	}
	
	public void ChangeBgMusicState()
	{
		bgMusicState = bgMusicState == AudioState.turnOn ? AudioState.turnOff : AudioState.turnOn;
		PlayerPrefs.SetInt("bgMusicState", (int)bgMusicState);
		BackgroundMusicController.Instance.CheckBGMusicState();
	}
}
