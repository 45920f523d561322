/*
 * Runs a level's HUD and outcome: it resets shared static counters, freezes time until a button
 * resumes it, plays timed tutorial prompts, and refreshes the cash, health and timer displays
 * every frame. Other scripts signal it through the static fields; for example, L1Complete sets
 * GameOver. Outcomes are polled in Update. A timer that runs out or health that reaches zero
 * schedules LevelFailedFnc, which raises levelfailed for a later frame, while GameOver fills the
 * passed panel and schedules GameOverFnc to show it. Cash, level progress and tutorial stage
 * persist in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Static, so other scripts can read and set them without a reference; statics outlive scene
	/// loads, which is why Start resets them.
	/// </summary>
	public static int EnemyKillCount, SimpleEnemyCount, BomberEnemyCount, TankenemyCount, RocketEnemyCount;
	public static int HealthCount,TimeCount,MissionCompleteCount,HeadShotCount,PrpertyDemage;
	public static bool  GameOver, LevelPassedPanlOn,PlayerHit,PlayerRun,NextBuutonClicked,levelfailed,AdmobCheck;
	public static bool PickUpButtonCheck,CashText,ActionButton, oncetext,TabButtonClicked;

	public Slider  playerHealthBarSlider;
	private GameObject Player;
	public Text TimeText,LCEnemyKillTxt,LCSwagTxt,LCPDamageText,LCCashText,LCTotalCash;
	public Text LFEnemyKillTxt,LFSwagTxt,LFPDamageText,LFCashText,LFTotalCash;
    public Text TaturialText,GamePlayScore;
    public float Timer;
    public float minutes;
	public GameObject LevelPassedPanel,LevelFailedPanel,InGamePAnel,CashShow,PausePanel,TutarialPanel,PickUpBtton,TaturialPanel,OkButton, JoyStick,Fire,Jump,Punch,Run,Batbutton,Bat;
    public GameObject LeftUpperArrow,LeftBottomArrow,RightBottomPunchArrow,RightBottomJumpArrow,RightBottomFireArrow,RightUpperArrow,LeftCenterImage,TouchImage,Hand2Image,RightstamnaImage,StamnaButton,FlyButton,LeftFlyArrow,SwitchButton,HandImage,FireMode;
   	/// <summary>
   	/// once allows only one level-failed call to be scheduled, and ScoreCountCheck lets the payout
   	/// reach PlayerPrefs only once per scene load.
   	/// </summary>
   	bool once,ScoreCountCheck,OneTime;
	int num;

	public Image LoadingImage;
	public int Score,killreward,headshotreward,MfKillReward,MFHeadShotReward;
	public AudioClip Hurrah;
	public AudioClip ButtonClickClip; 
	 AudioSource audioSource;
	public GameObject mainpanl;
	public GameObject Map;
	public PlayerMovement PlayerScript;
	AsyncOperation asyncOperation;
    void Start()
	{
		// Gameplay stays frozen until OkButonfnc, ResumeButtonFnc or a scene-loading button sets
		// the scale back to 1.
		Time.timeScale = 0;
		audioSource = GetComponent<AudioSource>();
	ActionButton = oncetext = OneTime = ScoreCountCheck = once = true;
	
			 levelfailed = GameOver = PlayerHit = AdmobCheck = PickUpButtonCheck = CashText = false;
				NextBuutonClicked= LevelPassedPanlOn=false;
			HeadShotCount =  EnemyKillCount = MissionCompleteCount = TimeCount = HealthCount = RocketEnemyCount = TankenemyCount = BomberEnemyCount = SimpleEnemyCount = 0;

		PrpertyDemage = headshotreward = killreward = num = 0; 



        Invoke ("TuturialFnc", 0f);
        
		// MainButtonsTaturial 0 means the level 1 tutorial hasn't finished, so its buttons start
		// hidden and Update reveals them one at a time. Otherwise buttons follow the level: punch
		// from level 2, fire mode from level 3.
		if (PlayerPrefs.GetInt ("MainButtonsTaturial") == 0) {
			if (MainMenuGui.LevelNo == 1) {
				Fire.SetActive (false);
				Jump.SetActive (false);
				Punch.SetActive (false);
				Run.SetActive (false);
				StamnaButton.SetActive (false);
				FlyButton.SetActive (false);
			}
		} else {
			if (MainMenuGui.LevelNo == 1) {
				FireMode.SetActive (false);
				Punch.SetActive (false);
				Jump.SetActive (true);
			} else if (MainMenuGui.LevelNo == 2) {
				FireMode.SetActive (false);
				Punch.SetActive (true);
				Jump.SetActive (true);
			} else if (MainMenuGui.LevelNo >= 3) {
				Punch.SetActive (true);
				Jump.SetActive (true);
				FireMode.SetActive (true);
			}
		}
	}
	public void OkButonfnc()
	{
		Time.timeScale = 1f;
	}
    void TuturialFnc()
    {
		TutarialPanel.SetActive (true);
    }
    void HideTaturiaPanel()
    {
        TaturialPanel.SetActive(false);
    }
    void CashTFalse()
    {
        CashShow.SetActive(false);
    }
   
    void Update()
	{
		// Level 1 tutorial timeline, keyed on seconds since load in windows (0.7–3, 3–8, then
		// five-second steps up to 37). Each window sets the prompt text and swaps the arrow and
		// button it points at.
		if (PlayerPrefs.GetInt("MainButtonsTaturial") == 0 && MainMenuGui.LevelNo == 1)
        {
            if (Time.timeSinceLevelLoad > .7f && Time.timeSinceLevelLoad < 3f)
            {
                if (Time.timeSinceLevelLoad < 23f)
                    TaturialPanel.SetActive(true);
                HandImage.SetActive(false);
                TaturialText.text = "This is map where you can see the enemy loaction.";
                LeftUpperArrow.SetActive(true);
            }
			if (Time.timeSinceLevelLoad > 3f && Time.timeSinceLevelLoad < 8f)
            {
                TaturialText.text = "You Can Turn Left Right and Move form here.";
				JoyStick.SetActive(true);
				LeftUpperArrow.SetActive(false);
				LeftBottomArrow.SetActive(true);
            }
			if (Time.timeSinceLevelLoad > 8f && Time.timeSinceLevelLoad < 13f)
            {
                TaturialText.text = "You Can rotate Camera from slide to this area";
				TouchImage.SetActive(true);
				Hand2Image.SetActive(true);
				LeftBottomArrow.SetActive(false);
            }
			if (Time.timeSinceLevelLoad > 13f && Time.timeSinceLevelLoad < 18f)
            {
                TaturialText.text = "You Can Run Fast from this Button.";
				Run.SetActive(true);
				TouchImage.SetActive(false);
				Hand2Image.SetActive(false);
				RightUpperArrow.SetActive(true);
            }
			if (Time.timeSinceLevelLoad > 18f && Time.timeSinceLevelLoad < 23f)
            {
                TaturialText.text = "You Can Punch and Kick to Enemy from this button.\n 1 click to Punch,\n 2 click to Kick";
				Punch.SetActive(true);
				RightBottomPunchArrow.SetActive(true);
				RightUpperArrow.SetActive(false);
            }
			if (Time.timeSinceLevelLoad > 23f && Time.timeSinceLevelLoad < 27f)
            {
                TaturialText.text = "You Can Jump from this button.";
				Jump.SetActive(true);
				Punch.SetActive(false);
				RightBottomPunchArrow.SetActive(false);
				RightBottomJumpArrow.SetActive(true);
            }
			if (Time.timeSinceLevelLoad > 27f && Time.timeSinceLevelLoad < 32f)
            {
                TaturialText.text = "You Can fill up ur stamna from this Button.";
				Jump.SetActive(false);
				StamnaButton.SetActive(true);
				RightstamnaImage.SetActive(true);
				RightBottomJumpArrow.SetActive(false);
            }
			if (Time.timeSinceLevelLoad > 32f && Time.timeSinceLevelLoad < 37f)
            {
                TaturialText.text = "You Can Enter or Exit in Fly mode from this Button";
				FlyButton.SetActive(true);
				StamnaButton.SetActive(false);
				RightstamnaImage.SetActive(false);
				LeftFlyArrow.SetActive(true);
            }
			// After 37 seconds the final prompt shows and stage 1 is saved, which fails this
			// block's condition on later frames and enables the level 3 fire-mode tutorial.
			if (Time.timeSinceLevelLoad > 37f)
            {
                TaturialText.text = "Let's Demolish the Enemies !!";
                HandImage.SetActive(false);
				Fire.SetActive(false);
				Punch.SetActive(false);
				OkButton.SetActive(true);
				Jump.SetActive(true);
				RightstamnaImage.SetActive(false);
				RightBottomJumpArrow.SetActive(false);
				LeftFlyArrow.SetActive(false);
                PlayerPrefs.SetInt("MainButtonsTaturial",1);
            }

        }
		// Fire-mode tutorial on level 3. TabButtonClicked and PlayerMovement.EmptyHand are set
		// elsewhere and reset to false here, so each setting causes one prompt change.
		if (PlayerPrefs.GetInt("MainButtonsTaturial") == 1 && MainMenuGui.LevelNo == 3)
        {
			if (Time.timeSinceLevelLoad > .7f && Time.timeSinceLevelLoad < 3f)
			{
				FlyButton.SetActive(false);
				TaturialPanel.SetActive(true);
				TaturialText.text = "From this Button You can enter into Fire Mode";
				LeftCenterImage.SetActive(true);
			}
			if (Time.timeSinceLevelLoad > 3f)
			{
				if (TabButtonClicked) {
					if (oncetext)
					{
						TaturialText.text = "Now Click to this button To make Fire";
					}
					RightBottomFireArrow.SetActive(true);
					LeftCenterImage.SetActive(false);
					HandImage.SetActive(true);
					if (oncetext == false)
					{
						HandImage.SetActive(false);
						RightBottomFireArrow.SetActive(false);
					}
					TabButtonClicked = false;
				}
			}
			if (Time.timeSinceLevelLoad > 7f)
			{
				if(PlayerMovement.EmptyHand)
				{
					print("Empty");
					TaturialText.text = "Click to this button you can also exit to Fire Mode";
					LeftCenterImage.SetActive(true);
					HandImage.SetActive(false);
					RightBottomFireArrow.SetActive(false);
					PlayerMovement.EmptyHand = false;
				}
			}
			// After 12 seconds, the first frame where EmptyHand is false hides the panel, restores
			// the fly button and saves stage 2, ending the tutorial.
			if (Time.timeSinceLevelLoad > 12f)
			{
				if (PlayerMovement.EmptyHand == false) {
					FlyButton.SetActive(true);
					TaturialPanel.SetActive(false);
					PlayerPrefs.SetInt ("MainButtonsTaturial", 2);
				}
			}
		}
		// CashText acts as a one-shot request: the cash popup shows, and Invoke hides it two
		// seconds later.
		if (CashText) {
			CashShow.SetActive (true);
			Invoke ("CashTFalse", 2f);
			CashText = false;
		}
		// Running cash is 30 per kill plus 150 per property damage; for example, 3 kills and 2
		// damage give 90 + 300 = 390.
		SceneManager.TotalCash = EnemyKillCount*30+(PrpertyDemage*150);
		GamePlayScore.text = "$ " + SceneManager.TotalCash;
		playerHealthBarSlider.value = PlayerScript.PlayerHealth;
		if (LevelFailedPanel.activeInHierarchy || LevelPassedPanel.activeInHierarchy || PausePanel.activeInHierarchy) {
			Map.SetActive (false);
		} else {
			Map.SetActive (true);
		}
		// While time remains the countdown ticks. Once it reaches 0, a failure is scheduled 1.5 s
		// later unless the passed panel is up; once is shared with the health check below, so only
		// the first of the two schedules it.
		if (Timer > 0)
			TimerF ();
		else if(once&&!LevelPassedPanlOn) {
			Invoke ("LevelFailedFnc", 1.5f);
			once = false;
			}
		if (playerHealthBarSlider.value <= 0f && once && !LevelPassedPanlOn)
		{
			Invoke("LevelFailedFnc", 2f);
			once = false;
		}
		// LevelFailedFnc raises levelfailed; this block fills the failed panel, freezes time and
		// clears the flag so it runs once per failure.
		if(levelfailed)
		{
			LevelFailedPanel.SetActive(true);
			LFEnemyKillTxt.text = EnemyKillCount.ToString();
			MfKillReward = EnemyKillCount * 0;
			LFSwagTxt.text = "$ " + killreward;
			// Failure payout is the two reward fields plus a flat 20.
			Score=  MfKillReward+MFHeadShotReward+20;
			LFPDamageText.text = "$ "+(PrpertyDemage*50);
			LFCashText.text =  "$ " + Score;
			Time.timeScale = 0f;
			if (ScoreCountCheck)
			{
				PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash")+Score);
				LFTotalCash.text = "$ " + PlayerPrefs.GetInt("TotalCash");
                ScoreCountCheck = false;
			}
			levelfailed = false;
		}
		 // Other scripts such as L1Complete raise GameOver. The stats fill in at once, GameOverFnc
		 // shows the passed panel 2.5 s of scaled time later, and the flag is cleared at the end
		 // of the block.
		 if(GameOver)
        {
			Invoke ("GameOverFnc", 2.5f);
			LCEnemyKillTxt.text = EnemyKillCount.ToString();
			killreward= EnemyKillCount * 30;
			LCSwagTxt.text = "$ "+killreward;
			LCPDamageText.text = "$ " + (PrpertyDemage *150);
			// For example, 4 kills give killreward 120 and Score 120 + MissionCompleteCount; the
			// saved TotalCash also gets 150 per property damage.
			Score =  killreward + (MissionCompleteCount);
			LCCashText.text = "$ " + Score;
           	if (ScoreCountCheck)
            {
				PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash")+Score+(PrpertyDemage*150));
				LCTotalCash.text = "$ " + PlayerPrefs.GetInt("TotalCash");
				// Only moves progress forward: finishing level 2 with saved LevelNo 2 stores 3,
				// while replaying level 1 with 3 saved leaves it unchanged.
				if (PlayerPrefs.GetInt("LevelNo") <= MainMenuGui.LevelNo)
					PlayerPrefs.SetInt("LevelNo", MainMenuGui.LevelNo + 1);
                ScoreCountCheck = false;
            }
		GetComponent<FireBase>().AnalyticsLevelup(MainMenuGui.LevelNo , "Level complete time is", minutes);
			GameOver = false;
        }
	}
    void LevelFailedFnc(){
		levelfailed = true;
	}
    void GameOverFnc()
    {
        InGamePAnel.SetActive(false);
		LevelPassedPanel.SetActive(true);
        // Stops the timer and health checks in Update from scheduling a failure after the level
        // has been passed.
        LevelPassedPanlOn = true;
    }
    /// <summary>
    /// Counts down by scaled frame time and shows whole minutes and rounded seconds without
    /// padding; for example, 125.4 s shows 2:5.
    /// </summary>
    void TimerF()
    {
		Timer -= Time.deltaTime;
        minutes = Mathf.Floor(Timer / 60f);
        float seconds = Mathf.RoundToInt(Timer % 60f);
	    if (GameOver ==false && levelfailed ==false)
	    {
           TimeText.text = minutes + ":" + seconds;
	    }
    }


	public void PauseButtonFnc(){
		Time.timeScale = 0;
	}

	public void ButtonClickSound(){
		audioSource.PlayOneShot (ButtonClickClip);
	}

	public void MainMenuButtonFnc(){
		Time.timeScale = 1f;
		StartCoroutine (Levelload ());
	}

	public void NextButtonFnc(){
		Time.timeScale = 1f;
		NextBuutonClicked = true;
		StartCoroutine (Levelload ());
	}
	/// <summary>
	/// Waits one second of scaled time, which runs again because timeScale was just set to 1, then
	/// loads build index 1.
	/// </summary>
	IEnumerator Levelload()
	{
		yield return new WaitForSeconds (1f);
		asyncOperation = Application.LoadLevelAsync (1);
	}
	public void ResumeButtonFnc()
	{
		Time.timeScale = 1f;
	}

	public void RestartLevelButtonFnc(){
		Time.timeScale = 1f;
		StartCoroutine (LevelRestartLoad());
	}
	IEnumerator LevelRestartLoad()
	{
		yield return new WaitForSeconds (1f);
		// Reloads the current scene by its build index; the loop yields until loading finishes.
		asyncOperation = Application.LoadLevelAsync (Application.loadedLevel);

		while (!asyncOperation.isDone) {
			yield return null;
		}
	}

    public void AddShow()
    {
    }
	/// <summary>
	/// Rotates the ad-network order on each call through AdsPriority 0 → 1 → 2 → 0, and shows
	/// nothing while Removeads is nonzero.
	/// </summary>
	public void UnityheyzapAdmobFnc()
	{
		if(PlayerPrefs.GetInt("Removeads",0)==0){
			if(PlayerPrefs.GetInt("AdsPriority",0)==0){
				AdsManager.Instance.UnityAdmobHeyZap();
				PlayerPrefs.SetInt("AdsPriority",1);
			}
			else if(PlayerPrefs.GetInt("AdsPriority")==1){
				AdsManager.Instance.AdmobHeyZapUnity();
				PlayerPrefs.SetInt("AdsPriority",2);
			}
			else if(PlayerPrefs.GetInt("AdsPriority")==2){
				AdsManager.Instance.HeyZapUnityAdmob();
				PlayerPrefs.SetInt("AdsPriority",0);
			}
		}
	}
	/// <summary>
	/// Always uses the HeyZap-first order, also skipped while Removeads is nonzero.
	/// </summary>
	public void UntiyHeyzapAdFnc()
	{
		if(PlayerPrefs.GetInt("Removeads",0)==0){
			AdsManager.Instance.HeyZapUnityAdmob();
		}
	}
}
