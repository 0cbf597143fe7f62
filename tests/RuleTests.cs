using UnityEngine;
using Xunit;
using static Play;

// The rules that PlayerTests rest on, each once.
public class RuleTests
{
	[Fact]
	public void PurchaseWithTooFewCoinsChangesNothing ()
	{
		Menu (("Coins", 2000));
		string deal = Do ("tap PlayStart", "tap Next", "wait 3", "click Buy", "wait 0.3");
		Assert.Contains ("panels GaragePanel,DealPanel,CoinsBar | Price1 2500 | Coins 2000 | bike Bike1 heading", deal);
		Assert.Contains ("buttons Buy", deal);
		Assert.Equal (0, PlayerPrefs.GetInt ("Bike1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Bike"));
	}

	[Fact]
	public void BrowsingWrapsAtBothEnds ()
	{
		Menu ();
		Do ("tap PlayStart");
		Assert.Contains ("bike Bike4", Do ("tap Prev"));
		Assert.Contains ("bike Bike0", Do ("tap Next"));
	}

	[Fact]
	public void LockedLevelButtonCannotBeTapped ()
	{
		Menu ();
		Do ("click Play", "click Ride");
		string locked = Do ("tap leveltwo");
		Assert.Contains ("not on screen: leveltwo", locked);
		Assert.Contains ("panels LevelSelectionPanel", locked);
	}

	// Neither a lower level nor the last one unlocks more; after the last, the menu still counts the stars.
	[Fact]
	public void FinishingALowerOrTheLastLevelUnlocksNothingMore ()
	{
		Ride ("levelone", ("Levels", 5));
		Do ("hold throttle");
		Until ("panels HUD,CompletePanel");
		Assert.Equal (5, PlayerPrefs.GetInt ("Levels"));

		Menu (("Levels", 20));
		Do ("click Play", "click Ride", "click Level20", "wait 5.1");
		Find ("Level20").transform.GetChild (2).gameObject.SetActive (false);
		Do ("hold throttle");
		Until ("panels HUD,CompletePanel");
		Assert.Equal (20, PlayerPrefs.GetInt ("Levels"));
		Assert.Contains ("Stars 3/60", Do ("tap Home", "wait 10.5"));
	}

	[Fact]
	public void PauseHoldsWhatIsScheduledAndResumeLetsItGoOn ()
	{
		Ride ("levelone");
		Do ("hold throttle");
		Until ("sound: CompleteSound");
		Do ("tap Pause");
		Assert.DoesNotContain ("CompletePanel", Do ("wait 5"));
		Do ("tap Resume");
		Assert.Contains ("CompletePanel", Do ("wait 3"));
	}

	// Each respawn costs a star but never the last; the stars lit, the reward and the best stars follow;
	// Retry puts the 3 stars back.
	[Fact]
	public void StarsRewardAndRespawns ()
	{
		PastCheckpoint (("Star1", 3));
		Respawn ();
		Do ("hold throttle");
		Assert.Contains ("LevelCoins 50 | Score 100 | Reward 150", Until ("stars 2"));
		Assert.Equal (150, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Star1"));

		Do ("release throttle", "tap Retry", "hold throttle");
		Assert.Contains ("Reward 200", Until ("stars 3"));
		Assert.Equal (350, PlayerPrefs.GetInt ("Coins"));

		Do ("release throttle", "tap Retry");
		Respawn ();
		Respawn ();
		Respawn ();
		Do ("hold throttle");
		Assert.Contains ("Reward 100", Until ("stars 1"));
	}}
