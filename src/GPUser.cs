namespace Lorrotix.Platform
{
	/// <summary>
	/// 유저 정보, as GPSDK.getUser reads it from native. A field that native leaves out or sends
	/// empty keeps its default: null for text, false for the flags.
	/// </summary>
	public class GPUser
	{
		public string stream;

		public string uid;
		public string platformUID;
		public string provider;
		public string gameID;
		public string email;
		public string name;
		public string pictureURL;
		public string gender;
		public string market;
		public string accessToken;
		public string refreshToken;
		public string locale;
		public string pushToken;
		public string gameToken;
		public string facebookID;
		public string googlePlusID;
		public string googlePlayID;
		public string facebookEmail;
		public string googlePlusEmail;
		public string googlePlayEmail;
		public string appleID;
		public string paymentKey;
		public string blockReason;
		public string blockStartDate;
		public string blockEndDate;

		public bool isLinked;
		public bool isAgreedPush;
		public bool isAgreedNightPush;
	}
}
