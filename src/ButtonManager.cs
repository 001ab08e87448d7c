/*
 * Runs a fifteen-question quiz screen: title, intro text, questions, then an ending with a score
 * and a remark. Inspector-wired tk2dUIItem buttons are hooked to handlers in OnEnable and unhooked
 * in OnDisable. Each answer handler plays a click through EffectMusicController, adds 37, 41 or 45
 * to Score, hides the current question panel and shows the next. The last question's handlers swap
 * mainMenu for endingMenu, mask the score and pick a remark from the total. Sharing from the
 * ending reveals the real score five seconds later.
 */
using UnityEngine;
using System.Collections;

public class ButtonManager : MonoBehaviour 
{
	/// <summary>
	/// Set by the ending share button and checked by ShowScore2 after its delay. OnEnable clears it
	/// on every enable.
	/// </summary>
	public bool isShare; 
	public GameObject titleMenu;
	public GameObject textMenu;
	public GameObject mainMenu;
	public GameObject endingMenu;
	
	public AudioClip enterClip;
	public AudioClip bgMusicClip;
	
	/// <summary>
	/// Running total. Starting from 0, fifteen answers worth 37 to 45 each give 555 to 675 in steps
	/// of 4, the range that ShowText's thresholds split.
	/// </summary>
	public int Score;
	public tk2dTextMesh scoreText;
	public tk2dTextMesh showText;
	/// <summary>
	/// Remark text. Awake shows its inspector value, and ShowText overwrites it at the end of the
	/// quiz.
	/// </summary>
	public string text_str;
	/// <summary>
	/// Question panels in order. Awake and the handlers index entries 0 through 14, so the array
	/// needs at least fifteen entries.
	/// </summary>
	public GameObject[] question;
	
	public tk2dUIItem title_enterButton;
	public tk2dUIItem title_shareButton;
	
	public tk2dUIItem soundButton;
	public tk2dSlicedSprite musicSprite;
	public tk2dUIItem text_startButton;
	
	public tk2dUIItem ending_retryButton;
	public tk2dUIItem ending_shareButton;
	
	/// <summary>
	/// Three answer buttons per question. answerN_k belongs to question[N-1] and is bound to the
	/// AnswerN_kClick handler with the same numbers.
	/// </summary>
	public tk2dUIItem answer1_1;
	public tk2dUIItem answer1_2 ;
	public tk2dUIItem answer1_3;
			
	public tk2dUIItem answer2_1;
	public tk2dUIItem answer2_2 ;
	public tk2dUIItem answer2_3;
			
	public tk2dUIItem answer3_1;
	public tk2dUIItem answer3_2 ;
	public tk2dUIItem answer3_3;
			
	public tk2dUIItem answer4_1;
	public tk2dUIItem answer4_2 ;
	public tk2dUIItem answer4_3;
			
	public tk2dUIItem answer5_1;
	public tk2dUIItem answer5_2 ;
	public tk2dUIItem answer5_3;
			
	public tk2dUIItem answer6_1;
	public tk2dUIItem answer6_2 ;
	public tk2dUIItem answer6_3;
			
	public tk2dUIItem answer7_1;
	public tk2dUIItem answer7_2 ;
	public tk2dUIItem answer7_3;
			
	public tk2dUIItem answer8_1;
	public tk2dUIItem answer8_2 ;
	public tk2dUIItem answer8_3;
			
	public tk2dUIItem answer9_1;
	public tk2dUIItem answer9_2 ;
	public tk2dUIItem answer9_3;
			
	public tk2dUIItem answer10_1;
	public tk2dUIItem answer10_2 ;
	public tk2dUIItem answer10_3;
			
	public tk2dUIItem answer11_1;
	public tk2dUIItem answer11_2 ;
	public tk2dUIItem answer11_3;
			
	public tk2dUIItem answer12_1;
	public tk2dUIItem answer12_2 ;
	public tk2dUIItem answer12_3;
			
	public tk2dUIItem answer13_1;
	public tk2dUIItem answer13_2 ;
	public tk2dUIItem answer13_3;
			
	public tk2dUIItem answer14_1;
	public tk2dUIItem answer14_2 ;
	public tk2dUIItem answer14_3;
			
	public tk2dUIItem answer15_1;
	public tk2dUIItem answer15_2 ;
	public tk2dUIItem answer15_3;


	
    // Use this for initialization
    void Awake () 
    {
		// Sets the sound icon before any panel is shown, so it matches the stored state from the
		// start.
		ShowSoundEffectButton();
		// Hides every question panel; StartButtonClick later shows only question[0].
		for(int i = 0;i<15;i++)
		{
			question[i].gameObject.SetActive(false);
		}
		// Formats Score as a plain decimal integer.
		scoreText.text = Score.ToString("d");
	    showText.text = text_str;
		// Each scene entry starts the music; the same clip already playing keeps going.
		BackgroundMusicController.Instance.Play(bgMusicClip);
	    
	}
	
	void Update()
	{
		// Only on Android does the back key, reported as Escape, pass the exit over to
		// EasySDK.CallExit.
		if (Application.platform == RuntimePlatform.Android)
        {
			if(Input.GetKeyUp(KeyCode.Escape))
			{
               EasySDK.CallExit();
			}
        }
	}
	/// <summary>
	/// OnEnable dereferences every button field, so all of them must be assigned in the inspector
	/// before the object is enabled.
	/// </summary>
	void OnEnable()
	{
		// Cleared on every enable so that a reveal pending from an earlier share does not fire.
		isShare = false;
		// Each += here has a matching -= in OnDisable. Keeping both lists in step stops a
		// disable/enable cycle from binding a handler twice, which would run it, and add its
		// points, twice per click.
		title_enterButton.OnClick += EnterButtonClick;
		
	    soundButton.OnClick += SoundButtonClick;
		title_shareButton.OnClick += Title_ShareButtonClick;				
		text_startButton.OnClick += StartButtonClick;
		ending_retryButton.OnClick += RetryButtonClick;
        ending_shareButton.OnClick += ShareButtonClick;

		answer1_1.OnClick += Answer1_1Click;
		answer1_2.OnClick += Answer1_2Click;
		answer1_3.OnClick += Answer1_3Click;
				
		answer2_1.OnClick += Answer2_1Click;
		answer2_2.OnClick += Answer2_2Click;
		answer2_3.OnClick += Answer2_3Click;

		answer3_1.OnClick += Answer3_1Click;
		answer3_2.OnClick += Answer3_2Click;
		answer3_3.OnClick += Answer3_3Click;
		
		answer4_1.OnClick += Answer4_1Click;
		answer4_2.OnClick += Answer4_2Click;
		answer4_3.OnClick += Answer4_3Click;
		
		answer5_1.OnClick += Answer5_1Click;
		answer5_2.OnClick += Answer5_2Click;
		answer5_3.OnClick += Answer5_3Click;
		
		answer6_1.OnClick += Answer6_1Click;
		answer6_2.OnClick += Answer6_2Click;
		answer6_3.OnClick += Answer6_3Click;
		
		answer7_1.OnClick += Answer7_1Click;
		answer7_2.OnClick += Answer7_2Click;
		answer7_3.OnClick += Answer7_3Click;
		
		answer8_1.OnClick += Answer8_1Click;
		answer8_2.OnClick += Answer8_2Click;
		answer8_3.OnClick += Answer8_3Click;
		
		answer9_1.OnClick += Answer9_1Click;
		answer9_2.OnClick += Answer9_2Click;
		answer9_3.OnClick += Answer9_3Click;
		
		answer10_1.OnClick += Answer10_1Click;
		answer10_2.OnClick += Answer10_2Click;
		answer10_3.OnClick += Answer10_3Click;
		
		answer11_1.OnClick += Answer11_1Click;
		answer11_2.OnClick += Answer11_2Click;
		answer11_3.OnClick += Answer11_3Click;
		
		answer12_1.OnClick += Answer12_1Click;
		answer12_2.OnClick += Answer12_2Click;
		answer12_3.OnClick += Answer12_3Click;
		
		answer13_1.OnClick += Answer13_1Click;
		answer13_2.OnClick += Answer13_2Click;
		answer13_3.OnClick += Answer13_3Click;
		
		answer14_1.OnClick += Answer14_1Click;
		answer14_2.OnClick += Answer14_2Click;
		answer14_3.OnClick += Answer14_3Click;
		
		answer15_1.OnClick += Answer15_1Click;
		answer15_2.OnClick += Answer15_2Click;
		answer15_3.OnClick += Answer15_3Click;
		
	}
	void OnDisable()
	{
	    // Removes exactly the handlers that OnEnable added.
	    title_enterButton.OnClick -= EnterButtonClick;
	    ending_retryButton.OnClick -= RetryButtonClick;
        title_shareButton.OnClick -= Title_ShareButtonClick;
        ending_shareButton.OnClick -= ShareButtonClick;
		soundButton.OnClick -= SoundButtonClick;
		text_startButton.OnClick -= StartButtonClick;
		
		answer1_1.OnClick -= Answer1_1Click;
		answer1_2.OnClick -= Answer1_2Click;
		answer1_3.OnClick -= Answer1_3Click;
				
		answer2_1.OnClick -= Answer2_1Click;
		answer2_2.OnClick -= Answer2_2Click;
		answer2_3.OnClick -= Answer2_3Click;

		answer3_1.OnClick -= Answer3_1Click;
		answer3_2.OnClick -= Answer3_2Click;
		answer3_3.OnClick -= Answer3_3Click;
		
		answer4_1.OnClick -= Answer4_1Click;
		answer4_2.OnClick -= Answer4_2Click;
		answer4_3.OnClick -= Answer4_3Click;
		
		answer5_1.OnClick -= Answer5_1Click;
		answer5_2.OnClick -= Answer5_2Click;
		answer5_3.OnClick -= Answer5_3Click;
		
		answer6_1.OnClick -= Answer6_1Click;
		answer6_2.OnClick -= Answer6_2Click;
		answer6_3.OnClick -= Answer6_3Click;
		
		answer7_1.OnClick -= Answer7_1Click;
		answer7_2.OnClick -= Answer7_2Click;
		answer7_3.OnClick -= Answer7_3Click;
		
		answer8_1.OnClick -= Answer8_1Click;
		answer8_2.OnClick -= Answer8_2Click;
		answer8_3.OnClick -= Answer8_3Click;
		
		answer9_1.OnClick -= Answer9_1Click;
		answer9_2.OnClick -= Answer9_2Click;
		answer9_3.OnClick -= Answer9_3Click;
		
		answer10_1.OnClick -= Answer10_1Click;
		answer10_2.OnClick -= Answer10_2Click;
		answer10_3.OnClick -= Answer10_3Click;
		
		answer11_1.OnClick -= Answer11_1Click;
		answer11_2.OnClick -= Answer11_2Click;
		answer11_3.OnClick -= Answer11_3Click;
		
		answer12_1.OnClick -= Answer12_1Click;
		answer12_2.OnClick -= Answer12_2Click;
		answer12_3.OnClick -= Answer12_3Click;
		
		answer13_1.OnClick -= Answer13_1Click;
		answer13_2.OnClick -= Answer13_2Click;
		answer13_3.OnClick -= Answer13_3Click;
		
		answer14_1.OnClick -= Answer14_1Click;
		answer14_2.OnClick -= Answer14_2Click;
		answer14_3.OnClick -= Answer14_3Click;
		
		answer15_1.OnClick -= Answer15_1Click;
		answer15_2.OnClick -= Answer15_2Click;
		answer15_3.OnClick -= Answer15_3Click;
	}
	
	void EnterButtonClick()
	{
		// Moves from the title to the intro text. Question panels stay hidden until
		// StartButtonClick.
		titleMenu.gameObject.SetActive(false);
		textMenu.gameObject.SetActive(true);
		EffectMusicController.Instance.Play(enterClip);
	}
	void StartButtonClick()
	{
		textMenu.gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(true);
		// Shows the first question. The answer handlers then step through the array one index at a
		// time.
		question[0].gameObject.SetActive(true);
		EffectMusicController.Instance.Play(enterClip);
	}
	
	void RetryButtonClick()
	{
		// Requests the scene at build index 1, then resets Score on this instance.
		Application.LoadLevel(1);
		Score = 0;
	}
	
	void SoundButtonClick()
	{
		Debug.Log("speak.....");
		// Both states are toggled together, so one button switches both effects and music. The
		// icon follows soundEffectState only.
		PlayerPrefsController.Instance.ChangeSoundEffectState();
		PlayerPrefsController.Instance.ChangeBgMusicState();
		ShowSoundEffectButton();
	}
	
	void Title_ShareButtonClick()
	{
		Debug.Log("title share.......");
        // Shares a fixed invitation text that carries no score.
        EasySDK.CallShare("匆匆那年 匆匆的爱情 匆匆的高考，那年许下的愿望你还记得吗？让我们一起来模拟一下高考吧！");
	}
	
	void ShareButtonClick()
	{
		Debug.Log("share.......");
		// The shared text embeds the real Score while the ending still shows the mask. isShare and
		// the coroutine then reveal the number.
		EasySDK.CallShare("我在匆匆那年，模拟了一下高考！考了"+Score+"分，原来我还这么牛，你敢来比一比吗？");
		isShare = true;
		StartCoroutine(ShowScore2());
	}
	
	
	private void ShowSoundEffectButton()
	{
		// Looks up the sprite by name in its collection on each call: sound_on when effects are
		// on, sound_off otherwise.
		if(PlayerPrefsController.Instance.soundEffectState == AudioState.turnOn)
		{
		    musicSprite.spriteId = musicSprite.GetSpriteIdByName("sound_on");
		}
		else
		{
		    musicSprite.spriteId = musicSprite.GetSpriteIdByName("sound_off");
		}		
	}
	
	
	/// <summary>
	/// Every answer handler follows this pattern: play the click, add this option's points, hide
	/// the current panel and show the next. Points per option change from question to question;
	/// here they are 37, 45 and 41. The Debug.Log prints only the option number.
	/// </summary>
	void Answer1_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("1");
		question[0].gameObject.SetActive(false);
		question[1].gameObject.SetActive(true);
	}
	void Answer1_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[0].gameObject.SetActive(false);
		question[1].gameObject.SetActive(true);
	}

	void Answer1_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("3");
		question[0].gameObject.SetActive(false);
		question[1].gameObject.SetActive(true);
	}

	/// <summary>
	/// Question 2 pays 41, 45 and 37 for its options, then moves on to question[2].
	/// </summary>
	void Answer2_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("1");
		question[1].gameObject.SetActive(false);
		question[2].gameObject.SetActive(true);
	}
	void Answer2_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[1].gameObject.SetActive(false);
		question[2].gameObject.SetActive(true);
	}

	void Answer2_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("3");
		question[1].gameObject.SetActive(false);
		question[2].gameObject.SetActive(true);
	}

	void Answer3_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("1");
		question[2].gameObject.SetActive(false);
		question[3].gameObject.SetActive(true);
	}
	void Answer3_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[2].gameObject.SetActive(false);
		question[3].gameObject.SetActive(true);
	}

	void Answer3_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("3");
		question[2].gameObject.SetActive(false);
		question[3].gameObject.SetActive(true);
	}

	/// <summary>
	/// The 45-point option moves between slots across questions. It is option 3 here, option 1 in
	/// question 5 and option 2 in question 1.
	/// </summary>
	void Answer4_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("1");
		question[3].gameObject.SetActive(false);
		question[4].gameObject.SetActive(true);
	}
	void Answer4_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("2");
		question[3].gameObject.SetActive(false);
		question[4].gameObject.SetActive(true);
	}

	void Answer4_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("3");
		question[3].gameObject.SetActive(false);
		question[4].gameObject.SetActive(true);
	}

	/// <summary>
	/// Question 5 pays 45 for option 1, 37 for option 2 and 41 for option 3.
	/// </summary>
	void Answer5_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("1");
		question[4].gameObject.SetActive(false);
		question[5].gameObject.SetActive(true);
	}
	void Answer5_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("2");
		question[4].gameObject.SetActive(false);
		question[5].gameObject.SetActive(true);
	}

	void Answer5_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("3");
		question[4].gameObject.SetActive(false);
		question[5].gameObject.SetActive(true);
	}

	void Answer6_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("1");
		question[5].gameObject.SetActive(false);
		question[6].gameObject.SetActive(true);
	}
	void Answer6_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("2");
		question[5].gameObject.SetActive(false);
		question[6].gameObject.SetActive(true);
	}

	void Answer6_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("3");
		question[5].gameObject.SetActive(false);
		question[6].gameObject.SetActive(true);
	}

	void Answer7_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("1");
		question[6].gameObject.SetActive(false);
		question[7].gameObject.SetActive(true);
	}
	void Answer7_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("2");
		question[6].gameObject.SetActive(false);
		question[7].gameObject.SetActive(true);
	}

	void Answer7_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("3");
		question[6].gameObject.SetActive(false);
		question[7].gameObject.SetActive(true);
	}

	void Answer8_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("1");
		question[7].gameObject.SetActive(false);
		question[8].gameObject.SetActive(true);
	}
	void Answer8_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[7].gameObject.SetActive(false);
		question[8].gameObject.SetActive(true);
	}

	void Answer8_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("3");
		question[7].gameObject.SetActive(false);
		question[8].gameObject.SetActive(true);
	}

	void Answer9_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("1");
		question[8].gameObject.SetActive(false);
		question[9].gameObject.SetActive(true);
	}
	void Answer9_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[8].gameObject.SetActive(false);
		question[9].gameObject.SetActive(true);
	}

	void Answer9_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("3");
		question[8].gameObject.SetActive(false);
		question[9].gameObject.SetActive(true);
	}

	void Answer10_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("1");
		question[9].gameObject.SetActive(false);
		question[10].gameObject.SetActive(true);
	}
	void Answer10_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[9].gameObject.SetActive(false);
		question[10].gameObject.SetActive(true);
	}

	void Answer10_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("3");
		question[9].gameObject.SetActive(false);
		question[10].gameObject.SetActive(true);
	}

	void Answer11_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("1");
		question[10].gameObject.SetActive(false);
		question[11].gameObject.SetActive(true);
	}
	void Answer11_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[10].gameObject.SetActive(false);
		question[11].gameObject.SetActive(true);
	}

	void Answer11_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("3");
		question[10].gameObject.SetActive(false);
		question[11].gameObject.SetActive(true);
	}

	/// <summary>
	/// Question 12 also places its 45-point option first.
	/// </summary>
	void Answer12_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("1");
		question[11].gameObject.SetActive(false);
		question[12].gameObject.SetActive(true);
	}
	void Answer12_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("2");
		question[11].gameObject.SetActive(false);
		question[12].gameObject.SetActive(true);
	}

	void Answer12_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("3");
		question[11].gameObject.SetActive(false);
		question[12].gameObject.SetActive(true);
	}

	void Answer13_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("1");
		question[12].gameObject.SetActive(false);
		question[13].gameObject.SetActive(true);
	}
	void Answer13_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[12].gameObject.SetActive(false);
		question[13].gameObject.SetActive(true);
	}

	void Answer13_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("3");
		question[12].gameObject.SetActive(false);
		question[13].gameObject.SetActive(true);
	}

	void Answer14_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("1");
		question[13].gameObject.SetActive(false);
		question[14].gameObject.SetActive(true);
	}
	void Answer14_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[13].gameObject.SetActive(false);
		question[14].gameObject.SetActive(true);
	}

	void Answer14_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("3");
		question[13].gameObject.SetActive(false);
		question[14].gameObject.SetActive(true);
	}

	/// <summary>
	/// Last question: instead of showing another panel, the handler swaps mainMenu for endingMenu.
	/// It then masks the score with ShowScore and picks the remark with ShowText from the final
	/// total. Example: choosing the 45-point option every time gives 675 and the top remark.
	/// </summary>
	void Answer15_1Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+41;
		Debug.Log("1");
		question[14].gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(false);
		endingMenu.gameObject.SetActive(true);
		ShowScore();
		ShowText();
	}
	void Answer15_2Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+45;
		Debug.Log("2");
		question[14].gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(false);
		endingMenu.gameObject.SetActive(true);
		ShowScore();
		ShowText();
	}

	void Answer15_3Click()
	{
		EffectMusicController.Instance.Play(enterClip);
		Score = Score+37;
		Debug.Log("3");
		question[14].gameObject.SetActive(false);
		mainMenu.gameObject.SetActive(false);
		endingMenu.gameObject.SetActive(true);
		ShowScore();
		ShowText();
	}
	
	
	/// <summary>
	/// The ending shows a placeholder instead of the number. The real Score appears only through
	/// ShowScore2 after a share.
	/// </summary>
	void ShowScore()
	{
		scoreText.text = "xxx";
	}
	
	/// <summary>
	/// Waits five seconds after a share, then writes Score only if isShare is still set. It clears
	/// isShare afterwards, so each share reveals the score once.
	/// </summary>
	IEnumerator ShowScore2()
	{
		yield return new WaitForSeconds(5f);
		if(isShare)
		{
			// The "d" format prints the integer without separators, e.g. 635.
			scoreText.text = Score.ToString("d");
			isShare = false;
		}
	}
	
	void ShowText()
	{
		// Bands over the 555 to 675 range are: above 650, 581 to 650, 556 to 580, and exactly 555.
		// Example: ten 45s and five 37s give 635, which falls in the random-remark band.
		if(Score>650)
		{
			text_str = "真厉害，未来的赢家必然是你！";
		}
		else if(Score>580 && Score <= 650)
		{
			// Random.Range with int arguments excludes the upper bound, so a is 0 to 6, one value
			// for each case below.
			int a =Random.Range(0,7);
			switch(a)
			{
				case 0:
				    text_str = "研究发现，\r\n鱼肉中富含多种维生素,\r\n多吃鱼记忆力会更帮的哦!";
					break;
				case 1:
					text_str = "碳酸饮料要少喝哦（你懂得），\r\n喝果汁更健康!";
					break;
				case 2:
					text_str = "生命在于运动，\r\n适当的运动会让你更有精力，但是不要过量哦!";
					break;
				case 3:
					text_str = "韩寒，他不是完美的人，但他值得尊敬，\r\n值得拥护，值得我们热爱!";
					break;
				case 4:
					text_str = "学习虽好，可不要用眼过度哦!";
					break;
				case 5:
					text_str = "天生我材必有用，千金散尽还复来!\r\n哈哈，诗仙附体啦";
					break;
				case 6:
					text_str = "烧书什么的，我最喜欢了!";
					break;
			}
		}
		else if(Score>555 && Score <= 580)
		{
			// Example: 37 on thirteen questions and 45 on two gives 555 + 16 = 571, which lands
			// here.
			text_str = "这次不代表什么，深呼吸，再来一次，你是最棒的！";
		}
		else if(Score == 555)
		{
			// Starting from 0, a total of 555 comes only from taking the 37-point option on all
			// fifteen questions. A total outside every band, possible only when Score did not
			// start at 0, leaves text_str unchanged.
			text_str = "呜呜呜（555），最低分哦，不在状态，再试一次，相信你可以的！";
		}
		// The current text_str is displayed whether or not a band matched.
		showText.text = text_str;
		Debug.Log(1111);
	}
}
