/*
 * xUnit tests that drive the game only through the example's text commands and check UI objects,
 * PlayerPrefs, clone counts and printed log lines. Most tests start a level through the base
 * class's Play. They rely on Host.Frame running 30 frames per game second, so wait N advances N
 * seconds while time scale is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest {

	[Fact]
	public void LevelStartsStoppedWithButtonsByLevel () {
		Example.Start ();
		PlayerPrefs.SetInt ("MainButtonsTaturial", 1);
		Run ("click LevelNoButton 2", "wait 2");
		Assert.Equal (0, Time.timeScale);
		Assert.True (On ("TutarialPanel") && On ("Punch") && !On ("FireMode"));
		Run ("click OkButonfnc");
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void FirstTutorialStepsThroughItsHints () {
		// The hints are expected at about 4, 19 and 39 game seconds, ending with state 1 saved.
		Play (1, 0);
		Assert.False (On ("Punch") || On ("Jump"));
		Run ("wait 4");
		Assert.Equal ("You Can Turn Left Right and Move form here.", Text ("TaturialText"));
		Run ("wait 15");
		Assert.True (On ("Punch"));
		Run ("wait 20");
		Assert.Equal (1, PlayerPrefs.GetInt ("MainButtonsTaturial"));
		Assert.True (On ("OkButton") && On ("Jump") && !On ("Punch"));
	}

	[Fact]
	public void FireModeTutorialFollowsTabFireAndLeaving () {
		Play (3, 1);
		// A press lasts one frame, so Tab and Fire need separate commands.
		Run ("wait 4", "press Tab");
		Assert.Equal ("Now Click to this button To make Fire", Text ("TaturialText"));
		Run ("press Fire", "press Tab");
		Assert.False (On ("HandImage"));
		Run ("wait 3");
		Assert.Equal ("Click to this button you can also exit to Fire Mode", Text ("TaturialText"));
		Run ("wait 5");
		Assert.Equal (2, PlayerPrefs.GetInt ("MainButtonsTaturial"));
		Assert.True (On ("FlyButton") && !On ("TaturialPanel"));
	}

	[Fact]
	public void HudShowsScoreHealthMapAndTimer () {
		// Zero health makes EnemyAI and TreeHit count and destroy themselves on the next Update.
		// The 60-second timer then reads 0:59 after one second.
		Play (2);
		Find ("Enemy").GetComponent<EnemyAI> ().Health = 0;
		Find ("Tree").GetComponent<TreeHit> ().Health = 0;
		Run ("wait 1");
		Assert.Equal ("$ 180", Text ("GamePlayScore"));
		Assert.Equal (100, Find ("playerHealthBarSlider").GetComponent<Slider> ().value);
		Assert.Equal ("0:59", Text ("TimeText"));
		Assert.True (On ("Map"));
		Find ("PausePanel").SetActive (true);
		Run ("wait 0.1");
		Assert.False (On ("Map"));
	}

	[Fact]
	public void TimeOutFailsTheLevelAndSavesTheCashOnce () {
		Play (2);
		// wait 62 outlasts the 60-second Timer that Example.Gameplay sets.
		Run ("wait 62");
		Assert.True (On ("LevelFailedPanel"));
		Assert.Equal ("$ 20", Text ("LFCashText"));
		Assert.Equal ("$ 120", Text ("LFTotalCash"));
		Assert.Equal (0, Time.timeScale);
		// The extra frames after failing must not add the cash again, so TotalCash stays at 120.
		Run ("wait 3");
		Assert.Equal (120, PlayerPrefs.GetInt ("TotalCash"));
	}

	[Fact]
	public void LevelCompleteRewardsAndUnlocksTheNextLevel () {
		Play (1);
		Find ("Enemy").GetComponent<EnemyAI> ().Health = 0;
		// Each move runs its own frame and reaches the waypoints at x = 10, 20 and 30 in order.
		// The panel is expected between 2 and 3 seconds later.
		Run ("move Player 10 0 0", "move Player 20 0 0", "move Player 30 0 0", "wait 2");
		Assert.False (On ("LevelPassedPanel"));
		Run ("wait 1");
		Assert.True (On ("LevelPassedPanel") && !On ("InGamePAnel"));
		Assert.Equal ("1", Text ("LCEnemyKillTxt"));
		Assert.Equal ("$ 30", Text ("LCSwagTxt"));
		Assert.Equal ("$ 130", Text ("LCTotalCash"));
		Assert.Equal (1, Printed ("Analytics level_up level=1"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelNo"));
		Run ("click NextButtonFnc", "wait 1.1");
		Assert.True (On ("LevelSelectionPanl") && !On ("Level2/LockImage") && On ("Level3/LockImage"));
	}

	[Fact]
	public void PauseResumeRestartAndMenu () {
		Play (2);
		Run ("click PauseButtonFnc");
		Assert.Equal (0, Time.timeScale);
		Run ("click ResumeButtonFnc", "click ButtonClickSound", "wait 1", "click RestartLevelButtonFnc", "wait 1.1");
		Assert.Equal (1, Printed ("GameManager plays ButtonClickClip"));
		// Restart reloads level 2, so with Play's own load the line appears twice.
		Assert.Equal (2, Printed ("Level 2 loaded"));
		Run ("click MainMenuButtonFnc", "wait 1.1");
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (On ("LevelSelectionPanl"));
	}

	[Fact]
	public void InGameAdsRotateTheirOrder () {
		Play (2);
		Run ("click UnityheyzapAdmobFnc", "click UnityheyzapAdmobFnc", "click UnityheyzapAdmobFnc", "click UnityheyzapAdmobFnc", "click UntiyHeyzapAdFnc");
		Assert.Equal (2, Printed ("Ad asked: Unity, AdMob, Heyzap"));
		Assert.Equal (1, Printed ("Ad asked: AdMob, Heyzap, Unity"));
		Assert.Equal (2, Printed ("Ad asked: Heyzap, Unity, AdMob"));
		Assert.Equal (1, PlayerPrefs.GetInt ("AdsPriority"));
		// With Removeads set, neither button asks for an ad, so the count stays at 5.
		PlayerPrefs.SetInt ("Removeads", 1);
		Run ("click UnityheyzapAdmobFnc", "click UntiyHeyzapAdFnc");
		Assert.Equal (5, Printed ("Ad asked"));
	}

	[Fact]
	public void FlyModeSwapsCharactersCamerasAndButtons () {
		Play (1);
		Run ("press I", "axis Mouse X 1");
		Assert.True (!On ("Player") && On ("FlyGoku") && !On ("KickPunchButton") && !On ("JumpButton"));
		Assert.True (Find ("FlyGoku").GetComponent<FlyBehaviour> ().fly);
		Assert.True (Find ("FlyGokuCam").GetComponent<ThirdPersonOrbitCam> ().enabled);
		Assert.Equal (2, Find ("_3rdPersoncam").GetComponent<v3rdPersonCamera> ().x);
		Run ("press I");
		Assert.True (On ("Player") && !On ("FlyGoku") && !On ("Tab") && !On ("FireButton") && !On ("KickPunchButton") && On ("JumpButton"));
		Assert.True (Find ("_3rdPersoncam").GetComponent<v3rdPersonCamera> ().enabled);
	}

	[Fact]
	public void FootOnTerrainLeavesItsPrint () {
		Play (2);
		// Only Terrain contacts leave prints: one per foot, and none from Building.
		Run ("touch LeftFoot Terrain", "touch RightFoot Terrain", "touch LeftFoot Building");
		Assert.Equal (1, Count ("LeftFootPrint(Clone)"));
		Assert.Equal (1, Count ("RightFootPrint(Clone)"));
	}

	[Fact]
	public void WaypointsLeadInTurnAndCompleteTheLevelOnce () {
		Play (1);
		// Reaching Waypoint3 before Waypoint1 does nothing; only the active waypoint counts.
		Run ("move Player 30 0 0", "move Player 10 0 0");
		Assert.True (!On ("Waypoint1") && !On ("Waypoint1Icon") && On ("Waypoint2") && !L1Complete.Level1Complete);
		Run ("move Player 20 0 0", "move Player 10 0 0");
		Assert.True (!On ("Waypoint1") && !On ("Waypoint2") && !On ("Waypoint2Icon") && On ("Waypoint3"));
		Run ("move Player 30 0 0", "wait 3");
		Assert.True (!On ("Waypoint3") && !On ("Waypoint3Icon") && L1Complete.Level1Complete);
		Assert.Equal (1, Printed ("Analytics level_up"));
	}

	[Fact]
	public void MoneyPickUpShowsTheCashAndGoes () {
		Play (2);
		Run ("touch Player Money");
		Assert.Equal (1, Count ("MoneyEffect(Clone)"));
		Assert.True (On ("CashShow") && !On ("MoneyIcon") && Count ("Money") == 0);
		Run ("wait 2.1");
		Assert.False (On ("CashShow"));
	}

	[Fact]
	public void FireballKillsFellsVanishesAndHurts () {
		Play (3);
		// Tab turns fire mode on, so Fire clones the Fireball, and the clone is then touched
		// against each target by its clone name.
		Run ("press Tab", "press Fire", "touch Fireball(Clone) Enemy", "wait 2.1");
		Assert.Equal (0, Count ("Enemy"));
		Assert.Equal ("$ 30", Text ("GamePlayScore"));
		Run ("press Fire", "touch Fireball(Clone) Tree", "wait 2.1");
		Assert.Equal (1, Printed ("Fireball(Clone) plays blast at volume 0.5"));
		Assert.Equal (1, GameManager.PrpertyDemage);
		Run ("press Fire", "touch Fireball(Clone) Building");
		Assert.Equal (0, Count ("Fireball(Clone)"));
		Run ("press Fire", "touch Fireball(Clone) Player", "wait 2.1");
		Assert.Equal (-33, Find ("Player").GetComponent<PlayerMovement> ().PlayerHealth);
		Assert.True (On ("LevelFailedPanel"));
	}

	[Fact]
	public void PunchHitsEnemiesAndTrees () {
		Play (2);
		// With no Punch press, PlayerAttack stays false and the test expects no particle.
		Run ("touch Fist Enemy");
		Assert.Equal (0, Count ("HitParticle(Clone)"));
		Run ("press Punch", "touch Fist Enemy", "press Punch", "touch Fist Attacker", "press Punch", "touch Fist Tree");
		Assert.Equal (3, Count ("HitParticle(Clone)"));
		// One 25-point hit leaves the enemy at 75, and three more take it to 0.
		Assert.Equal (75, Find ("Enemy").GetComponent<EnemyAI> ().Health);
		Assert.Equal (1, Printed ("Attacker plays Hit"));
		Assert.Equal (1, Printed ("Tree plays Hit"));
		for (int i = 0; i < 3; i++)
			Run ("press Punch", "touch Fist Enemy");
		Assert.Equal ("$ 30", Text ("GamePlayScore"));
	}

	[Fact]
	public void AnalyticsEventsCarryTheirParameters () {
		Example.Start ();
		// Calls FireBase directly, with no frames, and the stub prints each event as its name and
		// key=value pairs.
		var analytics = Find ("MainMenu").GetComponent<FireBase> ();
		analytics.AnalyticsLevelup (2, "Level complete time is", 1.5f);
		analytics.EventShare ("Score", "500");
		analytics.EventSelectContent ("LevelButton", "3");
		Assert.Equal (1, Printed ("Analytics app_open"));
		Assert.Equal (1, Printed ("Analytics level_up level=2 item_name=Level complete time is Time Spend=1.5"));
		Assert.Equal (1, Printed ("Analytics share content_type=Score item_id=500"));
		Assert.Equal (1, Printed ("Analytics select_content content_type=LevelButton item_id=3"));
	}
}
