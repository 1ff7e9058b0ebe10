/*
 * Turns ad results into in-game rewards through one persistent instance. SetCallback stores a
 * reward action, which Update usually picks each frame from the tapped video icon's name. The
 * action runs once when handleResult receives "1". The delay helpers start coroutines by name, so
 * full-screen ads and icons appear after a short wait. Update also runs a pause timer that shows a
 * full ad after three seconds without a touch. Rewards go to the live money or gold controller
 * when one exists, and otherwise straight into saved data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class AdVedioCallBack : MonoBehaviour {
	
	/// <summary>
	/// The pending reward. A later SetCallback replaces it, and it is cleared after running, so one
	/// successful result grants it only once.
	/// </summary>
	private Action callback;
	/// <summary>
	/// Assigned in Awake, so the most recently woken instance is the one returned, and Instance is
	/// null until some instance wakes.
	/// </summary>
	private static AdVedioCallBack mInstance;

	float normalDelay = 0.2f;
	float overDelay = 0.2f;
	/// <summary>
	/// isPause and timeAtPauseStart drive the countdown in Update, and stratPauseTimer sets both
	/// together.
	/// </summary>
	bool isPause = false;
	float timeAtPauseStart;

	string lastScreen=string.Empty;
	string curScreen=string.Empty;

	int rewardCoinNum = 1000;
	int rewardGoldNum = 5;

	public static AdVedioCallBack Instance {
		get {
			return mInstance;
		}
	}

	private void Awake(){
		Debug.Log ("+++AdVedioCallBack Awake: ");
		mInstance = this;
		// Keeps the object, and any pending callback, alive across scene loads.
		DontDestroyOnLoad (this.gameObject);
	}

	public void handleResult(string result){
		Debug.Log ("+++AdVedioCallBack handleResult: "+result);
		// Only a result that parses to 1 grants the reward, and null or empty results are ignored.
		// Non-numeric text makes int.Parse throw before any callback runs.
		if (!string.IsNullOrEmpty(result) && int.Parse (result) == 1) {
			Debug.Log ("+++AdVedioCallBack");
			if (callback != null) {
				callback ();
				callback = null;
			}
		}
	}

	public void SetCallback(Action action){
		callback = action;
		// In debug mode the action runs at once but stays stored, so a later result of "1" runs it
		// again.
		if (Evledex4Unity.Instance.isDebugMode) {
			callback ();
		}
	}
		
	IEnumerator delayNormal(string index){
		Debug.Log ("+++ Ready To Show Normal Delay");
		yield return new WaitForSeconds (normalDelay);
		Evledex4Unity.Instance.AndroidFullAd (index);
	}

	IEnumerator delayOver(){
		Debug.Log ("+++ Ready To Show Over Delay");
		yield return new WaitForSeconds (overDelay);
		Evledex4Unity.Instance.AndroidFullAd ("12");
	}

	public void showDelayFull(string index){
		// Started by method name, so a StopCoroutine call with the same string can cancel it.
		StartCoroutine("delayNormal",index);
	}

	public void showDelayOver(){
		StartCoroutine("delayOver");
	}

	IEnumerator delayIconWeapon(){
		Debug.Log ("+++ Ready To Show Weapon Icon");
		yield return null;
		Evledex4Unity.Instance.ShowVideoIconWeaponShopNUpgrade ();
	}

	public void showIconWeaponDelay(){
		StartCoroutine ("delayIconWeapon");
	}

	IEnumerator delayIconMain(){
		Debug.Log ("+++ Ready To Show Weapon Icon");
		yield return null;
		Evledex4Unity.Instance.ShowVideoIconUnderTopBar ();
	}

	public void showIconMainDelay(){
		StartCoroutine ("delayIconMain");
	}

	IEnumerator delayIconHide(){
		Debug.Log ("+++ Ready To Hide Icon");
		yield return new WaitForSeconds (0.1f);
		Evledex4Unity.Instance.HiddenVideoIcon ();
	}

	public void hideIconDelay(){
		// Stops a queued main-icon show first, so an icon scheduled for the next frame can't
		// reappear after this hide.
		StopCoroutine ("delayIconMain");
		Evledex4Unity.Instance.HiddenVideoIcon ();
	}

	public void stratPauseTimer(){
		Debug.Log ("+++ PauseAd Timer Started!");
		timeAtPauseStart = Time.realtimeSinceStartup;
		isPause = true;
	}

	public void stopPauseTimer(){
		Debug.Log ("+++ PauseAd Timer Stoped!");
		isPause = false;
	}

	void Update(){
		if (isPause) {
			// Uses real time, which ignores Time.timeScale, so the countdown runs even in a paused
			// game. For example, a start at 10.0s means that at 13.1s the difference is 3.1, which
			// is over 3, so the ad shows once and the timer turns off.
			if (Time.realtimeSinceStartup - timeAtPauseStart > 3) {
				isPause = false;
				Evledex4Unity.Instance.AndroidFullAd ("11");
			}
			// Any touch restarts the three-second wait. The isPause check skips the restart in the
			// frame the ad fired.
			if (isPause && Input.touchCount > 0) {
				Debug.Log ("+++ PauseAd Timer Restarted!");
				timeAtPauseStart = Time.realtimeSinceStartup;
			}
		}

		// A tap in the icon area requests the video first, then picks the reward by icon name. The
		// reward is paid only when handleResult later gets 1.
		if (Evledex4Unity.Instance.CheckInVideoIconArea ()) {
			Evledex4Unity.Instance.ShowVideoAd ("14");
			if (Evledex4Unity.Instance.curIconName == "doublereward_icon") {
				SetCallback (extraMoneyCallback);
			}

			if (Evledex4Unity.Instance.curIconName == "add5gold_icon") {
				SetCallback (extraGoldCallback);
			}

			if (Evledex4Unity.Instance.curIconName == "levelUpVideoIcon") {
				SetCallback (delegate {
					addGold (8);
					Evledex4Unity.Instance.Toast ("You got extra level up reward:\nGold +8");
					Evledex4Unity.Instance.HiddenVideoIcon();
				});
			}

			if (Evledex4Unity.Instance.curIconName == "give30GoldsVideoIcon") {
				SetCallback (delegate {
					addGold (30);
					Evledex4Unity.Instance.Toast ("You got reward:\nGold +30");
					Evledex4Unity.Instance.HiddenVideoIcon();
					Evledex4Unity.Instance.lastVideoLongTime = Time.realtimeSinceStartup;
				});
			}

			if (Evledex4Unity.Instance.curIconName == "give3000MoneyVideoIcon") {
				SetCallback (delegate {
					addMoney (3000);
					Evledex4Unity.Instance.Toast ("You got reward:\nMoney +3000");
					Evledex4Unity.Instance.HiddenVideoIcon();
					Evledex4Unity.Instance.lastVideoLongTime = Time.realtimeSinceStartup;
				});
			}

			if (Evledex4Unity.Instance.curIconName == "primaryVideoIcon") {
				SetCallback (primaryVideoCallback);
			}

			if (Evledex4Unity.Instance.curIconName == "secondVideoIcon") {
				SetCallback (secondVideoCallback);
			}

		}

		// For these two icons, a touch outside the icon dismisses it without a reward and still
		// records lastVideoLongTime, just as a watched video does.
		if ((Evledex4Unity.Instance.curIconName == "give30GoldsVideoIcon" || Evledex4Unity.Instance.curIconName == "give3000MoneyVideoIcon") && (Input.touchCount>0 && !Evledex4Unity.Instance.CheckInVideoIconArea())) {
			Evledex4Unity.Instance.HiddenVideoIcon ();
			Evledex4Unity.Instance.isFromResultUI = false;
			Evledex4Unity.Instance.lastVideoLongTime = Time.realtimeSinceStartup;
		}
		
	}

	public void addMoney(int moneyCount){
		// The live controller is used when present so the on-screen counter updates. Otherwise the
		// saved value is read, added to and written back, e.g. 2500 saved plus 1000 stores 3500.
		moneycontrol moneyControl = FindObjectOfType<moneycontrol> ();
		if (moneyControl != null) {
			moneyControl.sumacoins (moneyCount,true);
		} else {
			int money = SaveLoadData.loadInt ("money", 0) + moneyCount;
			SaveLoadData.saveInt ("money", money,true);
		}
	}

	public void addGold(int goldCount){
		goldcontrol goldControl = FindObjectOfType<goldcontrol> ();
		if (goldControl != null) {
			goldControl.sumacoins (goldCount,true);
		} else {
			int gold = SaveLoadData.loadInt ("gold", 0) + goldCount;
			SaveLoadData.saveInt ("gold", gold,true);
		}
	}

	public void extraGoldCallback(){
		Evledex4Unity.Instance.Toast ("You got 5 Golds reward");
		addGold (rewardGoldNum);
	}

	public void extraMoneyCallback(){
		Evledex4Unity.Instance.Toast ("You got 1000 Money reward");
		addMoney (rewardCoinNum);
	}

	public void SetShareFbRewardCallback(){
		SetCallback (fbShareCallback);
	}

	public void fbShareCallback(){
		addGold (10);
		// Adds 3 to the saved count, passing false as the last saveInt argument where the gold and
		// money paths pass true.
		SaveLoadData.saveInt ("dogs_received", SaveLoadData.loadInt ("dogs_received", 0) + 3, false);
		Evledex4Unity.Instance.Toast ("You got share reward:\n+10 Golds\n++3Dogs");
	}

	public Action<int> giveGiftAction;
	/// <summary>
	/// Invokes whichever action was set last. setGiveGiftAction ignores null, so an earlier action
	/// is kept.
	/// </summary>
	public void giveGift(int weaponID){
		giveGiftAction (weaponID);
	}

	public void setGiveGiftAction(Action<int> giftAction){
		if (giftAction != null) {
			giveGiftAction = giftAction;
		}
	}

	public void primaryVideoCallback(){
		// The count persists in PlayerPrefs and rises on every call. Counts 0–3 show the videos
		// remaining, 4 gives weapon 6, 5–13 count down again, and 14 gives weapon 18. Above 14 the
		// call only increments. For example, a count of 3 shows "1 more" and saves 4, so the next
		// watch grants the gift.
		int count = PlayerPrefs.GetInt ("PRI_WEAPON_ADS_COUNT", 0);
		if (count == 0) {
			Evledex4Unity.Instance.Toast("Watch 4 more Video To\nGet the M24");
		} else if (count == 1) {
			Evledex4Unity.Instance.Toast("Watch 3 more Video To\nGet the M24");
		}else if (count == 2) {
			Evledex4Unity.Instance.Toast("Watch 2 more Video To\nGet the M24");
		}else if (count == 3) {
			Evledex4Unity.Instance.Toast("Watch 1 more Video To\nGet the M24");
		}else if (count == 4) {
			giveGift(6);
		}else if (count == 5) {
			Evledex4Unity.Instance.Toast("Watch 9 more Video To\nGet the M6 ELITE");
		}else if (count == 6) {
			Evledex4Unity.Instance.Toast("Watch 8 more Video To\nGet the M6 ELITE");
		}else if (count == 7) {
			Evledex4Unity.Instance.Toast("Watch 7 more Video To\nGet the M6 ELITE");
		}else if (count == 8) {
			Evledex4Unity.Instance.Toast("Watch 6 more Video To\nGet the M6 ELITE");
		}else if (count == 9) {
			Evledex4Unity.Instance.Toast("Watch 5 more Video To\nGet the M6 ELITE");
		}else if (count == 10) {
			Evledex4Unity.Instance.Toast("Watch 4 more Video To\nGet the M6 ELITE");
		}else if (count == 11) {
			Evledex4Unity.Instance.Toast("Watch 3 more Video To\nGet the M6 ELITE");
		}else if (count == 12) {
			Evledex4Unity.Instance.Toast("Watch 2 more Video To\nGet the M6 ELITE");
		}else if (count == 13) {
			Evledex4Unity.Instance.Toast("Watch 1 more Video To\nGet the M6 ELITE");
		}else if (count == 14) {
			giveGift(18);
		}
		PlayerPrefs.SetInt("PRI_WEAPON_ADS_COUNT", count+1);
		Evledex4Unity.Instance.showWeaponPrimaryVideoIcon ();
	}
	
	public void secondVideoCallback(){
		// Same scheme with its own key: counts 0–1 count down, 2 gives weapon 2, 3–6 count down,
		// and 7 gives weapon 27. Later calls only increment.
		int count = PlayerPrefs.GetInt ("SECOND_WEAPON_ADS_COUNT", 0);
		if (count == 0) {
			Evledex4Unity.Instance.Toast("Watch 2 more Video to\nGet the M16");
		} else if (count == 1) {
			Evledex4Unity.Instance.Toast("Watch 1 more Video to\nGet the M16");
		}else if (count == 2) {
			giveGift(2);
		}else if (count == 3) {
			Evledex4Unity.Instance.Toast("Watch 4 more Video to\nGet the UMP45");
		}else if (count == 4) {
			Evledex4Unity.Instance.Toast("Watch 3 more Video to\nGet the UMP45");
		}else if (count == 5) {
			Evledex4Unity.Instance.Toast("Watch 2 more Video to\nGet the UMP45");
		}else if (count == 6) {
			Evledex4Unity.Instance.Toast("Watch 1 more Video to\nGet the UMP45");
		}else if (count == 7) {
			giveGift(27);
		}
		PlayerPrefs.SetInt("SECOND_WEAPON_ADS_COUNT", count+1);
		Evledex4Unity.Instance.showWeaponSecondVideoIcon ();
	}
}
