// Stand-in for the Android pay SDK's bridge (paycom.paysepold.PayCallOldSep), which is not rebuilt: every
// charge answers unpaid ("0,payid,payStr"); only a test's own call may set paid.
using System;
using android.app;
using com.unity3d.player;

namespace paycom.paysepold
{
	public class PayCallOldSep
	{
		public static Activity activity;
		public static string handleName;
		public static string lastAnswer;
		public static bool paid;

		public static void onCreate (Activity context) {
			activity = context;
		}

		public static void setHandleName (string name) {
			handleName = name;
		}

		public static void doCharge (int payid) {
			doCharge (payid, "");
		}

		public static void doCharge (int payid, string payStr) {
			lastAnswer = (paid ? "1," : "0,") + payid + "," + payStr;
			Console.WriteLine ("[pay sdk] " + lastAnswer);
			UnityPlayer.UnitySendMessage (handleName, "handleResult", lastAnswer);
		}
	}
}
