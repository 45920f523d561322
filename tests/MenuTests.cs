/*
 * Drives the main menu through start-up and clicks, then checks saved PlayerPrefs values, which
 * objects are on, printed log lines and the loaded scene. Each test calls Example.Start, which
 * reads the preferences in place at that moment, so tests that need settings set them before
 * calling it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void FirstLaunchSavesDefaultsAndUnlocksLevelOne () {
		// With no preferences saved, start-up writes level 1, 100 cash and the first character as
		// owned, so only the first level button loses its lock.
		Example.Start ();
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelNo"));
		Assert.Equal (100, PlayerPrefs.GetInt ("TotalCash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Player1"));
		Assert.False (On ("Level1/LockImage"));
		Assert.True (On ("Level2/LockImage"));
	}

	[Fact]
	public void MenuOpensFromTheSettings () {
		PlayerPrefs.SetInt ("LevelNo", 1);
		PlayerPrefs.SetInt ("TotalCash", 500);
		PlayerPrefs.SetFloat ("Music", 0);
		PlayerPrefs.SetFloat ("Sound", 1);
		GameManager.NextBuutonClicked = true;
		Example.Start ();
		var sources = Find ("MainMenu").GetComponents<AudioSource> ();
		Assert.Equal ("500", Text ("TotalCashText"));
		// The first AudioSource carries music and the second carries sound, so Music 0 and Sound 1
		// give volumes 0 and 1.
		Assert.Equal (0, sources [0].volume);
		Assert.Equal (1, sources [1].volume);
		Assert.True (On ("MusicOn") && !On ("MusicOff") && !On ("SoundOn") && On ("SoundOff"));
		Assert.Equal (1, Printed ("Analytics app_open"));
		Assert.True (On ("LevelSelectionPanl"));
	}

	[Fact]
	public void MusicAndSoundButtonsSaveAndApplyTheVolume () {
		Example.Start ();
		// Sound is turned off and then on again, so only the music setting ends at 0, and the
		// click sound still plays at volume 1.
		Run ("click MusicOffButtonFnc", "click SoundOffButtonFnc", "click SoundOnButtonFnc", "click ButtonClickSound");
		var sources = Find ("MainMenu").GetComponents<AudioSource> ();
		Assert.Equal (0, PlayerPrefs.GetFloat ("Music"));
		Assert.Equal (0, sources [0].volume);
		Assert.Equal (1, sources [1].volume);
		Assert.Equal (1, Printed ("MainMenu Sound plays ButtonClickClip at volume 1"));
	}

	[Fact]
	public void CarouselShowsPriceOrSelect () {
		Example.Start ();
		PlayerPrefs.SetInt ("Player3", 1);
		Run ("click NextButtonFnc");
		// One Next from the first character shows the unowned second one with Buy and its price;
		// another reaches the third, owned through Player3, where Select replaces Buy and Next
		// hides.
		Assert.True (On ("Goko2") && !On ("Goko1") && On ("BuyButton") && !On ("SelectButtton"));
		Assert.Equal ("1000", Text ("PriceText"));
		Run ("click NextButtonFnc");
		Assert.True (On ("Goko3") && !On ("Goko2") && !On ("BuyButton") && On ("SelectButtton") && !On ("NextButton"));
		Run ("click PreviousButtonFnc");
		Assert.True (On ("Goko2") && !On ("Goko3") && On ("BuyButton"));
		Run ("click PreviousButtonFnc");
		// Back at the first character, Previous hides and Select shows, because start-up owns
		// Player1.
		Assert.True (On ("Goko1") && !On ("Goko2") && On ("SelectButtton") && !On ("PreviousButton"));
	}

	[Fact]
	public void BuyingTakesThePriceOrShowsNotEnoughCash () {
		Example.Start ();
		Run ("click NextButtonFnc", "click NextButtonFnc", "click BuyButtonFnc");
		Assert.True (On ("NotEnoughCashPanl"));
		// While the not-enough-cash panel is open, the camera culls layer 8, since ~(1 << 8)
		// clears bit 8 alone; closing the panel restores -1, which shows every layer.
		Assert.Equal (~(1 << 8), Camera.main.cullingMask);
		Run ("click NotenoughCloseButtonFnc");
		Assert.Equal (-1, Camera.main.cullingMask);
		PlayerPrefs.SetInt ("TotalCash", 1300);
		Run ("click BuyButtonFnc");
		Assert.Equal (1, PlayerPrefs.GetInt ("Player3"));
		// 1300 cash minus the third character's price leaves 100, so that price is 1200.
		Assert.Equal (100, PlayerPrefs.GetInt ("TotalCash"));
		Assert.True (On ("SelectButtton") && !On ("BuyButton"));
	}

	[Fact]
	public void SelectedCharacterIsSavedAtLevelStart () {
		Example.Start ();
		Run ("click NextButtonFnc", "click CharacterSelectButtonFnc", "click LevelNoButton 1");
		// Selecting the second character and then starting a level saves 2 as PlayerUnlock.
		Assert.Equal (2, PlayerPrefs.GetInt ("PlayerUnlock"));
	}

	[Fact]
	public void LevelButtonLoadsTheGameplayAfterASecond () {
		Example.Start ();
		var loading = Find ("LoadingImage").GetComponent<Image> ();
		Run ("click LevelNoButton 2", "wait 0.9");
		// The scene is still 1 at 0.9 seconds and is 2 by 1.1 seconds, so the load waits about a
		// second while the loading image fills.
		Assert.Equal (1, Application.loadedLevel);
		Run ("wait 0.2");
		Assert.Equal (1, Printed ("Analytics select_content content_type=LevelButton item_id=2"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Level#"));
		Assert.Equal (2, Application.loadedLevel);
		Assert.True (loading.fillAmount > 0);
		Assert.True (On ("GameManager"));
	}

	[Fact]
	public void EscapeAsksAnAdAndOpensQuit () {
		Example.Start ();
		Run ("press Escape");
		Assert.Equal (1, Printed ("Ad asked: AdMob"));
		Assert.Equal (1, Printed ("Analytics select_content content_type=Exit item_id=Press"));
		Assert.True (On ("Quit"));
		Run ("click QuitYesButtonFnc");
		Assert.Equal (1, Printed ("Application.Quit"));
	}

	[Fact]
	public void LinksOpenTheirAddresses () {
		Example.Start ();
		Run ("click RateUsFnc", "click MoreGamesButtonFnc", "click PriacyButtonFnc");
		Assert.Equal (1, Printed ("OpenURL https://rate.example/fighter"));
		Assert.Equal (1, Printed ("OpenURL https://games.example/"));
		Assert.Equal (1, Printed ("OpenURL https://privacy.example/privacy-policy.docx"));
	}

	[Fact]
	public void AdButtonsAskUnlessAdsAreRemoved () {
		Example.Start ();
		Run ("click heyzapunityadmob", "click Unity");
		Assert.Equal (1, Printed ("Ad asked: Heyzap, Unity, AdMob"));
		Assert.Equal (1, Printed ("Ad asked: Unity"));
		PlayerPrefs.SetInt ("Removeads", 1);
		Run ("click AddShow", "click heyzapunityadmob", "click Unity");
		// The count stays at the two lines from the first clicks, because with Removeads set none
		// of the three buttons asks for an ad.
		Assert.Equal (2, Printed ("Ad asked"));
	}
}
