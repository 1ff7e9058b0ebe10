// Stand-in for the Android ad SDK's bridge (com.oldsdkcallsep.UnityCallOldSep), which is not rebuilt: it
// shows ads, dialogs and toasts on the console and lists them in shown; every video is watched ("1").
using System;
using System.Collections.Generic;
using android.app;
using com.unity3d.player;

namespace com.oldsdkcallsep
{
	public class UnityCallOldSep
	{
		public static readonly List<string> shown = new List<string> ();
		public static Activity activity;
		public static string handleName;
		static int[] icon;

		static void Show (string what) {
			Console.WriteLine ("[ad sdk] " + what);
			shown.Add (what);
		}

		public static void init (Activity context) {
			activity = context;
		}

		public static void setHandleName (Activity context, string name) {
			handleName = name;
		}

		public static void showFullAd (Activity context, string type) {
			Show ("ad " + type);
		}

		public static void showVideo (Activity context, string type) {
			Show ("video " + type);
			UnityPlayer.UnitySendMessage (handleName, "handleResult", "1");
		}

		public static void shareFb (Activity context) {
			Show ("share");
			UnityPlayer.UnitySendMessage (handleName, "handleResult", "1");
		}

		public static void showExitDialog (Activity context, string message) {
			Show ("dialog " + message);
		}

		public static void toast (string message) {
			Show ("toast " + message);
		}

		public static void showAlertDialog (string message) {
			Show ("alert " + message);
		}

		public static void showVideoIcon (string imgName, string position, int x, int y, int w, int h, bool animation) {
			Show ("icon " + imgName);
			icon = new [] { x, y, w, h };
		}

		public static void hiddenVideoIcon () {
			icon = null;
		}

		public static bool checkVideoIconClick (float x, float y) {
			return icon != null && x >= icon [0] && x <= icon [0] + icon [2] && y >= icon [1] && y <= icon [1] + icon [3];
		}
	}
}
