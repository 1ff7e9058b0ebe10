/*
 * Bridges the game to two Android classes through a singleton that is created on demand: one class
 * handles ads, sharing and dialogs, and the other handles payments. Init runs on first access to
 * Instance. It looks up the current activity, initializes both Java classes with it, and creates
 * the named GameObjects whose names are handed to Java for ad and pay results. Most other methods
 * forward to CallStatic, with some gated by the stored no-ads flag or by debug mode. The video
 * icon methods keep isShowVideoIcon and curIconName matching the last icon shown or hidden, and
 * CheckInVideoIconArea depends on that.
 */
using UnityEngine;
using System;

/// <summary>
/// +++ Unity调用安卓
/// </summary>
public class Evledex4Unity 
{
	private readonly string AndroidAdClassName = "com.oldsdkcallsep.UnityCallOldSep";
	private readonly string UnityPlayerName = "com.unity3d.player.UnityPlayer";
    private readonly string AndroidPayClassName = "paycom.paysepold.PayCallOldSep";

	private static Evledex4Unity mInstance;
	private AndroidJavaClass mAndroidAdClass;
	private AndroidJavaClass mAndroidPayClass;
	private AndroidJavaObject mActivity;
	private AndroidJavaObject mWindow;
	/// <summary>
	/// ShowVideoIcon sets this and HiddenVideoIcon clears it. While it is false,
	/// CheckInVideoIconArea returns false without asking Java.
	/// </summary>
	private bool isShowVideoIcon = false;

	public bool isMoneyReward = true;
	public bool isDebugMode = false;
	public string curIconName;
	public bool isFromResultUI;
	public float lastVideoLongTime;
	/// <summary>
	/// ShowVideoIconWeaponShopNUpgrade reads this: 1, 2 and 3 pick the primary weapon, second
	/// weapon and upgrade icons, and any other value shows nothing.
	/// </summary>
	public int curUIPriNdUp;

	public static Evledex4Unity Instance {
		get {
			// The first read constructs the object and runs Init, so the Java handles and callback
			// objects are set up at that point. Later reads return the same object.
			if (mInstance == null) {
				mInstance = new Evledex4Unity ();
				mInstance.Init ();
			}
			return mInstance;
		}
	}

	private void Init()
	{
        isFromResultUI = false;
        isDebugMode = false;
		// Starting at -120 makes the more-than-120-seconds test in ShowVideoIconUnderTopBar pass
		// from startup, because realtimeSinceStartup minus -120 already exceeds 120 once any time
		// has passed.
		lastVideoLongTime = -120.0f;
		if (mAndroidAdClass == null)
			mAndroidAdClass = new AndroidJavaClass (AndroidAdClassName);
		if (mAndroidPayClass == null)
			mAndroidPayClass = new AndroidJavaClass (AndroidPayClassName);
		if (mActivity == null)
		{
			// The using block disposes only the UnityPlayer class handle. The activity object read
			// from it is kept in mActivity.
			using (AndroidJavaClass jc = new AndroidJavaClass (UnityPlayerName))
			{
				mActivity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			}
		}

		// If the activity could not be obtained, neither init nor onCreate is called on the Java
		// side.
		if (mAndroidAdClass != null && mActivity != null)
			mAndroidAdClass.CallStatic("init", mActivity);
		if (mAndroidPayClass != null && mActivity != null)
			mAndroidPayClass.CallStatic ("onCreate", mActivity);
		if (mWindow == null && mActivity != null)
			mWindow = mActivity.Call<AndroidJavaObject> ("getWindow");

		// 创建GameObject，供JAVA回调使用
		var go = new GameObject ();
		go.name = "AdVedioCallBack";
		SetHandleName (go.name);
		go.AddComponent<AdVedioCallBack> ();

		var go2 = new GameObject ();
		go2.name = "PayCallback";
		// to java
		if (mAndroidPayClass != null)
			mAndroidPayClass.CallStatic ("setHandleName", go2.name);
		go2.AddComponent<AdPayCallback> ();
	}

	private void SetHandleName(string name)
	{
		// Unlike the pay class's setHandleName call, this one passes the activity along with the
		// name.
		mAndroidAdClass.CallStatic("setHandleName", mActivity, name);
	}

	public void ShowBanner(string position)
	{
	}

	public void CloseBanner()
	{
		Debug.Log ("+++ Close banner For init");
	}

	public void FbShare()
	{
		Debug.Log ("+++ Share To Fb");
		mAndroidAdClass.CallStatic ("shareFb", mActivity);
	}

	public void AndroidFullAd(string type)
	{
        // AdPayCallback stores AnyPurchaseNoAds as 1 after delivering a payment result; from then
        // on this method returns before any ad request.
        if (PlayerPrefs.GetInt("AnyPurchaseNoAds", 0) == 1)
        {
            Debug.Log("Ads have been removed!");
            return;
        }

        Debug.Log ("+++ ShowFullScreenAd: " + type);
        mAndroidAdClass.CallStatic("showFullAd", mActivity, type);
    }

	public void ShowFullScreenAd(string type)
	{
		// No Java call happens here and no no-ads check is made. The request is handed to
		// AdVedioCallBack.showDelayFull.
		AdVedioCallBack.Instance.showDelayFull (type);
	}

	/// <summary>
	/// 视频广告.
	/// </summary>
	/// <param name="type">Type.</param>
	public void ShowVideoAd(string type)
	{
        // In debug mode only a log line is written and no video is requested.
        if (isDebugMode)
        {
            pluseLog("[Debug]VideoAd");
            return;
        }

        Debug.Log ("+++ ShowVideoAd: " + type);
		mAndroidAdClass.CallStatic ("showVideo", mActivity, type);
	}


	public void ExitGame()
	{
		if (mAndroidAdClass != null)
		{
			Debug.Log("+++ ExitGame: ");
			mAndroidAdClass.CallStatic("showExitDialog", mActivity, "Are you sure exit game?");
		}
	}

	public void Pay(int payid)
	{
		// The first two overloads send nothing when the pay class handle is missing. This one
		// sends only the numeric id to doCharge.
		if (mAndroidPayClass != null) {
			Debug.Log ("+++ pay id: " + payid);
			mAndroidPayClass.CallStatic ("doCharge", payid);
		}
	}

	public void Pay(int payid, string payStr)
	{
		if (mAndroidPayClass != null) {
			Debug.Log ("+++ pay id: " + payid);
			mAndroidPayClass.CallStatic ("doCharge", payid, payStr);
		}
	}

	public void Pay(string payStr)
	{
		// A known product string maps to an id from 0 to 15, e.g. the sixth case gives 5. An
		// unknown or null string keeps -1, and doCharge still receives it together with the
		// string.
		int payid = -1;
		switch (payStr) {
		    case "com.peltara.zhunter.starterpack01":
			    payid = 0;
			    break;
		    case "com.peltara.zhunter.doublepack01":
			    payid = 1;
			    break;
		    case "com.peltara.zhunter.regionpack0201":
			    payid = 2;
			    break;
		    case "com.peltara.zhunter.regionpack0301":
			    payid = 3;
			    break;
		    case "com.peltara.zhunter.powerpack":
			    payid = 4;
			    break;
		    case "com.peltara.zhunter.goldpack01":
			    payid = 5;
			    break;
		    case "com.peltara.zhunter.goldpack02":
			    payid = 6;
			    break;
		    case "com.peltara.zhunter.goldpack03":
			    payid = 7;
			    break;
		    case "com.peltara.zhunter.goldpack04":
			    payid = 8;
			    break;
		    case "com.peltara.zhunter.goldpack05":
			    payid = 9;
			    break;
		    case "com.peltara.zhunter.coinspack01":
			    payid = 10;
			    break;
		    case "com.peltara.zhunter.coinspack02":
			    payid = 11;
			    break;
		    case "com.peltara.zhunter.coinspack03":
			    payid = 12;
			    break;
		    case "com.peltara.zhunter.coinspack04":
			    payid = 13;
			    break;
		    case "com.peltara.zhunter.extremepack01":
			    payid = 14;
			    break;
		    case "com.peltara.zhunter.editorpack":
			    payid = 15;
			    break;
		}
		Debug.Log ("+++ pay id: " + payid + ",pay Str:" + payStr);
		mAndroidPayClass.CallStatic ("doCharge", payid, payStr);
	}

    public void ShowToast(string s)
    {
        Debug.Log("+++Show Tosat：" + s);
        mAndroidAdClass.CallStatic("toast", s);
    }

    public long getFakeServerTime()
    {
        System.DateTime dtStart = new System.DateTime(1970, 1, 1);   
        // Counts whole seconds from the constructed base DateTime using DateTime.Now, so the
        // result follows local time rather than UTC. The long division drops any fraction of a
        // second.
        return (System.DateTime.Now.Ticks - dtStart.Ticks) / TimeSpan.TicksPerSecond;
    }

    public void Toast(string msg)
	{
		Debug.Log ("+++ Show Toast:" + msg);
		// This calls showAlertDialog, whereas ShowToast calls toast.
		mAndroidAdClass.CallStatic("showAlertDialog", msg);
	}

	public void ShowVideoRewardDlg(int gold)
	{
		// For example, gold 50 shows "Congratulations! Get a double rewards, Gold: 50".
		Toast (String.Format ("Congratulations! Get a double rewards, Gold: {0}", gold));
	}

	public void ShowVideoIcon(string imgName, string position, int x, int y, int w,  int h, bool animation)
	{
		// The flag and name are recorded before the Java call, so CheckInVideoIconArea starts
		// asking Java about clicks at once.
		isShowVideoIcon = true;
		curIconName = imgName;
		mAndroidAdClass.CallStatic ("showVideoIcon", imgName, position, x, y, w, h, animation);
	}

	public void HiddenVideoIcon()
	{
		isShowVideoIcon = false;
		curIconName = "";
		mAndroidAdClass.CallStatic ("hiddenVideoIcon");
	}

	/// <summary>
	/// 展示红色视频奖励手势icon
	/// </summary>
	public void ShowVideoIcon()
	{
		// Fixed layout for the default reward icon, with animation on.
		ShowVideoIcon ("doublereward_icon", "14", 70, 30, 226, 165, true);
	}

	/// <summary>
	/// 视频奖励 icon
	/// </summary>
	public void ShowVideoIconUnderTopBar()
	{
        // Range(0, 10) returns 0 to 9. Values 3 to 9 (7 chances in 10) return early and reset
        // isFromResultUI, so only 3 in 10 calls go on.
        if (UnityEngine.Random.Range(0, 10) > 2)
        {
            isFromResultUI = false;
            return;
        }
		int x = 50, y = 55, w = 806, h = 500;
		bool animation = false;

		Evledex4Unity.Instance.pluseLog ("Video Interval== " + (Time.realtimeSinceStartup - lastVideoLongTime));
		// Range(0, 2) returns 0 or 1 with equal odds and picks between the two icons. Both
		// branches also need isFromResultUI and more than 120 seconds since lastVideoLongTime;
		// otherwise nothing is shown and isFromResultUI stays set.
		int rand = UnityEngine.Random.Range (0, 2);
		if(isFromResultUI && (rand == 0) && ((Time.realtimeSinceStartup - lastVideoLongTime) > 120.0f)) {
			Debug.Log ("+++ MainMenu.Show+3000Money");
			ShowVideoIcon ("give3000MoneyVideoIcon", "14", x, y, w, h, animation);
			isFromResultUI = false;
		} else if(isFromResultUI && (rand == 1) && ((Time.realtimeSinceStartup - lastVideoLongTime) > 120.0f)) {
			Debug.Log ("+++ MainMenu.Show+30Golds");
			ShowVideoIcon("give30GoldsVideoIcon", "14", x, y, w, h, animation);
			isFromResultUI = false;
		}
	}

	/// <summary>
	/// show video icon in weapon shop nad upgrade
	/// </summary>
	public void ShowVideoIconWeaponShopNUpgrade()
	{
		if (curUIPriNdUp == 1) {
			showWeaponPrimaryVideoIcon ();
		} else if (curUIPriNdUp == 2) {
			showWeaponSecondVideoIcon ();
		} else if (curUIPriNdUp == 3) {
			showUpgrade1000CashVideoIcon ();
		}
	}

	/// <summary>
	/// 展示红色视频奖励手势icon
	/// </summary>
	public void ShowVideoIconStoreMenu()
	{
		Debug.Log ("+++ StoreMenu_icon.Show()");
		ShowVideoIcon ("doublereward_icon", "14", 18, 28, 260, 120, true);
	}

	/// <summary>
	/// 展示增加金币的视频icon
	/// </summary>
	public void ShowVideoIconStore_GoldMenu()
	{
		Debug.Log ("+++ StoreMenu_icon.Show()");
		ShowVideoIcon ("add5gold_icon", "14", 18, 28, 260, 120, true);
	}

	/// <summary>
	/// 检查点击区域是否正确
	/// </summary>
	/// <returns><c>true</c>,校验成功, <c>false</c> otherwise.</returns>
	public bool CheckInVideoIconArea()
	{
		if (isShowVideoIcon == false)
			return false;

		// Only the touch at index 0, and only in its Began phase, is tested. Its screen position
		// is passed to checkVideoIconClick, and the Java answer is returned.
		if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began) {
			float x = Input.GetTouch (0).position.x;
			float y = Input.GetTouch (0).position.y;
			bool flag = mAndroidAdClass.CallStatic<bool> ("checkVideoIconClick", x, y);
			Debug.Log ("+++ CheckInVideoIconArea : x: " + x + " y: " + y + "flag: " + flag);
			return flag;
		}
		return false;
	}

    /// <summary>
    /// 给钱
    /// </summary>
    public void addMoneyVideoCallBack()
	{
		// Both reward methods only forward to AdVedioCallBack; the reward logic itself lives
		// there.
		AdVedioCallBack.Instance.extraMoneyCallback ();
    }

	public void addGoldVideoCallBack()
	{
		AdVedioCallBack.Instance.extraGoldCallback ();
    }

	#region dealText
	/// <summary>
	/// 处理文字显示
	/// </summary>
	/// <returns>The text.</returns>
	/// <param name="stringIn">String in.</param>
	public string dealText(string stringIn)
	{
		// Returns the input unchanged unless a rule matches. Rules run in order and later ones
		// win, so an input that contains both a phrase that blanks it and the login phrase ends up
		// as "SHARE TO FB".
		string ret = stringIn;
		switch (stringIn) {
			case "helpdesk@elmenex.com": ret = string.Empty; break; // 联系作者
			case "LOADING ITEMS...": ret = "Store"; break; // 商店
		}

        if(stringIn.Contains("Zombie Hunter v2.4.2.r61") 
        || stringIn.Contains("HELP? EMAIL US!"))
        {
            ret = string.Empty;
        }

        // 分享 to Fb
		if(stringIn.Contains("LOGIN AND WIN"))
		ret = "SHARE TO FB";
        
		return ret;
	}

	public string priceRelyOnId(int IAPListId)
	{
		// Ids without a case return "Buy". For example, 13 gives "Buy" and 5 gives "49.99USD".
		string ret = "Buy";

		switch(IAPListId) {
			case 0: ret = "5.99USD"; break;
			case 1: ret = "3.99USD"; break;
			case 2: ret = "4.99USD"; break;
			case 3: ret = "9.99USD"; break;
			case 4: ret = "19.99USD"; break;
			case 5: ret = "49.99USD"; break;
			case 6: ret = "79.99USD"; break;
			case 7: ret = "4.99USD"; break;
			case 8: ret = "9.99USD"; break;
			case 9: ret = "19.99USD"; break;
			case 10: ret = "49.99USD"; break;
			case 11: ret = "19.99USD"; break;
			case 12: ret = "29.99USD"; break;
			case 14: ret = "29.99USD"; break;
			case 15: ret = "29.99USD"; break;
			case 16: ret = "11.99USD"; break;
		};
		return ret;
	}
	#endregion

	#region LoadLevel Ads
	public void ApplicationLoadLevelAds(string levelName)
	{
		Debug.Log ("+++ Application.LoadLevel: " + levelName);
		// A null name returns before curUIPriNdUp is touched, so the previous value stays.
		if (levelName == null)
			return;
		switch (levelName) {
		case "improveweapon":
			// Setting 3 makes a later ShowVideoIconWeaponShopNUpgrade show the upgrade icon.
			Evledex4Unity.Instance.curUIPriNdUp = 3; // 设置跳转的界面
			// 立即显示升级界面icon；等待关卡加载完，显示ads
			AdVedioCallBack.Instance.showIconWeaponDelay ();
			break;
		case "missions":
			Evledex4Unity.Instance.curUIPriNdUp = 0; // 设置跳转的界面
			Evledex4Unity.Instance.ShowFullScreenAd ("15"); // 15s后播放
			break;
		default:
			// Setting 0 makes ShowVideoIconWeaponShopNUpgrade show nothing for any other level.
			Evledex4Unity.Instance.curUIPriNdUp = 0; // 设置跳转的界面
			break;
		}
	}
	#endregion

	public void pluseLog(object obj)
	{
		Debug.Log("+++ " + obj);
	}

	public void showLevelUpIcon()
	{
		ShowVideoIcon("levelUpVideoIcon", "14", 50, 90, 400, 150, true);
	}

	#region weapon ads
	// for weapon primary
	public void showWeaponPrimaryVideoIcon()
	{
		// Every branch uses this same rectangle and animation; only the image name differs.
		int x = 99, y = 15, w = 303, h = 139;
		bool animation = true;

		// The stored count walks an icon sequence: 0 to 4 show the first set, numbered from 5 down
		// to 1; 5 to 14 show the second set, numbered from 10 down to 1; any other value hides the
		// icon. This method only changes the count by raising it below. For example, with weapon
		// 18 unlocked and a count of 3, the count becomes 15 and the icon is hidden.
		int pWeaponPriShowAdsCount = PlayerPrefs.GetInt ("PRI_WEAPON_ADS_COUNT", 0);
		// 如果直接跳过中间，那么就默认已经播放了中间的广告
		if (SaveLoadData.loadInt ("weapon_" + 6 + "_unlocked", 0) == 1 
			&& pWeaponPriShowAdsCount < 5) {
			pWeaponPriShowAdsCount = 5;
			PlayerPrefs.SetInt ("PRI_WEAPON_ADS_COUNT", 5);
		}
		if (SaveLoadData.loadInt ("weapon_" + 18 + "_unlocked", 0) == 1 
			&& pWeaponPriShowAdsCount < 15) {
			pWeaponPriShowAdsCount = 15;
			PlayerPrefs.SetInt ("PRI_WEAPON_ADS_COUNT", 15);
		}

		if (pWeaponPriShowAdsCount == 0) {
			ShowVideoIcon ("Weapon6VideoIcon5", "14", x, y, w, h, animation);
			// ShowVideoIcon has just set curIconName to the image name; this overwrites it with a
			// slot name shared by all primary weapon icons.
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 1) {
			ShowVideoIcon ("Weapon6VideoIcon4", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 2) {
			ShowVideoIcon ("Weapon6VideoIcon3", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 3) {
			ShowVideoIcon ("Weapon6VideoIcon2", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 4) {
			ShowVideoIcon ("Weapon6VideoIcon1", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 5) {
			ShowVideoIcon ("Weapon18VideoIcon10", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 6) {
			ShowVideoIcon ("Weapon18VideoIcon9", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 7) {
			ShowVideoIcon ("Weapon18VideoIcon8", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 8) {
			ShowVideoIcon ("Weapon18VideoIcon7", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 9) {
			ShowVideoIcon ("Weapon18VideoIcon6", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 10) {
			ShowVideoIcon ("Weapon18VideoIcon5", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 11) {
			ShowVideoIcon ("Weapon18VideoIcon4", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 12) {
			ShowVideoIcon ("Weapon18VideoIcon3", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 13) {
			ShowVideoIcon ("Weapon18VideoIcon2", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else if (pWeaponPriShowAdsCount == 14) {
			ShowVideoIcon ("Weapon18VideoIcon1", "14", x, y, w, h, animation);
			curIconName = "primaryVideoIcon";
		} else {
			HiddenVideoIcon ();
		}
	}

	// for second weapons
	public void showWeaponSecondVideoIcon()
	{
		int x = 99, y = 15, w = 303, h = 139;
		bool animation = true;

		// Same scheme as the primary sequence: 0 to 2 show the first set, numbered 3 down to 1; 3
		// to 7 show the second set, numbered 5 down to 1; anything else hides the icon. Unlocking
		// weapon 2 raises the count to 3, and unlocking weapon 27 raises it to 8.
		int pWeaponSecShowAdsCount = PlayerPrefs.GetInt ("SECOND_WEAPON_ADS_COUNT", 0);
		// 如果直接跳过中间，那么就默认已经播放了中间的广告
		if (SaveLoadData.loadInt ("weapon_" + 2 + "_unlocked", 0) == 1 
			&& pWeaponSecShowAdsCount < 3) {
			pWeaponSecShowAdsCount = 3;
			PlayerPrefs.SetInt ("SECOND_WEAPON_ADS_COUNT", 3);
		}
		if (SaveLoadData.loadInt ("weapon_" + 27 + "_unlocked", 0) == 1 
			&& pWeaponSecShowAdsCount < 8) {
			pWeaponSecShowAdsCount = 8;
			PlayerPrefs.SetInt ("SECOND_WEAPON_ADS_COUNT", 8);
		}

		if (pWeaponSecShowAdsCount == 0) {
			ShowVideoIcon ("Weapon2VideoIcon3", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else if (pWeaponSecShowAdsCount == 1) {
			ShowVideoIcon ("Weapon2VideoIcon2", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else if (pWeaponSecShowAdsCount == 2) {
			ShowVideoIcon ("Weapon2VideoIcon1", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else if (pWeaponSecShowAdsCount == 3) {
			ShowVideoIcon ("Weapon27VideoIcon5", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else if (pWeaponSecShowAdsCount == 4) {
			ShowVideoIcon ("Weapon27VideoIcon4", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else if (pWeaponSecShowAdsCount == 5) {
			ShowVideoIcon ("Weapon27VideoIcon3", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else if (pWeaponSecShowAdsCount == 6) {
			ShowVideoIcon ("Weapon27VideoIcon2", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else if (pWeaponSecShowAdsCount == 7) {
			ShowVideoIcon ("Weapon27VideoIcon1", "14", x, y, w, h, animation);
			curIconName = "secondVideoIcon";
		} else {
			HiddenVideoIcon ();
		}
	}

	// for upgrade
	public void showUpgrade1000CashVideoIcon()
	{
		int x = 99, y = 15, w = 303, h = 139;
		bool animation = true;
		// Uses the same image as the default reward icon, but in the weapon-shop rectangle.
		ShowVideoIcon("doublereward_icon", "14", x, y, w, h, animation);
	}
	#endregion
}
