/*
 * Checks GPSDK calls against JavaPlugin, which prints each call as "[JavaPlugin] name(args)" into
 * Output and answers through UnityPlayer.UnitySendMessage to GPListener, whose static delegates
 * the tests set. SdkTest's constructor runs InitSDK and Logout first, so each test begins with
 * nobody signed in. Tests that need SampleScene's message handlers call StartScene before sending.
 */
using System.Collections.Generic;
using com.gpsdk;
using com.unity3d.player;
using UnityEngine;
using Xunit;

namespace Lorrotix.Platform.Tests
{
	public class GPSDKTests : SdkTest
	{
		/// <summary>
		/// The expected codes read javaGetServiceMode's table backwards: beta 0, real 1 and
		/// anything else -1. BETA and Real show that case is ignored, and gamma falls back to -1
		/// like alpha.
		/// </summary>
		[Theory]
		[InlineData("alpha", -1)]
		[InlineData("BETA", 0)]
		[InlineData("Real", 1)]
		[InlineData("gamma", -1)]
		public void InitSDKMapsServiceModeForNative(string serviceMode, int mode)
		{
			GPSDKSettings.ServiceMode = serviceMode;
			GPSDK.InitSDK();
			// False comes from SdkTest setting IsGooglePlayBuild, and the activity prints as its
			// class name through AndroidJavaObject.ToString.
			Assert.Contains("javaInitSDK(, " + mode + ", False, com.unity3d.player.UnityPlayerActivity)", Output);
		}

		[Fact]
		public void GetUserReadsSignedInUser()
		{
			// javaLogin stores the sign-in type's text as the provider, hence "3". uid is expected
			// to come from the id key, and stream to hold the raw text that contains it.
			GPSDK.Login(3);
			GPUser user = GPSDK.getUser();
			Assert.Equal(JavaPlugin.user["id"], user.uid);
			Assert.Equal(JavaPlugin.user["platformUID"], user.platformUID);
			Assert.Equal("3", user.provider);
			Assert.Contains(user.uid, user.stream);

			// After Logout, javaGetUser returns null, and getUser is expected to pass that on as
			// null.
			GPSDK.Logout();
			Assert.Null(GPSDK.getUser());
		}

		[Fact]
		public void GetUserCopiesFieldsByItsRules()
		{
			GPSDK.Login(1);
			// The user is swapped after sign-in, so getUser reads these values. The JSON number 42
			// must still come out as the text "42", an empty email stays null, the absent name
			// stays null, "1" and "true" both count as agreed, and "0" is not linked.
			JavaPlugin.user = new Dictionary<string, object>
			{
				["id"] = 42,
				["email"] = "",
				["isAgreedPush"] = "1",
				["isAgreedNightPush"] = "true",
				["isLinked"] = "0"
			};
			GPUser user = GPSDK.getUser();
			Assert.Equal("42", user.uid);
			Assert.Null(user.email);
			Assert.Null(user.name);
			Assert.True(user.isAgreedPush);
			Assert.True(user.isAgreedNightPush);
			Assert.False(user.isLinked);
		}

		[Fact]
		public void LogoutAnswersBySignInState()
		{
			List<string> answers = new List<string>();
			GPListener.onFinishedLogout = () => answers.Add("finished");
			GPListener.onFailedLogout = () => answers.Add("failed");
			// The first Logout clears the stored user and answers didFinishedLogout. The second
			// finds nobody and answers didFailedLogout, so the answers come in that order.
			GPSDK.Login(1);
			GPSDK.Logout();
			GPSDK.Logout();
			Assert.Equal(new[] { "finished", "failed" }, answers);
		}

		[Fact]
		public void LoginForLinkLinksTheUser()
		{
			List<string> answers = new List<string>();
			GPListener.onFinishedLoginForLink = () => answers.Add("linked");
			GPListener.onFinishedGetAccountLinkStatus = () => answers.Add("status");
			GPSDK.Login(1);
			Assert.False(GPSDK.getUser().isLinked);

			// javaLoginForLink sets isLinked to "1" on the stored user, which getUser then reads
			// as true.
			GPSDK.LoginForLink(2, true);
			GPSDK.GetAccountLinkStatus();
			Assert.Contains("javaLoginForLink(2, True)", Output);
			Assert.True(GPSDK.getUser().isLinked);
			Assert.Equal(new[] { "linked", "status" }, answers);
		}

		[Fact]
		public void PurchaseItemSendsStoreFlagAsItIsAtTheCall()
		{
			string state = null;
			GPListener.onFinishedBilling = s => state = s;
			// The flag is set after SdkTest's InitSDK ran with it false, so True in the printed
			// call shows PurchaseItem reads it at the call. The billing answer is always failed.
			GPSDKSettings.IsGooglePlayBuild = true;
			GPSDK.PurchaseItem("com.garlania.iap.test");
			Assert.Contains("javaPurchaseItem(com.garlania.iap.test, True)", Output);
			Assert.Equal("failed", state);
		}

		[Fact]
		public void GetAllProductsHandsTheListOn()
		{
			string list = null;
			GPListener.onFinishedGetAllProducts = l => list = l;
			GPSDK.GetAllProucts("kr");
			Assert.Contains("javaGetAllProducts(kr)", Output);
			// javaGetAllProducts answers with an empty JSON array, and the delegate is expected to
			// get that text unchanged.
			Assert.Equal("[]", list);
		}

		[Fact]
		public void LocalPushAndAgreementsReachNative()
		{
			GPSDK.Login(1);
			// SendLocalPushNotificationEx is expected to reach the three-argument overload. The
			// two agreements set isAgreedPush and isAgreedNightPush to "1" on the stored user,
			// which getUser reads as true.
			GPSDK.SendLocalPushNotification(60, "hello");
			GPSDK.SendLocalPushNotificationEx(60, "hello", "bell");
			GPSDK.AgreePushNotification(true);
			GPSDK.AgreeNightPushNotification(true);
			Assert.Contains("javaSendLocalPushNotification(60, hello)", Output);
			Assert.Contains("javaSendLocalPushNotification(60, hello, bell)", Output);
			GPUser user = GPSDK.getUser();
			Assert.True(user.isAgreedPush);
			Assert.True(user.isAgreedNightPush);

			// The toast is expected to carry the message name, " : " and the URL, sent after the
			// scene has started.
			StartScene();
			UnityPlayer.UnitySendMessage("GPListener", "didReceivePushUrl", "app://event");
			Assert.Contains("javaShowToastMessage(didReceivePushUrl : app://event)", Output);
		}

		[Fact]
		public void BannersAnswerWithNameAndLink()
		{
			string name = null;
			GPListener.onFinishedBanner = n => name = n;
			GPSDK.ShowBanner("event");
			Assert.Contains("javaShowBanner(event)", Output);
			Assert.Equal("event", name);

			StartScene();
			UnityPlayer.UnitySendMessage("GPListener", "didReceivedBannerLink", "https://example.com/b");
			Assert.Contains("javaShowAlert(receivedBannerLink - linkURL : https://example.com/b)", Output);
		}

		[Fact]
		public void NativeScreensReachTheirJavaMethods()
		{
			GPSDK.ShowSupportView();
			GPSDK.ShowLogViewer();
			GPSDK.ClearAllCaches();
			GPSDK.showAccountInfoPopup();
			GPSDK.ShowWebView("https://example.com", true);
			GPSDK.ShowCouponPopup();
			GPSDK.ShowPermissionAlert();
			GPSDK.ShowAlertDialog("alert");
			GPSDK.ShowToastMessage("toast");
			GPSDK.ShowAlertAccountInfo("account");
			GPSDK.ShowAlertLinkConfirm();
			GPSDK.CheckAppPermission("build");
			GPSDK.ForceCrash();
			// javaInitPush is called here directly with the current activity, which prints as its
			// class name.
			GPSDK.javaInitPush("app", "key", UnityPlayer.currentActivity);
			foreach (string call in new[] { "javaShowSupportView()", "javaShowLogViewer()", "javaClearAllCaches()",
				"javaShowAccountInfo()", "javaShowWebview(https://example.com, True)", "javaShowCouponPopup()",
				"javaShowPermissionAlert()", "javaShowAlert(alert)", "javaShowToastMessage(toast)",
				"javaShowAlertAccountInfo(account)", "javaShowAlertLinkConfirm()", "javaCheckAppPermission(build)",
				"javaForceCrash()", "javaInitPush(app, key, com.unity3d.player.UnityPlayerActivity)" })
			{
				Assert.Contains("[JavaPlugin] " + call, Output);
			}
		}

		[Fact]
		public void LogoAnswersOnlyWhileLogoSceneExists()
		{
			int shown = 0;
			GPListener.onFinishedShowLogo = () => shown++;
			// No object named LogoScene exists yet, so the answer is not expected to reach
			// onFinishedShowLogo. Destroying the object afterwards takes it off the static scene
			// list that later tests share.
			GPSDK.ShowLogoPopup(true);
			Assert.Equal(0, shown);

			GameObject logoScene = new GameObject("LogoScene");
			GPSDK.ShowLogoPopup(true);
			GameObject.Destroy(logoScene);
			Assert.Equal(1, shown);
		}

		[Fact]
		public void OneListenerObjectIsCreatedAndReused()
		{
			GPSDK.Login(1);
			GPSDK.ShowBanner("event");
			GPSDK.Logout();
			// Destroy takes the listener off the scene list. The next GPSDK call is expected to
			// create a new one, which Find then sees.
			GameObject.Destroy(GameObject.Find("GPListener"));
			Assert.Null(GameObject.Find("GPListener"));

			GPSDK.Logout();
			Assert.NotNull(GameObject.Find("GPListener"));
		}

		[Fact]
		public void LogsReachJava()
		{
			GPSDK.PushLog("hello");
			GPSDK.SetScreenOrientation(1);
			new GameObject("GPSDK").AddComponent<GPSDK>().messageByNative("from native");
			GameObject scene = StartScene();
			scene.SendMessage("OnAllow");
			scene.SendMessage("OnDeny");
			scene.SendMessage("OnDenyAndNeverAskAgain");
			Assert.Contains("javaPushLog(hello)", Output);
			Assert.Contains("javaPushLog([GPSDK] SetScreenOrientation - orientation : 1)", Output);
			Assert.Contains("[messageByNative] message : from native", Output);
			Assert.Contains("javaPushLog(WRITE_EXTERNAL_STORAGE is permitted NOW!!)", Output);
			Assert.Contains("javaPushLog(WRITE_EXTERNAL_STORAGE is NOT permitted...)", Output);
			Assert.Contains("javaPushLog(WRITE_EXTERNAL_STORAGE is NOT permitted and checked never ask again option)", Output);
		}
	}
}
