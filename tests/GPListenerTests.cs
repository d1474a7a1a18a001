/*
 * Drives GPListener the way native answers arrive, through UnityPlayer.UnitySendMessage to the
 * object named GPListener. GameObject.SendMessage logs an exception thrown by the receiving method
 * instead of passing it on, so failures show up only in Output, which the tests search.
 */
using System.Collections.Generic;
using System.Reflection;
using com.unity3d.player;
using Xunit;

namespace Lorrotix.Platform.Tests
{
	public class GPListenerTests : SdkTest
	{
		private static void Send(string method, string message = "")
		{
			UnityPlayer.UnitySendMessage("GPListener", method, message);
		}

		[Fact]
		public void AnswersReachTheirDelegatesAsReceived()
		{
			// Every public method whose name starts with did is sent "1" before this test sets its
			// delegates, and a handler that threw would only be logged, so the Exception check on
			// Output is what catches it.
			foreach (MethodInfo method in typeof(GPListener).GetMethods())
			{
				if (method.Name.StartsWith("did"))
				{
					Send(method.Name, "1");
				}
			}
			Assert.DoesNotContain("Exception", Output);

			List<string> answers = new List<string>();
			GPListener.onAllowedPermissions = text => answers.Add("allowed " + text);
			GPListener.onNotConnectedNetwork = () => answers.Add("network");
			GPListener.onTerminateApp = () => answers.Add("terminate");
			GPListener.onReceivedResponseCode = code => answers.Add("response " + code);
			GPListener.onFailedLogin = code => answers.Add("failed " + code);
			GPListener.onAgreedTermsAndNightPush = () => answers.Add("night");
			Send("didAllowedPermissions", "false");
			Send("didNotConnectedNetwork");
			Send("didTerminateApp");
			// The expected "response 007" shows the delegate gets the code as sent: had it been
			// given the parsed number 7, it would read "response 7".
			Send("didReceivedResponseCode", "007");
			Send("didFailedLogin", "-3");
			Send("didAgreedTermsAndNightPush");
			Assert.Equal(new[] { "allowed false", "network", "terminate", "response 007", "failed -3", "night" }, answers);
		}

		[Fact]
		public void NonNumericCodesStopBeforeTheDelegate()
		{
			int called = 0;
			GPListener.onFailedLogin = code => called++;
			GPListener.onReceivedResponseCode = code => called++;
			// The FormatException in Output, with the counter still 0, shows that both codes are
			// parsed, and rejected, before either delegate is called.
			Send("didFailedLogin", "E1");
			Send("didReceivedResponseCode", "");
			Assert.Equal(0, called);
			Assert.Contains("FormatException", Output);
		}
	}
}
