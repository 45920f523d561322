/*
 * Runs the main menu: it shows the player's saved cash, restores the music and sound volumes, lets
 * the player browse three characters, buy them and pick one, then loads the game scene. Cash,
 * owned characters, volumes and the remove-ads flag are all kept in PlayerPrefs, which UI button
 * callbacks read and write directly. The Next and Previous buttons share one click counter,
 * ButtonClickCount, to decide which character preview is shown. The chosen character goes through
 * LevelUnlock.PlayerNum and is saved when a level button is pressed. That press then starts the
 * asynchronous scene load, which drives the loading bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;


using Facebook.Unity;

public class MainMenuGui : MonoBehaviour
{

    /// <summary>
    /// These are static so their values outlive this object across scene loads and other scripts
    /// can read them without a reference; LevelNo is set by LevelNoButton.
    /// </summary>
    public static int    LevelNo;
    public static int    StageNo;
    public static int    PlayerNo;
    public static int GunNum;

    public GameObject Quit;
    public GameObject LevelSelectionPanl;
    public GameObject NotEnoughCashPanl;
    public GameObject Rewarded;
    public GameObject MusicOn;
    public GameObject MusicOff;
    public GameObject SoundOn;
    public GameObject SoundOff;
    public GameObject BuyButton;
    public GameObject SelectButtton;
    public GameObject removebuton;
    public GameObject NextButton;
    public GameObject PreviousButton;
    public GameObject Player;

    public string RateUS;
    public string MoreGames;
   

    private AudioSource[] audioSources;
    private AudioSource MusicAudioSource;
    private AudioSource SoundAudioSource;
    public AudioClip ButtonClickClip;
    public AudioClip OtherSoundClip;

    public Text TotalCashText;
    public Text LoadingText;
    public Text PriceText;

    public static int  TotalEnemies;

    private AsyncOperation	asyncOperation;
    public Image		LoadingImage;
    public Button FreeCash_Btn;
    /// <summary>
    /// Goko holds the character previews for indexes 0 to 2, and PNum holds the number of the one
    /// on show, from 1 to 3.
    /// </summary>
    public GameObject[] Goko;
    /// <summary>
    /// This counts presses of both arrow buttons together; it does not record which character is
    /// shown.
    /// </summary>
    public int ButtonClickCount;
    public int PNum;
    public int PlayerPrice;
    /// <summary>
    /// The camera swaps between these two masks while the not-enough-cash panel is open and after
    /// it closes.
    /// </summary>
    public LayerMask OrignoLayerMask;
    public LayerMask PlayerHideLayerMask;

   

        // Use this for initialization
void Start()
    {
      
        ButtonClickCount = 0;
        GetComponent<FireBase>().AnalyticsProgress();
        TotalCashText.text = PlayerPrefs.GetInt("TotalCash").ToString();
        // This resets the time scale in case an earlier scene left time paused, so the
        // WaitForSeconds in Levelload can elapse.
        Time.timeScale = 1f;



        // At least two AudioSource components are needed here, taken in component order: index 0
        // plays music and index 1 plays sound effects.
        audioSources = GetComponents<AudioSource>();
        MusicAudioSource = audioSources[0];
        SoundAudioSource = audioSources[1];
        // With this set, these sources ignore AudioListener.volume, so only the saved Music and
        // Sound values control their loudness.
        MusicAudioSource.ignoreListenerVolume = true;
        SoundAudioSource.ignoreListenerVolume = true;
      
        Debug.Log(PlayerPrefs.GetFloat("Music"));

        // GetFloat returns 0 for a missing key, so on a first run music is silent and the On
        // button is shown. A positive volume shows the Off button instead.
        if (PlayerPrefs.GetFloat("Music") > 0f)
        {
            MusicAudioSource.volume = PlayerPrefs.GetFloat("Music");
            MusicOn.SetActive(false);
            MusicOff.SetActive(true);
        }

        else
        {
            MusicAudioSource.volume = PlayerPrefs.GetFloat("Music");
            MusicOn.SetActive(true);
            MusicOff.SetActive(false);

        }
        if (PlayerPrefs.GetFloat("Sound") > 0f)
        {
            SoundAudioSource.volume = PlayerPrefs.GetFloat("Sound");
            SoundOn.SetActive(false);
            SoundOff.SetActive(true);
        }

        else
        {
            SoundAudioSource.volume = PlayerPrefs.GetFloat("Sound");
            SoundOn.SetActive(true);
            SoundOff.SetActive(false);
        }

        // When the game scene was left through its next button, the menu opens straight on level
        // selection.
        if (GameManager.NextBuutonClicked == true)
        {
           
            LevelSelectionPanl.SetActive(true);
        }
      }
    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
        
    }
 
    void Update()
    {

        // Escape is also the Android back button; pressing it shows an ad when allowed, logs the
        // event and opens the quit dialog.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AddShow();
            GetComponent<FireBase>().EventSelectContent("Exit", "Press");
            Quit.SetActive(true);

        }

        // Cash is read again every frame, so a purchase shows on screen at once.
        TotalCashText.text = PlayerPrefs.GetInt("TotalCash").ToString();


    }
    /// <summary>
    /// Trace from character 1 with the count at 0: the first press raises it to 1 and shows Goko[1]
    /// with PNum 2. The second press raises it to 2, shows Goko[2] with PNum 3 and resets the count
    /// to 0.
    /// </summary>
    public void NextButtonFnc()
    {
        ButtonClickCount++;
        if (ButtonClickCount==1)
        {

            Goko[0].SetActive(false);
           Goko[1].SetActive(true);
            PreviousButton.SetActive(true);
            NextButton.SetActive(true);
            PNum = 2;
            // PlayerPrefs key Player2 equals 1 once character 2 has been bought; otherwise Buy is
            // offered with price 1000.
            if (PlayerPrefs.GetInt("Player2") != 1)
            {
                SelectButtton.SetActive(false);
               
                BuyButton.SetActive(true);
                PriceText.text = "1000";
            }
            else
            {
                SelectButtton.SetActive(true);           
                BuyButton.SetActive(false);
            }
        }

        // The count stays at 1 after the block above runs, so only one block runs per press.
        if(ButtonClickCount==2)
        {
            Goko[1].SetActive(false);
            Goko[2].SetActive(true);
            NextButton.SetActive(false);
            PNum = 3;
            ButtonClickCount = 0;
            if (PlayerPrefs.GetInt("Player3") != 1)
            {
                SelectButtton.SetActive(false);
           
                BuyButton.SetActive(true);
                PriceText.text = "1200";
            }
            else
            {
                SelectButtton.SetActive(true);        
                BuyButton.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Trace from character 3 with the count at 0: the first press raises it to 1 and shows Goko[1]
    /// with PNum 2. The second press raises it to 2, shows Goko[0] with PNum 1 and resets the
    /// count.
    /// </summary>
    public void PreviousButtonFnc()
    {
        ButtonClickCount++;
        // This case is tested first and resets the count to 0, so the ==1 block below cannot run
        // in the same call.
        if (ButtonClickCount == 2)
        {
            Goko[0].SetActive(true);
            Goko[1].SetActive(false);
            PreviousButton.SetActive(false);
            NextButton.SetActive(true);
            PNum = 1;
            ButtonClickCount = 0;
            // Character 1 needs no purchase, so Select is always shown for it.
            SelectButtton.SetActive(true);
            BuyButton.SetActive(false);

        }
        if (ButtonClickCount == 1)
        {
            Goko[1].SetActive(true);
            Goko[2].SetActive(false);
            PreviousButton.SetActive(true);
            NextButton.SetActive(true);
            PNum = 2;
            if (PlayerPrefs.GetInt("Player2") != 1)
            {
                SelectButtton.SetActive(false);
               
                BuyButton.SetActive(true);
                PriceText.text = "1000";
            }
            else
            {
                SelectButtton.SetActive(true);
              
                BuyButton.SetActive(false);
            }
        }

    }
    public void BuyButtonFnc()
    {
        // The shown price also tells which character is being bought: 1000 means Player2 and 1200
        // means Player3. If the text does not parse, PlayerPrice becomes 0 and neither branch
        // runs.
        int.TryParse(PriceText.text,out PlayerPrice);
       
        if(PlayerPrice==1000)
        {
            if (PlayerPrefs.GetInt("TotalCash") >= 1000)
            {
                SelectButtton.SetActive(true);
                
                BuyButton.SetActive(false);
                PlayerPrefs.SetInt("Player2", 1);
                // Example: with 1500 cash, buying character 2 sets Player2 to 1 and leaves 500 in
                // TotalCash.
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - PlayerPrice);
            }
            else
            {
                NotEnoughCashPanl.SetActive(true);
                // The camera uses PlayerHideLayerMask until NotenoughCloseButtonFnc puts back
                // OrignoLayerMask.
                Camera.main.cullingMask = PlayerHideLayerMask;
            }
        }
        if (PlayerPrice == 1200)
        {
            if (PlayerPrefs.GetInt("TotalCash") >= 1200)
            {
                SelectButtton.SetActive(true);
               
                BuyButton.SetActive(false);
                PlayerPrefs.SetInt("Player3", 1);
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - PlayerPrice);
            }
            else
            {
                NotEnoughCashPanl.SetActive(true);
                Camera.main.cullingMask = PlayerHideLayerMask;
            }
        }
    }
    public void NotenoughCloseButtonFnc()
    {
        Camera.main.cullingMask = OrignoLayerMask;
    }
    public void CharacterButtonFnc()
    {
        PNum = 1;
    }
    public void CharacterSelectButtonFnc()
    {
       
        // Hands the previewed character to LevelUnlock.PlayerNum; LevelNoButton later saves that
        // value under the PlayerUnlock key.
        LevelUnlock.PlayerNum= PNum;
    }
    public void buttoncountrestfnc()
    {
        ButtonClickCount = 0;
    }

    public void StartMissionButtonFnc()
    {

        StartCoroutine(Levelload());

    }
    public void LevelNoButton(int LevelNum)
    {
        GetComponent<FireBase>().EventSelectContent("LevelButton", LevelNum.ToString());
        LevelNo = LevelNum;
        // The chosen character and level are saved before loading starts, so the game scene can
        // read them from PlayerPrefs.
        PlayerPrefs.SetInt("PlayerUnlock", LevelUnlock.PlayerNum);
        PlayerPrefs.SetInt("Level#", LevelNo);
        StartMissionButtonFnc();
    }

   

    private IEnumerator Levelload ()
	{
		// The one-second wait uses scaled time, which Start set to normal speed.
		yield	return	new	WaitForSeconds(1f);
		// This loads the scene at build index 2.
		asyncOperation	=	Application.LoadLevelAsync(2);
		
		while (!asyncOperation.isDone)
		{
	
			// The fill amount follows the load progress from 0 toward 1, updated once per frame
			// until the load is done.
			LoadingImage.fillAmount	=	asyncOperation.progress;
			yield return null;
		}
	}
	public void QuitYesButtonFnc()
    {
        Application.Quit();
        
	}
    public void RateUsFnc()
    {
        Application.OpenURL(RateUS);
    }
    public void MoreGamesButtonFnc()
    {
        Application.OpenURL(MoreGames);
    }
    public void PriacyButtonFnc()
    {
        Application.OpenURL("https://privacy.example/privacy-policy.docx");
    }
    public void ButtonClickSound()
    {
        SoundAudioSource.PlayOneShot(ButtonClickClip);
    }
    public void SoundOnButtonFnc()
    {
        // These toggles only set and save the volume; Start decides which On and Off objects are
        // shown.
        PlayerPrefs.SetFloat("Sound", 1);
        SoundAudioSource.volume = PlayerPrefs.GetFloat("Sound");


    }
    public void SoundOffButtonFnc()
    {
        PlayerPrefs.SetFloat("Sound", 0);
        SoundAudioSource.volume = PlayerPrefs.GetFloat("Sound");

    }
    public void MusicOnButtonFnc()
    {
        PlayerPrefs.SetFloat("Music", 1);
        MusicAudioSource.volume = PlayerPrefs.GetFloat("Music");

    }
    public void MusicOffButtonFnc()
    {
        PlayerPrefs.SetFloat("Music", 0);
        MusicAudioSource.volume = PlayerPrefs.GetFloat("Music");

    }
 
    public void AddShow()
    {
       
            // GetInt defaults to 0, so ads are shown unless the Removeads flag has been set to a
            // nonzero value.
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.admob();
            }

        
        }

    
    public void heyzapunityadmob()
    {
        if (PlayerPrefs.GetInt("Removeads", 0) == 0)
        {
            AdsManager.Instance.HeyZapUnityAdmob();
        }


    }
    public void Unity()
    {
       
                if (PlayerPrefs.GetInt("Removeads", 0) == 0)
                {
                    AdsManager.Instance.ShowUnityAdd();
                }


            }

    public void startappad()
    {
        // Unlike the other ad methods, this one does not check Removeads.
        AdsManager.Instance.ShowStartApSplash();
    }

    
}
