// One test for each job in shared/JOBS.md, then the rules that the jobs rest on. Frames of the engine
// stand-in play Unity's part; what the ad stand-in showed and the saved totals tell the results.
using System;
using System.Collections.Generic;
using System.Linq;
using com.oldsdkcallsep;
using com.unity3d.player;
using paycom.paysepold;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The tests share static engine and SDK state (game objects, prefs, the ad list, queued messages),
/// so parallel runs are turned off for the assembly and the constructor resets that state before
/// each test.
/// </summary>
public class JobTests
{
	readonly Evledex4Unity game = Evledex4Unity.Instance;
	readonly AdVedioCallBack video = AdVedioCallBack.Instance;
	readonly List<string> shown = UnityCallOldSep.shown;

	/// <summary>
	/// The one-second frame first delivers messages still queued from a previous test and resumes
	/// routines whose waits have run out, before callbacks, icon, prefs and the list are cleared;
	/// seeding Random with 1 makes the offer draws repeat from run to run.
	/// </summary>
	public JobTests () {
		game.isDebugMode = false;
		Host.Frame (1f);
		video.stopPauseTimer ();
		video.SetCallback (null);
		AdPayCallback.Instance.SetCallback (null);
		PayCallOldSep.paid = false;
		game.HiddenVideoIcon ();
		game.curUIPriNdUp = 0;
		PlayerPrefs.DeleteAll ();
		UnityEngine.Random.InitState (1);
		shown.Clear ();
	}

	/// <summary>
	/// A key never written since DeleteAll reads as 0.
	/// </summary>
	static int Saved (string key) {
		return PlayerPrefs.GetInt (key, 0);
	}

	/// <summary>
	/// Frame replaces Input.touches on every call, so the touch exists for this one frame only.
	/// </summary>
	static void Touch (float x, float y) {
		Host.Frame (0.1f, new Touch { phase = TouchPhase.Began, position = new Vector2 (x, y) });
	}

	// A tap, then the frame in which the ad SDK's answer arrives.
	static void Tap (float x, float y) {
		Touch (x, y);
		// UnitySendMessage only queues, so a handleResult sent during the touch frame is delivered
		// at the start of this one.
		Host.Frame (0.1f);
	}

	/// <summary>
	/// Counts only type-14 videos, so other ads in the list do not add to it.
	/// </summary>
	int Videos () {
		return shown.Count (s => s == "video 14");
	}

	/// <summary>
	/// The bridges' handle names must equal the callback objects' names, since Host.Frame delivers
	/// a message only to objects whose name matches.
	/// </summary>
	[Fact]
	public void StartCreatesBothCallbackObjectsAndStartsBothBridges () {
		Assert.Equal ("AdVedioCallBack", video.gameObject.name);
		Assert.Equal ("PayCallback", AdPayCallback.Instance.gameObject.name);
		Assert.Same (UnityPlayer.currentActivity, UnityCallOldSep.activity);
		Assert.Equal ("AdVedioCallBack", UnityCallOldSep.handleName);
		Assert.Same (UnityPlayer.currentActivity, PayCallOldSep.activity);
		Assert.Equal ("PayCallback", PayCallOldSep.handleName);
	}

	[Fact]
	public void FullScreenAdsShowAtOnceOrAfterTheirDelay () {
		game.AndroidFullAd ("3");
		game.ShowFullScreenAd ("5");
		video.showDelayFull ("7");
		video.showDelayOver ();
		// After 0.15 s none of the three delayed ads has shown; after 0.25 s all have, ad 12
		// coming from showDelayOver without a type.
		Host.Frame (0.15f);
		Assert.Equal (new [] { "ad 3" }, shown);
		Host.Frame (0.1f);
		Assert.Equal (new [] { "ad 3", "ad 5", "ad 7", "ad 12" }, shown);
	}

	[Fact]
	public void RewardedVideoRunsItsCallbackAndGrantsRewards () {
		int runs = 0;
		video.SetCallback (() => runs++);
		game.ShowVideoAd ("14");
		Assert.Equal (0, runs);
		Host.Frame (0.1f);
		Assert.Equal (1, runs);

		game.addMoneyVideoCallBack ();
		game.addGoldVideoCallBack ();
		game.ShowVideoRewardDlg (40);
		// ShowVideoRewardDlg(40) only shows an alert: gold stays at the 5 from
		// addGoldVideoCallBack.
		Assert.Equal (1000, Saved ("money"));
		Assert.Equal (5, Saved ("gold"));
		Assert.Equal (new [] { "video 14", "alert You got 1000 Money reward", "alert You got 5 Golds reward",
			"alert Congratulations! Get a double rewards, Gold: 40" }, shown);

		// In debug mode no second video is shown, yet runs reaches 2 as soon as the callback is
		// set, without a frame.
		game.isDebugMode = true;
		game.ShowVideoAd ("14");
		video.SetCallback (() => runs++);
		Assert.Equal (2, runs);
		Assert.Equal (1, Videos ());
	}

	[Fact]
	public void VideoIconsPlayOnATouchInsideAndGrantTheirReward () {
		// A tap at (500, 500) falls outside the icon and plays nothing; one at (100, 100) plays
		// the video and grants 1000 money.
		game.ShowVideoIcon ();
		Tap (500, 500);
		Assert.Equal (0, Videos ());
		Tap (100, 100);
		Assert.Equal (1000, Saved ("money"));

		game.ShowVideoIconStoreMenu ();
		Tap (100, 60);
		Assert.Equal (2000, Saved ("money"));

		game.ShowVideoIconStore_GoldMenu ();
		Tap (100, 60);
		Assert.Equal (5, Saved ("gold"));

		game.showLevelUpIcon ();
		// The level-up icon grants 8 gold, taking 5 to 13, and clears curIconName.
		Tap (100, 100);
		Assert.Equal (13, Saved ("gold"));
		Assert.Contains ("alert You got extra level up reward:\nGold +8", shown);
		Assert.Equal ("", game.curIconName);
		Assert.Equal (4, Videos ());

		// Once the icon is hidden, a tap where it stood plays nothing, so the count stays at 4.
		game.ShowVideoIcon ();
		game.HiddenVideoIcon ();
		Tap (100, 100);
		Assert.Equal (4, Videos ());
	}

	// Shows the main-menu offer from the result screen, trying as often as its three in ten need.
	string ShowOffer () {
		// Gives up after 50 tries and returns "" if no offer appears, which callers use to show
		// the offer is blocked rather than unlucky.
		for (int i = 0; i < 50 && string.IsNullOrEmpty (game.curIconName); i++) {
			game.isFromResultUI = true;
			game.ShowVideoIconUnderTopBar ();
		}
		return game.curIconName;
	}

	[Fact]
	public void MainMenuOfferGrantsMoneyOrGoldEvery120Seconds () {
		// The last video was 100 s ago, short of the 120 s the offer needs, so it stays hidden.
		game.lastVideoLongTime = Time.realtimeSinceStartup - 100;
		Assert.Equal ("", ShowOffer ());
		int offers = 0;
		for (; offers < 20 && (Saved ("money") == 0 || Saved ("gold") == 0); offers++) {
			// Each 121 s frame opens the 120-second window again for one offer.
			Host.Frame (121f);
			Assert.NotEqual ("", ShowOffer ());
			Tap (100, 100);
			Assert.Equal ("", game.curIconName);
			// Tapping the offer stamps the current time, so the next try is blocked.
			Assert.Equal (Time.realtimeSinceStartup, game.lastVideoLongTime);
			Assert.Equal ("", ShowOffer ());
		}
		Assert.True (Saved ("money") > 0 && Saved ("gold") > 0);
		// Each offer grants 3000 money or 30 gold: two money offers and one gold give 6000 / 3000
		// + 30 / 30 = 3 offers.
		Assert.Equal (offers, Saved ("money") / 3000 + Saved ("gold") / 30);
		Assert.Equal (0, Saved ("money") % 3000 + Saved ("gold") % 30);

		Host.Frame (121f);
		for (int i = 0; i < 20; i++) {
			game.isFromResultUI = true;
			video.showIconMainDelay ();
			// Hiding straight after the delayed show keeps the offer from appearing, over 20
			// tries.
			video.hideIconDelay ();
			Host.Frame (0.1f);
			Assert.Equal ("", game.curIconName);
		}
		// On its own, showIconMainDelay shows nothing until a frame passes, and within 50 tries an
		// offer appears.
		for (int i = 0; i < 50 && game.curIconName == ""; i++) {
			game.isFromResultUI = true;
			video.showIconMainDelay ();
			Assert.Equal ("", game.curIconName);
			Host.Frame (0.1f);
		}
		Assert.NotEqual ("", game.curIconName);
	}

	[Fact]
	public void WeaponIconsGiveWeaponsForVideos () {
		var gifts = new List<int> ();
		video.setGiveGiftAction (gifts.Add);
		game.curUIPriNdUp = 1;
		video.showIconWeaponDelay ();
		Assert.Equal ("", game.curIconName);
		Host.Frame (0.1f);
		// The weapon icon appears only after the frame above; the first tap tells how many videos
		// are left for the M24.
		Tap (200, 50);
		Assert.Contains ("alert Watch 4 more Video To\nGet the M24", shown);
		for (int i = 1; i < 15; i++)
			Tap (200, 50);
		// Alerts equal taps minus gifts: 15 taps give weapons 6 and 18 and 13 alerts, after which
		// no icon is left.
		Assert.Equal (new [] { 6, 18 }, gifts);
		Assert.Equal (13, shown.Count (s => s.StartsWith ("alert Watch")));
		Assert.Equal ("", game.curIconName);

		game.curUIPriNdUp = 2;
		game.ShowVideoIconWeaponShopNUpgrade ();
		for (int i = 0; i < 8; i++)
			Tap (200, 50);
		// At level 2, 8 taps give weapons 2 and 27 and 6 more alerts, again one fewer than the
		// taps for each weapon.
		Assert.Equal (new [] { 6, 18, 2, 27 }, gifts);
		Assert.Equal (19, shown.Count (s => s.StartsWith ("alert Watch")));
		Assert.Equal ("", game.curIconName);

		game.curUIPriNdUp = 3;
		game.ShowVideoIconWeaponShopNUpgrade ();
		Tap (200, 50);
		// At level 3 the icon grants 1000 money instead of a weapon.
		Assert.Equal (1000, Saved ("money"));
	}

	[Fact]
	public void LevelLoadsShowTheirAds () {
		// The improveweapon load sets its icon only on the next frame.
		game.ApplicationLoadLevelAds ("improveweapon");
		Assert.Equal ("", game.curIconName);
		Host.Frame (0.1f);
		Assert.Equal ("doublereward_icon", game.curIconName);

		// A null level sets curUIPriNdUp to 3.
		game.ApplicationLoadLevelAds (null);
		Assert.Equal (3, game.curUIPriNdUp);
		game.ApplicationLoadLevelAds ("shop");
		game.ApplicationLoadLevelAds ("missions");
		Host.Frame (0.1f);
		Assert.DoesNotContain ("ad 15", shown);
		Host.Frame (0.1f);
		Host.Frame (1f);
		// The shop and missions loads together show ad 15 once, later than 0.1 s, and only the
		// improveweapon load showed an icon.
		Assert.Equal (new [] { "icon doublereward_icon", "ad 15" }, shown);
	}

	[Fact]
	public void PauseAdShowsOnceThreeSecondsAfterTheLastTouch () {
		video.stratPauseTimer ();
		Host.Frame (2f);
		Touch (900, 900);
		Host.Frame (2f);
		Assert.Empty (shown);
		Host.Frame (1f);
		Host.Frame (5f);
		// The touch holds the ad back, and only one ad 11 shows over the 8 s after it.
		Assert.Equal (new [] { "ad 11" }, shown);

		video.stratPauseTimer ();
		video.stopPauseTimer ();
		// Stopping before any frame passes means nothing more is shown.
		Host.Frame (5f);
		Assert.Single (shown);
	}

	[Fact]
	public void PurchasesChargeTheirPayIdAndOnlyAPaidOneRemovesAds () {
		int calls = 0;
		string product = null;
		AdPayCallback.Instance.SetCallback (s => { calls++; product = s; });
		game.Pay ("com.peltara.zhunter.goldpack01");
		Assert.Equal ("0,5,com.peltara.zhunter.goldpack01", PayCallOldSep.lastAnswer);
		game.Pay ("com.peltara.zhunter.editorpack");
		Assert.Equal ("0,15,com.peltara.zhunter.editorpack", PayCallOldSep.lastAnswer);
		game.Pay ("unknown");
		Assert.Equal ("0,-1,unknown", PayCallOldSep.lastAnswer);
		game.Pay (3);
		Assert.Equal ("0,3,", PayCallOldSep.lastAnswer);
		game.Pay (4, "pack");
		Assert.Equal ("0,4,pack", PayCallOldSep.lastAnswer);
		Host.Frame (0.1f);
		// None of the five answers begins with 1, so the pay callback never ran and full-screen
		// ads still show.
		Assert.Equal (0, calls);
		game.AndroidFullAd ("1");
		Assert.Equal (new [] { "ad 1" }, shown);

		PayCallOldSep.paid = true;
		game.Pay ("com.peltara.zhunter.coinspack01");
		Host.Frame (0.1f);
		game.Pay (7, "again");
		Host.Frame (0.1f);
		// Only the first paid answer reaches the callback; Pay(7, "again") adds no call, and the
		// callback gets the product string, not the pay id.
		Assert.Equal (1, calls);
		Assert.Equal ("com.peltara.zhunter.coinspack01", product);
		game.AndroidFullAd ("2");
		game.ShowFullScreenAd ("3");
		Host.Frame (1f);
		// After a paid purchase neither full-screen call shows an ad, even after a one-second
		// frame.
		Assert.Equal (new [] { "ad 1" }, shown);
	}

	[Fact]
	public void ShareWithItsRewardGivesGoldAndDogs () {
		game.FbShare ();
		Host.Frame (0.1f);
		Assert.Equal (0, Saved ("gold"));
		// A share without this reward callback grants nothing; with it, one share gives 10 gold
		// and 3 dogs.
		video.SetShareFbRewardCallback ();
		game.FbShare ();
		Host.Frame (0.1f);
		Assert.Equal (10, Saved ("gold"));
		Assert.Equal (3, Saved ("dogs_received"));
		Assert.Equal (new [] { "share", "share", "alert You got share reward:\n+10 Golds\n++3Dogs" }, shown);
	}

	[Fact]
	public void ExitGameAsksFirst () {
		game.ExitGame ();
		Assert.Equal (new [] { "dialog Are you sure exit game?" }, shown);
	}

	[Fact]
	public void MessagesShowAsAlertOrToast () {
		game.Toast ("alert text");
		game.ShowToast ("toast text");
		Assert.Equal (new [] { "alert alert text", "toast toast text" }, shown);
	}

	[Fact]
	public void StoreTextsAndPrices () {
		// Some store texts are replaced, some blanked, and others come back unchanged.
		Assert.Equal ("Store", game.dealText ("LOADING ITEMS..."));
		Assert.Equal ("SHARE TO FB", game.dealText ("LOGIN AND WIN 100 GOLDS"));
		Assert.Equal ("", game.dealText ("helpdesk@elmenex.com"));
		Assert.Equal ("", game.dealText ("NEED HELP? EMAIL US!"));
		Assert.Equal ("Weapons", game.dealText ("Weapons"));
		// Pay id 3 has a price; id 13 gets the word "Buy".
		Assert.Equal ("9.99USD", game.priceRelyOnId (3));
		Assert.Equal ("Buy", game.priceRelyOnId (13));
	}

	[Fact]
	public void ServerTimeIsWholeSecondsSince1970 () {
		long before = (long)(DateTime.Now - new DateTime (1970, 1, 1)).TotalSeconds;
		long time = game.getFakeServerTime ();
		// Counted from local time, not UTC; the range allows for one second ticking over between
		// the two readings.
		Assert.InRange (time, before, before + 1);
	}

	[Fact]
	public void OnlyAFirstResultOfOneRunsTheCallback () {
		int runs = 0;
		video.SetCallback (() => runs++);
		UnityPlayer.UnitySendMessage ("AdVedioCallBack", "handleResult", "0");
		Host.Frame (0.1f);
		Assert.Equal (0, runs);
		// A "0" runs nothing; of two "1"s delivered in the same frame, only the first runs the
		// callback.
		UnityPlayer.UnitySendMessage ("AdVedioCallBack", "handleResult", "1");
		UnityPlayer.UnitySendMessage ("AdVedioCallBack", "handleResult", "1");
		Host.Frame (0.1f);
		Assert.Equal (1, runs);
	}

	[Fact]
	public void UnlockedWeaponsSkipTheirSteps () {
		var gifts = new List<int> ();
		video.setGiveGiftAction (gifts.Add);
		SaveLoadData.saveInt ("weapon_6_unlocked", 1, true);
		game.curUIPriNdUp = 1;
		game.ShowVideoIconWeaponShopNUpgrade ();
		// With weapon 6 unlocked, level 1 goes straight to weapon 18's icon, which asks for 10
		// videos.
		Assert.Equal ("icon Weapon18VideoIcon10", shown.Last ());
		SaveLoadData.saveInt ("weapon_18_unlocked", 1, true);
		game.ShowVideoIconWeaponShopNUpgrade ();
		// With both level-1 weapons unlocked, no icon is shown.
		Assert.Equal ("", game.curIconName);

		SaveLoadData.saveInt ("weapon_2_unlocked", 1, true);
		game.curUIPriNdUp = 2;
		game.ShowVideoIconWeaponShopNUpgrade ();
		Tap (200, 50);
		// With weapon 2 unlocked, the first tap asks for videos toward the UMP45, and no gift is
		// given.
		Assert.Contains ("alert Watch 4 more Video to\nGet the UMP45", shown);
		Assert.Empty (gifts);
	}

	[Fact]
	public void ATouchOutsideDismissesTheMainMenuOffer () {
		Host.Frame (121f);
		// Puts the last video far enough back that the offer is open.
		game.lastVideoLongTime = -120f;
		ShowOffer ();
		// No frame follows, so the dismissal happens in the touch frame's own Update: the icon and
		// the result flag are cleared and the time is stamped, with no video played.
		Touch (900, 900);
		Assert.Equal ("", game.curIconName);
		Assert.False (game.isFromResultUI);
		Assert.Equal (Time.realtimeSinceStartup, game.lastVideoLongTime);
		Assert.Equal (0, Videos ());
	}
}
