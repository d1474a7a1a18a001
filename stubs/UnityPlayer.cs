// Stand-in for com.unity3d.player.UnityPlayer, Unity's Android player: the running activity, and
// UnitySendMessage, through which the Java side answers a GameObject by name.
using UnityEngine;

namespace com.unity3d.player
{
	public static class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

		public static void UnitySendMessage(string objectName, string methodName, string message)
		{
			GameObject obj = GameObject.Find(objectName);
			if (obj == null)
			{
				Debug.Log("UnitySendMessage: object " + objectName + " not found!");
				return;
			}
			obj.SendMessage(methodName, message);
		}
	}
}
