// Stand-in for com.gpsdk.JavaPlugin, the platform SDK's Java side (sign-in, billing, push and its
// screens). Each method prints its name and arguments: that is how its alert, toast, popup or web
// view shows here. It answers the game as the Java side does, through UnityPlayer.UnitySendMessage
// to the object "GPListener". The store always answers unpaid.
using System;
using System.Collections.Generic;
using System.Text.Json;
using com.unity3d.player;
using UnityEngine;

namespace com.gpsdk
{
	public static class JavaPlugin
	{
		private const string Listener = "GPListener";
		private const string CodeNotInitialized = "1";
		private const string CodeNoSavedLogin = "2";

		// null until javaInitSDK
		private static string gameKey;
		private static int serviceMode = -1;
		private static bool isGoogleStore;

		/// <summary>
		/// The signed-in user in the shape GPSDK.getUser reads, or null when nobody is signed in.
		/// </summary>
		public static Dictionary<string, object> user;

		private static void Show(string method, params object[] args)
		{
			Console.WriteLine("[JavaPlugin] " + method + "(" + string.Join(", ", args) + ")");
		}

		private static void Send(string method, string message = "")
		{
			UnityPlayer.UnitySendMessage(Listener, method, message);
		}

		private static void SignIn(string provider)
		{
			if (gameKey == null)
			{
				Send("didFailedLogin", CodeNotInitialized);
				return;
			}
			user = new Dictionary<string, object>
			{
				["id"] = Guid.NewGuid().ToString("N"),
				["platformUID"] = Guid.NewGuid().ToString("N"),
				["provider"] = provider,
				["gameID"] = gameKey,
				["market"] = isGoogleStore ? "google" : "onestore",
				["isAgreedPush"] = "0",
				["isAgreedNightPush"] = "0"
			};
			Send("didFinishedLogin");
		}

		public static void javaInitSDK(string gameKey, int serviceMode, bool isGoogleStore, AndroidJavaObject activity)
		{
			Show("javaInitSDK", gameKey, serviceMode, isGoogleStore, activity);
			JavaPlugin.gameKey = gameKey;
			JavaPlugin.serviceMode = serviceMode;
			JavaPlugin.isGoogleStore = isGoogleStore;
		}

		public static void javaInitPush(string appId, string apiKey, AndroidJavaObject activity)
		{
			Show("javaInitPush", appId, apiKey, activity);
		}

		public static string javaGetServiceMode()
		{
			Show("javaGetServiceMode");
			return serviceMode == 1 ? "real" : serviceMode == 0 ? "beta" : "alpha";
		}

		public static void javaSetServiceMode(int mode)
		{
			Show("javaSetServiceMode", mode);
			serviceMode = mode;
		}

		public static int javaLogin(int type)
		{
			Show("javaLogin", type);
			SignIn(type.ToString());
			return 0;
		}

		public static int javaLoginForLink(int type, bool checkLinked)
		{
			Show("javaLoginForLink", type, checkLinked);
			if (user != null)
			{
				user["isLinked"] = "1";
			}
			Send("didFinishedLoginForLink");
			return 0;
		}

		// The user picks guest sign-in.
		public static void javaShowLoginPopup()
		{
			Show("javaShowLoginPopup");
			SignIn("guest");
		}

		public static void javaRestoreLogin()
		{
			Show("javaRestoreLogin");
			if (user == null)
			{
				Send("didFailedLogin", CodeNoSavedLogin);
			}
			else
			{
				Send("didFinishedLogin");
			}
		}

		public static void javaShowLogoPopup(AndroidJavaObject activity)
		{
			Show("javaShowLogoPopup", activity);
			Send("didFinishedShowLogo");
		}

		public static void javaLogout()
		{
			Show("javaLogout");
			if (user == null)
			{
				Send("didFailedLogout");
				return;
			}
			user = null;
			Send("didFinishedLogout");
		}

		public static void javaShowLogViewer()
		{
			Show("javaShowLogViewer");
		}

		public static void javaShowAccountInfo()
		{
			Show("javaShowAccountInfo");
		}

		public static void javaClearAllCaches()
		{
			Show("javaClearAllCaches");
		}

		public static string javaGetUser()
		{
			Show("javaGetUser");
			return user == null ? null : JsonSerializer.Serialize(user);
		}

		public static void javaShowAlert(string message)
		{
			Show("javaShowAlert", message);
		}

		public static void javaShowToastMessage(string message)
		{
			Show("javaShowToastMessage", message);
		}

		public static void javaSendLocalPushNotification(int interval, string message)
		{
			Show("javaSendLocalPushNotification", interval, message);
		}

		public static void javaSendLocalPushNotification(int interval, string message, string soundName)
		{
			Show("javaSendLocalPushNotification", interval, message, soundName);
		}

		public static void javaPurchaseItem(string productID, bool isGooglePlay)
		{
			Show("javaPurchaseItem", productID, isGooglePlay);
			Send("didFinishedBilling", "failed");
		}

		public static void javaShowAlertLinkConfirm()
		{
			Show("javaShowAlertLinkConfirm");
		}

		public static void javaGetAccountLinkStatus()
		{
			Show("javaGetAccountLinkStatus");
			Send("didFinishedGetAccountLinkStatus");
		}

		public static void javaShowAlertAccountInfo(string message)
		{
			Show("javaShowAlertAccountInfo", message);
		}

		public static void javaShowBanner(string name)
		{
			Show("javaShowBanner", name);
			Send("didFinishedBanner", name);
		}

		public static void javaShowBannerTestPopup()
		{
			Show("javaShowBannerTestPopup");
		}

		public static void javaPushLog(string log)
		{
			Show("javaPushLog", log);
		}

		public static void javaShowSupportView()
		{
			Show("javaShowSupportView");
		}

		// The user agrees.
		public static void javaShowAgreementView(string message)
		{
			Show("javaShowAgreementView", message);
			Send("didAgreedTerms");
		}

		public static void javaForceCrash()
		{
			Show("javaForceCrash");
		}

		public static void javaAgreePushNotification(bool isAgree)
		{
			Show("javaAgreePushNotification", isAgree);
			Agree("isAgreedPush", isAgree);
		}

		public static void javaAgreeNightPushNotification(bool isAgree)
		{
			Show("javaAgreeNightPushNotification", isAgree);
			Agree("isAgreedNightPush", isAgree);
		}

		private static void Agree(string key, bool isAgree)
		{
			if (user != null)
			{
				user[key] = isAgree ? "1" : "0";
			}
			Send("didFinishedAgreedPush");
		}

		public static void javaCheckAppPermission(string buildID)
		{
			Show("javaCheckAppPermission", buildID);
		}

		// The store's product list, empty here.
		public static void javaGetAllProducts(string countryCode)
		{
			Show("javaGetAllProducts", countryCode);
			Send("didFinishedGetAllProducts", "[]");
		}

		public static void javaShowWebview(string url, bool isFull)
		{
			Show("javaShowWebview", url, isFull);
		}

		public static void javaShowPermissionAlert()
		{
			Show("javaShowPermissionAlert");
		}

		public static void javaShowCouponPopup()
		{
			Show("javaShowCouponPopup");
		}
	}
}
