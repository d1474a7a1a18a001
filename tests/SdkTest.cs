using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share GPListener's static delegates, the scene and the Java side's stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorrotix.Platform.Tests
{
	/// <summary>
	/// Each test starts as a game does, with InitSDK and nobody signed in; what it prints after
	/// that is kept in Output.
	/// </summary>
	public abstract class SdkTest
	{
		private readonly StringWriter output = new StringWriter();

		protected SdkTest()
		{
			GPSDKSettings.ServiceMode = "alpha";
			GPSDKSettings.IsGooglePlayBuild = false;
			GPSDK.InitSDK();
			GPSDK.Logout();
			Console.SetOut(output);
		}

		protected string Output
		{
			get { return output.ToString(); }
		}

		/// <summary>
		/// Unity's part: the 1080 x 1920 screen, the scene's object, Start, then the first frame.
		/// </summary>
		protected static GameObject StartScene()
		{
			Screen.SetResolution(1080, 1920, true);
			GameObject scene = new GameObject("SampleScene");
			scene.AddComponent<SampleScene>();
			scene.SendMessage("Start");
			scene.SendMessage("OnGUI");
			return scene;
		}

		protected static void Click(GameObject scene, float x, float y)
		{
			GUI.Click(x, y);
			scene.SendMessage("OnGUI");
		}
	}
}
