/*
 * Drives the game through Play's commands, one test for each thing a player does, and checks the
 * printed output, saved PlayerPrefs and a few statics. Each test opens with Start, Menu or Ride,
 * which restore the statics and write only the given saved pairs, so a test inherits nothing from
 * another. Timed events are bracketed: a wait just short of the moment must not show the event,
 * and a short wait after it must. Later steps in a test rely on the scene that earlier steps left
 * behind.
 */
using UnityEngine;
using Xunit;
using static Play;

// One test for each thing the player does, each from the scene that it begins in.
public class PlayerTests
{
	[Fact]
	public void SplashAsksForAdsThenLoadsTheMenu ()
	{
		Start (0);
		// The two waits bracket the ads: the second batch has not appeared by 1.4 s and has
		// appeared by 1.6 s.
		string first = Do ("wait 1.4");
		Assert.Contains ("ad: hideBanner1", first);
		Assert.DoesNotContain ("ShowInterstitail", first);
		Assert.EndsWith ("time 1", first);
		Assert.Contains ("ad: showBanner\nad: ShowInterstitail", Do ("wait 0.2"));
		// The menu loads after 5.9 s (1.4 + 0.2 + 4.3) but by 6.1 s.
		Assert.DoesNotContain ("scene: Menu", Do ("wait 4.3"));
		Assert.Contains ("scene: Menu", Do ("wait 0.2"));
	}

	[Fact]
	public void BackKeyAsksStartAppThenQuits ()
	{
		Start (0);
		Assert.Contains ("ad: StartApp loadAd\n", Do ("wait 0.1"));
		Assert.Contains ("ad: StartApp onBackPressed StartAppBackPlugin\nquit", Do ("back"));
		Assert.True (Host.quit);
	}

	[Fact]
	public void MenuRestoresTheSavedState ()
	{
		// Stars 5/60 is Star1 3 plus Star2 2. Bike0 is not among the saved pairs, so the menu
		// itself sets it to 1.
		Start (1, ("Bike", 2), ("Bike2", 1), ("Coins", 7000), ("Levels", 3), ("Star1", 3), ("Star2", 2));
		string screen = Do ("wait 0.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("Bike0"));
		Assert.Contains ("Stars 5/60", screen);
		Assert.Contains ("Coins 7000", screen);
		Assert.Contains ("SoundOnOff SoundOn | musicOnOff MusicOn", Do ("tap Setting"));
		// The saved Bike 2 is shown first, with Ride because Bike2 is owned. Levels 3 is what puts
		// levelthree on screen.
		Assert.Contains ("bike Bike2 heading 0 | buttons Ride | details Detail2", Do ("tap SettingBack", "tap PlayStart"));
		Assert.Contains ("panels LoadingPanel", Do ("wait 4", "click Ride", "tap levelthree"));
	}

	[Fact]
	public void IntroHandsOverToTheMainCamera ()
	{
		Start (1);
		// Menu's 4.1 s wait rests on this: the intro camera still shows at 3.9 s, and the main
		// camera shows by 4.1 s.
		Assert.Contains ("camera IntroCamera", Do ("wait 3.9"));
		Assert.Contains ("camera MainCamera", Do ("wait 0.2"));
		Assert.False (Find ("AnimatedBike").activeSelf);
		Assert.True (Find ("StillBike").activeSelf);
		Do ("click Play", "click Ride", "tap levelone", "wait 6.1", "tap Pause", "tap Home");
		Assert.Contains ("scene: Menu\n", Do ("wait 6.1"));
		Assert.Contains ("camera MainCamera", Game.Screen ());
	}

	[Fact]
	public void GarageOpensByButtonOrPlayObject ()
	{
		Menu (("Bike", 1));
		string garage = Do ("tap PlayStart");
		Assert.Contains ("camera MainCamera at (100.", garage);
		// The saved Bike 1 opens the garage on Bike1 at price 2500. With no saved Coins, the bar
		// shows 0.
		Assert.Contains ("panels GaragePanel,CoinsBar | Price1 2500 | Coins 0 | bike Bike1", garage);
		Assert.True (Find ("Bike4").activeSelf);
		Assert.Contains ("panels MainMenuPanel", Do ("tap GarrageBack"));
		Assert.Contains ("panels GaragePanel", Do ("click Play"));
	}

	[Fact]
	public void BrowsingFollowsOwnershipAndTurnsTheBike ()
	{
		Menu (("Bike1", 1));
		Do ("tap PlayStart");
		// Bike1 is owned but no Bike is saved, so the garage starts on Bike0. Next gives the owned
		// Bike1 with Ride, and Next again gives the unowned Bike2 with Buy.
		Assert.Contains ("bike Bike1 heading 0 | buttons Ride | details Detail1", Do ("tap Next"));
		string two = Do ("tap Next");
		Assert.Contains ("Price2 5000 | Coins 0 | bike Bike2", two);
		Assert.Contains ("buttons Buy | details Detail2", two);
		Assert.Contains ("camera MainCamera at (139.", Do ("wait 4"));
		float before = Heading ();
		Do ("drag 5", "wait 0.5");
		// A drag turns the bike one way; left alone for 3 s, it turns the other way.
		Assert.True (Turn (before, Heading ()) < 0);
		before = Heading ();
		Do ("wait 3");
		Assert.True (Turn (before, Heading ()) > 0);
	}

	static float Heading ()
	{
		return Find ("Bike2").transform.eulerAngles.y;
	}

	static float Turn (float from, float to)
	{
		// Gives the signed turn in [-180, 180), so crossing 0 counts as a small turn. From 350 to
		// 10: -340 % 360 stays -340 (C# keeps the sign), plus 540 gives 200, % 360 leaves 200, and
		// less 180 gives 20.
		return ((to - from) % 360 + 540) % 360 - 180;
	}

	[Fact]
	public void BuyPaysAndOwnsTheBikeAndDealPanelOpens ()
	{
		Menu (("Coins", 6000));
		Do ("tap PlayStart", "tap Next", "wait 3", "click Buy");
		// 6000 coins less Bike1's price of 2500 leave 3500. The purchase also saves Bike1 as owned
		// and as the current Bike.
		Assert.Contains ("Coins 3500 | bike Bike1 heading", Do ("wait 0.3"));
		Assert.Contains ("buttons Ride", Game.Screen ());
		Assert.Equal (1, PlayerPrefs.GetInt ("Bike1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Bike"));
		Assert.Contains ("panels GaragePanel,DealPanel", Do ("tap Cashadd"));
		Assert.Contains ("ad: showRewardedUnity", Do ("tap RewardedButton"));
		Assert.DoesNotContain ("DealPanel", Do ("tap VideoOk"));
		Do ("tap Cashadd");
		Assert.DoesNotContain ("DealPanel", Do ("tap Dealbackbtn"));
	}

	[Fact]
	public void RidePicksTheBikeAndOpensLevelSelection ()
	{
		Menu (("Bike1", 1));
		string levels = Do ("tap PlayStart", "tap Next", "wait 3", "click Ride");
		Assert.Contains ("camera MainCamera at (-100.0, 0.0, -10.0) | panels LevelSelectionPanel", levels);
		// Ride records the browsed bike in Menu.CurrentBike.
		Assert.Equal (1, Menu.CurrentBike);
		Assert.Contains ("panels GaragePanel", Do ("tap LevelSelectionBack"));
	}

	[Fact]
	public void LevelChoiceLoadsTheGame ()
	{
		Menu ();
		string loading = Do ("click Play", "click Ride", "tap levelone");
		Assert.Contains ("panels LoadingPanel", loading);
		Assert.Contains ("ad: ShowInterstitail", loading);
		// The game scene loads after 5.9 s but by 6.1 s from the tap, which Ride's wait 6.1 relies
		// on.
		Assert.DoesNotContain ("scene: GameManager", Do ("wait 5.9"));
		Assert.Contains ("scene: GameManager", Do ("wait 0.2"));
		Assert.Contains ("level Level1 | bike Bike0", Do ("wait 0.1"));

		Menu ();
		Assert.Contains ("Level7\n", Do ("click Play", "click Ride", "click Level7"));
		// A click on Level7 sets GameManager.star to 3 at once and loads one second sooner than
		// levelone's tap, after 4.9 s but by 5.1 s.
		Assert.Equal (3, GameManager.star);
		Assert.DoesNotContain ("scene: GameManager", Do ("wait 4.9"));
		Assert.Contains ("level Level7", Do ("wait 0.2", "wait 0.1"));
	}

	[Fact]
	public void SettingsPauseSoundAndMusic ()
	{
		Start (1);
		Assert.Contains ("panels SettingPanel", Do ("tap Setting"));
		string soundOff = Do ("tap SoundOnOff");
		Assert.Contains ("SoundOnOff SoundOff | musicOnOff MusicOn", soundOff);
		// Muting sound prints audio paused, and turning it back on stops printing it. The music
		// toggle stops and restarts MenuMusic.
		Assert.Contains ("audio paused", soundOff);
		Assert.Contains ("musicOnOff MusicOff", Do ("tap musicOnOff"));
		Assert.False (Find ("MenuMusic").GetComponent<AudioSource> ().isPlaying);
		Do ("tap musicOnOff");
		Assert.True (Find ("MenuMusic").GetComponent<AudioSource> ().isPlaying);
		Assert.DoesNotContain ("audio paused", Do ("tap SoundOnOff"));
		Assert.Contains ("panels MainMenuPanel", Do ("tap SettingBack"));
	}

	[Fact]
	public void PrivacyPanelAndLinks ()
	{
		Start (1);
		Assert.Contains ("panels PrivacyPanel", Do ("tap Privacy"));
		Assert.Contains ("url: https://privacy.example/home", Do ("tap PrivacyLink"));
		Assert.Contains ("panels MainMenuPanel", Do ("tap PrivacyOk"));
		string links = Do ("tap RateUs", "tap More", "tap IconFirst", "tap Iconstunt", "tap Icontruck");
		// Split gives one more piece than there are matches, so each of the five taps opens a
		// store link.
		Assert.Equal (5, links.Split ("url: https://play.google.com/store/apps/").Length - 1);
	}

	[Fact]
	public void QuitPanelAsksBeforeQuitting ()
	{
		Start (1);
		Assert.Contains ("panels QuitPanel", Do ("tap Quit"));
		// An ad is requested within 0.5 s of the quit panel opening, and No returns without
		// quitting.
		Assert.Contains ("ad: showUnityAdmob", Do ("wait 0.5"));
		Assert.Contains ("panels MainMenuPanel", Do ("tap No"));
		Assert.Contains ("quit", Do ("tap Quit", "tap Yes"));
		Assert.True (Host.quit);
	}

	[Fact]
	public void TheChosenLevelAndBikeAppearAtTheStart ()
	{
		Menu (("Bike1", 1), ("Levels", 3));
		Do ("tap PlayStart", "tap Next", "wait 3", "click Ride", "tap levelthree", "wait 6.1");
		// The bike starts at (0.0, 0.5, -2.4) with lean 0; Level3 and Bike1 come from the choices
		// made above.
		Assert.Contains ("level Level3 | bike Bike1 at (0.0, 0.5, -2.4) lean 0", Do ("wait 0.1"));
	}

	[Fact]
	public void RidingFollowsTheHudButtons ()
	{
		Ride ("levelone");
		string riding = Do ("hold throttle", "wait 2");
		Assert.Contains ("camera FollowCamera", riding);
		Assert.True (Motorcycle_Controller.ins.pitch > 0.85f);
		float x = BikeX ();
		// Holding throttle raises the pitch above 0.85, and the follow camera stays less than 3
		// units behind the bike once it passes x 5.
		Assert.True (x > 5 && Find ("FollowCamera").transform.position.x > x - 3);
		Do ("release throttle", "hold brake", "wait 2.5");
		x = BikeX ();
		Do ("wait 0.5");
		// Two equal readings 0.5 s apart show the bike has stopped after braking, and the pitch is
		// back at 0.5.
		Assert.Equal (x, BikeX ());
		Assert.Equal (0.5f, Motorcycle_Controller.ins.pitch);
		Assert.Contains ("lean 45", Do ("release brake", "hold left", "wait 0.47"));
		Assert.Contains ("lean -51", Do ("release left", "hold right", "wait 1"));
	}

	[Fact]
	public void CheckpointKeepsTheBikesPlace ()
	{
		Ride ("levelone");
		Do ("hold throttle");
		Until ("sound: CheckpointSound");
		Assert.InRange (Checkpoint.lastposbike.x, 38.5f, 39);
	}

	[Fact]
	public void FinishShowsTheCompletePanelAndSaves ()
	{
		Ride ("levelone", ("Coins", 100));
		Do ("hold throttle");
		Assert.Contains ("FinishEffect(Clone) at (105.0, 0.0, -2.4)", Until ("sound: CompleteSound"));
		Do ("wait 0.6");
		float stopped = BikeX ();
		string complete = Do ("wait 2.5");
		Assert.Equal (stopped, BikeX ());
		// Reward 200 is Score 150 plus LevelCoins 50. The saved Coins go from 100 to 300, Levels
		// to 2 and Star1 to 3.
		Assert.Contains ("panels HUD,CompletePanel | LevelCoins 50 | Score 150 | Reward 200", complete);
		Assert.Contains ("stars 3", complete);
		Assert.Equal (300, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Levels"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Star1"));
	}

	[Fact]
	public void HurdleCrashesTheRider ()
	{
		Ride ("leveltwo", ("Levels", 2));
		Do ("hold throttle");
		string crash = Until ("sound: OohCrowdSound");
		Assert.Contains ("sound: BonesCrackSound\nsound: HitSound\nsound: OohCrowdSound", crash);
		Assert.Contains ("camera FailedCamera", crash);
		Assert.Contains ("Explosion(Clone) at (59.", crash);
		Assert.False (Find ("Rider").activeSelf);
		// The rewarded panel opens after 2.8 s but by 3.1 s, which Respawn's wait 3 relies on.
		Assert.DoesNotContain ("RewardedPanel", Do ("wait 2.8"));
		Assert.Contains ("panels HUD,RewardedPanel", Do ("wait 0.3"));
	}

	[Fact]
	public void ContinueRespawnsOrTheRideFails ()
	{
		PastCheckpoint ();
		Crash ();
		Do ("wait 3");
		Assert.Contains ("scene: GameManager", Do ("tap WatchVideo"));
		// Continuing reloads the game scene, puts the bike back near the checkpoint's x (38.5 to
		// 39) and costs one of the 3 stars.
		Assert.Contains ("bike Bike0 at (38.", Do ("wait 0.1"));
		Assert.Equal (2, GameManager.star);

		Crash ();
		Do ("wait 3");
		// A second offer can be declined with rewardednext, which shows the failed panel.
		Assert.Contains ("panels HUD,FailedPanel", Do ("tap rewardednext"));

		Do ("tap Retry");
		Crash ();
		// With no tap, the failed panel comes within 8.1 s of the crash, and time stops within 0.6
		// s after that.
		string failed = Do ("wait 3", "wait 5.1");
		Assert.Contains ("sound: FailedSound", failed);
		Assert.Contains ("panels HUD,FailedPanel", failed);
		Assert.Contains ("time 0", Do ("wait 0.6"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeGoesOn ()
	{
		Ride ("levelone");
		Assert.Contains ("panels PausePanel", Do ("tap Pause"));
		Assert.Contains ("time 0", Do ("wait 0.1"));
		Assert.Contains ("panels HUD | level Level1 | bike Bike0 at (0.0, 0.5, -2.4) lean 0 pitch 0.50 | time 1", Do ("tap Resume"));
	}

	[Fact]
	public void RetryHomeAndNext ()
	{
		PastCheckpoint ();
		Respawn ();
		Do ("tap Pause");
		Assert.Contains ("scene: GameManager", Do ("tap Retry"));
		// Retry after a respawn restores the 3 stars and the start position.
		Assert.Equal (3, GameManager.star);
		Assert.Contains ("bike Bike0 at (0.0, 0.5, -2.4)", Do ("wait 0.1"));
		Do ("tap Pause");
		Assert.Contains ("scene: Splash", Do ("tap Home"));

		Ride ("levelone");
		Do ("hold throttle");
		Until ("panels HUD,CompletePanel");
		Do ("tap Next");
		// Home and Next both go through the Splash scene. Next reaches the menu within 7 s, opened
		// on level selection.
		Assert.Contains ("scene: Splash", Do ("wait 0.6"));
		Assert.Contains ("LevelSelectionPanel", Until ("scene: Menu", 7));
	}
}
