// Stand-in for the Android side's com.unity3d.player.UnityPlayer and its activity, which are not rebuilt:
// UnitySendMessage queues the message for the engine's next frame, as Unity does.
namespace android.app
{
	public class Activity
	{
		readonly object window = new object ();

		public object getWindow () {
			return window;
		}
	}
}

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static android.app.Activity currentActivity = new android.app.Activity ();

		public static void UnitySendMessage (string gameObjectName, string methodName, string message) {
			UnityEngine.Host.SendMessage (gameObjectName, methodName, message);
		}
	}
}
