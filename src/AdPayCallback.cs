/*
 * Turns a comma-separated result string into a call to a one-shot callback that SetCallback
 * registers, passing on the string's third field. Awake publishes the most recently awakened
 * component as Instance and keeps its GameObject across scene loads.
 */
using System;
using UnityEngine;

/// <summary>
/// +++ 支付回调
/// </summary>
public class AdPayCallback : MonoBehaviour {

	private Action<string> callback;

	private static AdPayCallback mInstance;

	public static AdPayCallback Instance {
		get {
			return mInstance;
		}
	}

	void Awake() {
		Debug.Log ("+++AdPayCallback Awake: ");
		mInstance = this;
		DontDestroyOnLoad (this.gameObject);
	}

	/// <summary>
	/// +++ 安卓回调 
	/// </summary>
	public void handleResult(String result)
	{
		Debug.Log ("+++AdPayCallback handleResult: " + result);

		if (!string.IsNullOrEmpty(result)) {

			string[] resArray = result.Split (',');
			// The string must have a first field of "1" and at least three fields. For example,
			// "1,5,abc" passes "abc" to the callback, clears the callback so a repeated result
			// does nothing, and stores the no-ads flag.
			if (resArray [0].Equals ("1")) {
				Debug.Log ("+++AdPayCallback payid : " + resArray [1]);
				Debug.Log ("+++AdPayCallback payStr : " + resArray [2]);

				if (callback != null) {
					callback (resArray [2]);
					callback = null;

					PlayerPrefs.SetInt("AnyPurchaseNoAds", 1);
				}
			}
		}
	}

	public void SetCallback(Action<string> action) {
		callback = action;
	}
}
