namespace Lorrotix.Platform
{
	/// <summary>
	/// SDK 설정. The game sets these before GPSDK.InitSDK, which reads them all; PurchaseItem
	/// reads IsGooglePlayBuild again at each call.
	/// </summary>
	public static class GPSDKSettings
	{
		public static string GameKey = "";
		public static string GoogleGameID = "";
		public static string OnestoreKey = "";
		// "alpha", "beta" or "real"
		public static string ServiceMode = "alpha";
		public static bool IsGooglePlayBuild = false;
		public static bool LandscapeMode = false;
	}
}
