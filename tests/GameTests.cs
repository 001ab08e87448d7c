using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the game through the example's scene and plays it by taps, keys and frames, as
/// a player would, then reads what the scripts set. The engine is static, so the tests stay in one
/// class, which xunit runs one test at a time.
/// </summary>
public class GameTests
{
	const string topMessage = "真厉害，未来的赢家必然是你！";
	const string lowMessage = "这次不代表什么，深呼吸，再来一次，你是最棒的！";
	const string lowestMessage = "呜呜呜（555），最低分哦，不在状态，再试一次，相信你可以的！";
	// The answer (1 to 3) of each question worth 37.
	const string allAt37 = "131123133113313";

	/// <summary>
	/// Holds everything printed during the test, so the audio and SDK calls can be asserted from
	/// text.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Output is redirected before the game starts, so that prints from scene building are
		// captured too.
		Console.SetOut(output);
		// The settings file is removed so that sound states read afterwards fall back to on.
		File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
		EasySDK.lastCall = null;
		Scene.Start();
	}

	/// <summary>
	/// The character at index i is the answer tapped for question i + 1.
	/// </summary>
	static void PlayToEnding(string answers)
	{
		Scene.Play("title_enterButton");
		Scene.Play("text_startButton");
		for (int i = 0; i < 15; i++)
		{
			int before = Scene.manager.Score;
			Scene.Play("answer" + (i + 1) + "_" + answers[i]);
			// Each answer must be worth 37, 41 or 45, so a total always lies between 555 and 675.
			Assert.Contains(Scene.manager.Score - before, new[] { 37, 41, 45 });
		}
	}

	[Fact]
	public void TitleEnterShowsIntroAndPlaysEnterClip()
	{
		Scene.Play("title_enterButton");

		Assert.False(Scene.manager.titleMenu.activeSelf);
		Assert.True(Scene.manager.textMenu.activeSelf);
		Assert.Contains("PlayOneShot (clip enter", output.ToString());
	}

	[Fact]
	public void IntroStartShowsFirstQuestion()
	{
		Scene.Play("title_enterButton");
		Scene.Play("text_startButton");

		Assert.False(Scene.manager.textMenu.activeSelf);
		Assert.True(Scene.manager.question[0].activeInHierarchy);
		Assert.False(Scene.manager.question[1].activeInHierarchy);
	}

	/// <summary>
	/// 675 is 15 × 45. 579 is 555 + 3 × 8, from three answers worth 45. 583 is 555 + 3 × 8 + 4,
	/// with question 4's answer 2 worth 41.
	/// </summary>
	[Theory]
	[InlineData("222311322221222", 675, topMessage)]
	[InlineData(allAt37, 555, lowestMessage)]
	[InlineData("222123133113313", 579, lowMessage)]
	[InlineData("222223133113313", 583, null)]
	public void AnsweringAllFifteenShowsMaskedScoreAndMessageOfItsBand(string answers, int score, string message)
	{
		PlayToEnding(answers);

		Assert.Equal(score, Scene.manager.Score);
		Assert.False(Scene.manager.mainMenu.activeSelf);
		Assert.True(Scene.manager.endingMenu.activeSelf);
		// The ending shows "xxx" in place of the number.
		Assert.Equal("xxx", Scene.manager.scoreText.text);
		if (message != null)
			Assert.Equal(message, Scene.manager.showText.text);
		else // one of the seven messages of 581 to 650
			Assert.DoesNotContain(Scene.manager.showText.text, new[] { topMessage, lowMessage, lowestMessage, "..." });
	}

	[Fact]
	public void EndingShareShowsScoreFiveSecondsLaterUnlessReenabledBefore()
	{
		PlayToEnding(allAt37);
		Scene.Play("ending_shareButton");
		Assert.Contains("555", EasySDK.lastCall);
		// Disabling and re-enabling runs OnDisable and OnEnable. The test then expects the share's
		// pending reveal to be dropped.
		Scene.manager.gameObject.SetActive(false);
		Scene.manager.gameObject.SetActive(true);
		Scene.Play("wait 5");
		Assert.Equal("xxx", Scene.manager.scoreText.text);

		Scene.Play("ending_shareButton");
		// A frame adds its time before running due coroutines, so the reveal comes only once 5
		// seconds in total have passed.
		Scene.Play("wait 4");
		Assert.Equal("xxx", Scene.manager.scoreText.text);
		Scene.Play("wait 1");
		Assert.Equal("555", Scene.manager.scoreText.text);
	}

	[Fact]
	public void RetryShowsTitleAgainWithMusicGoingOn()
	{
		PlayToEnding(allAt37);
		// Cleared so that only the retry's prints are checked: the music must neither stop nor
		// restart.
		output.GetStringBuilder().Clear();

		Scene.Play("ending_retryButton");

		Assert.True(Scene.manager.titleMenu.activeSelf);
		Assert.Equal("0", Scene.manager.scoreText.text);
		Assert.True(BackgroundMusicController.Instance.audio.isPlaying);
		Assert.DoesNotContain("Stop", output.ToString());
		Assert.DoesNotContain("Play (clip", output.ToString());
	}

	[Fact]
	public void TitleShareSharesInvitation()
	{
		Scene.Play("title_shareButton");

		Assert.Contains("让我们一起来模拟一下高考吧", EasySDK.lastCall);
	}

	[Fact]
	public void SoundButtonSwitchesBothPlayersAndKeepsSetting()
	{
		AudioSource effects = EffectMusicController.Instance.audio;
		AudioSource music = BackgroundMusicController.Instance.audio;
		// Kept to check that switching sound back on restores the music's earlier volume.
		float musicVolume = music.volume;

		Scene.Play("soundButton");
		Assert.Equal(AudioState.turnOff, PlayerPrefsController.Instance.bgMusicState);
		Assert.Equal(0f, effects.volume);
		Assert.Equal(0f, music.volume);
		// The level load drops the settings object; the new one reads the stored states.
		Application.LoadLevel(1);
		Assert.Equal(AudioState.turnOff, PlayerPrefsController.Instance.soundEffectState);
		Assert.Equal("sound_off", Scene.manager.musicSprite.spriteNames[Scene.manager.musicSprite.spriteId]);

		Scene.Play("soundButton");
		Assert.Equal(AudioState.turnOn, PlayerPrefsController.Instance.bgMusicState);
		Assert.Equal("sound_on", Scene.manager.musicSprite.spriteNames[Scene.manager.musicSprite.spriteId]);
		Assert.Equal(0.8f, effects.volume);
		Assert.Equal(musicVolume, music.volume);
	}

	[Fact]
	public void BackKeyExitsOnAndroidOnly()
	{
		// A frame with no key released must not exit.
		Scene.Play("wait 0");
		Assert.Null(EasySDK.lastCall);
		Scene.Play("back");
		Assert.Equal("exit", EasySDK.lastCall);

		EasySDK.lastCall = null;
		// The same back key on another platform must not call the SDK.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Scene.Play("back");
		Assert.Null(EasySDK.lastCall);
	}

	[Fact]
	public void EffectPlayerStaysOneAcrossLevelsAndPlaysClick()
	{
		EffectMusicController first = EffectMusicController.Instance;
		// The object is active, so Awake runs inside AddComponent, and the test expects this
		// second player to be destroyed there.
		EffectMusicController second = new GameObject("copy").AddComponent<EffectMusicController>();
		// A destroyed object equals null, as in Unity.
		Assert.True(second == null);
		Application.LoadLevel(1);
		Assert.True(first != null);
		Assert.Same(first, EffectMusicController.Instance);

		first.PlayButtonAudio();
		Assert.Contains("PlayOneShot (clip gen_click", output.ToString());
	}

	[Fact]
	public void MusicPlayerSwitchesOnlyToAnotherClipAndChecksOnlyItsOwnState()
	{
		BackgroundMusicController player = BackgroundMusicController.Instance;
		AudioSource music = player.audio;
		output.GetStringBuilder().Clear();
		// Playing the clip already loaded must neither stop nor restart it.
		player.Play(Scene.bgMusicClip);
		Assert.DoesNotContain("Stop", output.ToString());
		Assert.DoesNotContain("Play (clip", output.ToString());
		AudioClip other = new AudioClip { name = "other" };
		player.Play(other);
		Assert.Contains("Stop (clip music", output.ToString());
		Assert.Same(other, music.clip);
		Assert.True(music.isPlaying);

		player.CheckBGMusicState_Off();
		Assert.Equal(0.4f, music.volume);
		player.CheckBGMusicState_On();
		Assert.Equal(0.3f, music.volume);
		// Changing the state applies it at once, so the volume is set only after the change.
		PlayerPrefsController.Instance.ChangeBgMusicState();
		music.volume = 0.5f;
		player.CheckBGMusicState_On();
		Assert.Equal(0.5f, music.volume);
		player.CheckBGMusicState_Off();
		Assert.Equal(0f, music.volume);
		// Turned back on so that the player is left in the state it started in.
		PlayerPrefsController.Instance.ChangeBgMusicState();
	}
}
