/*
 * Runs SampleScene as Unity would, through SdkTest.StartScene, and taps a button by handing a
 * point to GUI.Click and drawing one more frame. GUI.Button then returns true for the first button
 * drawn whose rectangle holds that point. Coordinates are from the top-left of the 1080 x 1920
 * screen.
 */
using System;
using com.gpsdk;
using com.unity3d.player;
using UnityEngine;
using Xunit;

namespace Lorrotix.Platform.Tests
{
	public class SampleSceneTests : SdkTest
	{
		[Fact]
		public void StartInitsTheSDKThenSubscribesAndTheFirstFrameKeepsNativeMode()
		{
			bool stale = false;
			GPListener.onFinishedShowLogo = () => stale = true;
			GPSDKSettings.GameKey = "game";
			GPSDKSettings.ServiceMode = "Real";
			GPSDKSettings.IsGooglePlayBuild = true;
			StartScene();
			// GPSDKSettings is static and shared with later tests, so GameKey is reset straight
			// after Start has read it. Start is expected to clear the handler set before it, so
			// that handler never fires. "Real" reaches native as 1.
			GPSDKSettings.GameKey = "";

			Assert.Null(GPListener.onFinishedShowLogo);
			Assert.NotNull(GPListener.onFinishedLogin);
			Assert.False(stale);
			Assert.Contains("javaInitSDK(game, 1, True, com.unity3d.player.UnityPlayerActivity)", Output);
			Assert.Contains("[SingularSDK] InitializeSingularSDK", Output);
			Assert.Contains("javaGetServiceMode()", Output);
			Assert.Contains("javaSetServiceMode(1)", Output);
		}

		[Fact]
		public void ServerButtonsSetNativeMode()
		{
			GameObject scene = StartScene();
			// Taps at y 70 hit the server row: x 90 alpha, 240 beta, 390 real. Each mode is
			// checked by reading it back from native.
			Click(scene, 240, 70);
			Assert.Equal("beta", GPSDK.getServiceMode());
			Click(scene, 390, 70);
			Assert.Equal("real", GPSDK.getServiceMode());
			Click(scene, 90, 70);
			Assert.Equal("alpha", GPSDK.getServiceMode());
		}

		[Fact]
		public void LoginShowsTheUserOrTheFailureCode()
		{
			GameObject.Destroy(GameObject.Find("GPListener"));
			GameObject scene = StartScene();
			// The tap at 540, 740 is expected to start guest sign-in. The alert is expected to
			// carry the stored id and platformUID.
			Click(scene, 540, 740);
			Assert.Contains("javaShowAlert(로그인 성공 - type : guest IDP ID : " + JavaPlugin.user["id"]
				+ " UserKey : " + JavaPlugin.user["platformUID"] + ")", Output);

			GPSDK.Logout();
			// After logout, javaRestoreLogin finds no user and answers code 2, which the sample is
			// expected to show as a failure alert.
			GPSDK.RestoreLogin();
			Assert.Contains("javaShowAlert(로그인 실패 - code : 2)", Output);
		}

		[Fact]
		public void AgreementReachesTheSample()
		{
			GameObject scene = StartScene();
			Click(scene, 540, 1686);
			Assert.Contains("javaShowAgreementView()", Output);
			Assert.Contains(Environment.NewLine + "agreedTerms" + Environment.NewLine, Output);

			bool nightPush = false;
			GPListener.onAgreedTermsAndNightPush = () => nightPush = true;
			UnityPlayer.UnitySendMessage("GPListener", "didAgreedTermsAndNightPush", "");
			Assert.True(nightPush);
		}
	}
}
