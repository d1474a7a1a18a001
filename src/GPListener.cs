/*
 * Relays results from the native layer to game code through static callbacks. Each public did*
 * method logs its call and, when the matching static delegate is set, invokes it with the same
 * string it received, or with nothing for the parameterless ones. The delegates are static, so
 * every GPListener instance shares them and they outlive any one instance. initListener, which
 * GPSDK.InitSDK calls first, clears them all, so handlers must be assigned after InitSDK.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Lorrotix.Platform
{
	public class GPListener : MonoBehaviour
	{
		/// <summary>
		/// There is one delegate type per callback. The string-taking ones receive the raw text
		/// passed into the matching did* method, never a parsed value.
		/// </summary>
		public delegate void FinishedShowLogo();
		public delegate void FinishedLogin();
		public delegate void FinishedLoginForLink();
		public delegate void FailedLogin(string code);
		public delegate void FinishedLogout();
		public delegate void FailedLogout();
		public delegate void NotConnectedNetwork();
		public delegate void AgreedTerms();
		public delegate void AgreedTermsAndNightPush();
		public delegate void ReceivedResponseCode(string code);
		public delegate void AllowedPermissions(string isAllowedAll);
		public delegate void ReceivePushUrl(string url);
		public delegate void FinishedBilling(string state);
		public delegate void FinishedGetAccountLinkStatus();
        public delegate void TerminateApp();
		public delegate void ReceivedBannerLink(string url);
		public delegate void FinishedBanner( string name );
		public delegate void FinishedAgreedPush();
		public delegate void FinishedGetAllProducts(string list);

		/// <summary>
		/// Game code subscribes here. Plain assignment replaces any earlier handler, while +=
		/// chains several. Each did* method invokes whatever is stored at the moment it runs.
		/// </summary>
		public static FinishedShowLogo onFinishedShowLogo;
		public static FinishedLogin onFinishedLogin;
		public static FinishedLoginForLink onFinishedLoginForLink;
		public static FailedLogin onFailedLogin;
		public static FinishedLogout onFinishedLogout;
		public static FailedLogout onFailedLogout;
		public static NotConnectedNetwork onNotConnectedNetwork;
		public static AgreedTerms onAgreedTerms;
		public static AgreedTermsAndNightPush onAgreedTermsAndNightPush;
		public static ReceivedResponseCode onReceivedResponseCode;
		public static AllowedPermissions onAllowedPermissions;
		public static ReceivePushUrl onReceivePushUrl;
		public static FinishedBilling onFinishedBilling;
		public static FinishedGetAccountLinkStatus onFinishedGetAccountLinkStatus;
        public static TerminateApp onTerminateApp;
		public static ReceivedBannerLink onReceivedBannerLink;
		public static FinishedBanner onFinishedBanner;
		public static FinishedAgreedPush onFinishedAgreedPush;
		public static FinishedGetAllProducts onFinishedGetAllProducts;

		private bool isSetDeviceToken = false;
        
	    /// <summary>
	    /// Resets every callback to null so that handlers from an earlier initialization stop
	    /// firing. Anything registered before this call is dropped, so registration has to follow
	    /// it.
	    /// </summary>
	    public static void initListener()
	    {
		    print("[GPListener] initListener");

            GPListener.onFinishedShowLogo = null;
		    GPListener.onFinishedLogin = null;
		    GPListener.onFinishedLoginForLink = null;
		    GPListener.onFailedLogin = null;
		    GPListener.onFinishedLogout = null;
		    GPListener.onFailedLogout = null;
		    GPListener.onNotConnectedNetwork = null;
		    GPListener.onAgreedTerms = null;
		    GPListener.onAgreedTermsAndNightPush = null;
		    GPListener.onReceivedResponseCode = null;
		    GPListener.onAllowedPermissions = null;
		    GPListener.onReceivePushUrl = null;
		    GPListener.onFinishedBilling = null;
		    GPListener.onFinishedGetAccountLinkStatus = null;
		    GPListener.onTerminateApp = null;
		    GPListener.onReceivedBannerLink = null;
			GPListener.onFinishedBanner = null;
			GPListener.onFinishedAgreedPush = null;
			GPListener.onFinishedGetAllProducts = null;
        }

	    void Update()
	    {
	    }
        
		/// <summary>
		/// Fires onFinishedShowLogo only when a GameObject named LogoScene is active in the scene.
		/// GameObject.Find skips inactive objects, so an inactive or missing LogoScene produces
		/// only a warning and the callback never runs.
		/// </summary>
		public void didFinishedShowLogo()
		{
			print("[GPListener] didFinishedShowLogo");

			GameObject objOrig = GameObject.Find("LogoScene");
			if(objOrig == null) {
				Debug.LogWarning("LogoScene object is not found. Put in LogoScene object in your scene.");
				return;
			}

			if(GPListener.onFinishedShowLogo != null) {
				GPListener.onFinishedShowLogo();
			}
		}

		public void didFinishedLogin() 
		{
			print("[GPListener] didFinishedLogin");

			// A null check guards every invocation in this class, because calling a null delegate
			// would throw NullReferenceException.
			if(GPListener.onFinishedLogin != null) {
				GPListener.onFinishedLogin();
			}
		}

		public void didFinishedLoginForLink() 
		{
			print("[GPListener] didFinishedLoginForLink");

			if(GPListener.onFinishedLoginForLink != null) {
				GPListener.onFinishedLoginForLink();
			}
		}

		public void didFailedLogin(string code) 
		{
			// code must be an integer string that fits in an int. int.Parse throws on anything
			// else, for example "" or "2147483648", and the exception stops the method before the
			// callback. The parsed value is used only for the log, and subscribers get the
			// original text, so "007" logs as 7 but arrives as "007".
			int errorCode = int.Parse(code);
            print("[GPListener] didFailedLogin : " + errorCode);

			if(GPListener.onFailedLogin != null) {
				GPListener.onFailedLogin(code);
			}
		}

		public void didFinishedLogout() 
		{
			print("[GPListener] didFinishedLogout");

			if(GPListener.onFinishedLogout != null) {
				GPListener.onFinishedLogout();
			}
		}

		public void didFailedLogout() {
			print("[GPListener] didFailedLogout");

			if(GPListener.onFailedLogout != null) {
				GPListener.onFailedLogout();
			}
			
		}

		public void didNotConnectedNetwork() 
		{
			print("[GPListener] didNotConnectedNetwork");

			if(GPListener.onNotConnectedNetwork != null) {
				GPListener.onNotConnectedNetwork();
			}
		}

		public void didAgreedTerms() 
		{
			// Logs through GPSDK.PushLog, which crosses into the Java plugin, instead of Unity's
			// print as most handlers here do. didAgreedTermsAndNightPush does the same.
			GPSDK.PushLog("[GPListener] didAgreedTerms");

			if(GPListener.onAgreedTerms != null) {
				GPListener.onAgreedTerms();
			}
		}

		public void didAgreedTermsAndNightPush()
		{
			GPSDK.PushLog("[GPListener] didAgreedTermsAndNightPush");

			if (GPListener.onAgreedTermsAndNightPush != null)
			{
				GPListener.onAgreedTermsAndNightPush();
			}
		}

		public void didReceivedResponseCode( string code )
		{
			// Uses the same parse rule as didFailedLogin: the text must fit in an int or the call
			// throws before reaching onReceivedResponseCode. When it fits, the callback still
			// receives the unparsed string.
			int responseCode = int.Parse(code);
			print( "[GPListener] didReceivedResponseCode : " + responseCode );

			if( GPListener.onReceivedResponseCode != null )
			{
				GPListener.onReceivedResponseCode( code );
			}
		}

		public void didAllowedPermissions( string isAllowedAll ) 
		{
			// isAllowedAll arrives as text and is never converted to a bool, so subscribers must
			// interpret the string themselves.
			print( "[GPListener] didAllowedPermissions - isAllowedAll : " + isAllowedAll );

			if( GPListener.onAllowedPermissions != null ) 
			{
				GPListener.onAllowedPermissions( isAllowedAll );
			}
		}
        
		public void didReceivePushUrl( string url ) 
		{
			print( "[GPListener] didReceivePushUrl : " + url );

			if( GPListener.onReceivePushUrl != null ) 
			{
				GPListener.onReceivePushUrl( url );
			}
		}

		public void didFinishedBilling( string state )
		{
			print("[GPListener] didFinishedBilling : " + state);

			if(GPListener.onFinishedBilling != null) {
				GPListener.onFinishedBilling( state );
			}
		}

		public void didFinishedGetAccountLinkStatus()
		{
			print("[GPListener] didFinishedGetAccountLinkStatus");

			if(GPListener.onFinishedGetAccountLinkStatus != null) {
				GPListener.onFinishedGetAccountLinkStatus();
			}
		}

        public void didTerminateApp()
        {
            print("[GPListener] didTerminateApp");
            
            if (GPListener.onTerminateApp != null)
            {
                GPListener.onTerminateApp();
            }
        }

		public void didReceivedBannerLink( string url )
		{
			print( "[GPListener] didReceivedBannerLink : " + url );

			if( GPListener.onReceivedBannerLink != null )
			{
				GPListener.onReceivedBannerLink( url );
			}
        }

		public void didFinishedBanner( string name )
		{
			print( "[GPListener] didFinishedBanner - name : " + name );

			if( GPListener.onFinishedBanner != null )
			{
				GPListener.onFinishedBanner( name );
			}
		}

		public void didFinishedAgreedPush()
		{
			print( "[GPListener] didFinishedAgreedPush" );

			if( GPListener.onFinishedAgreedPush != null )
			{
				GPListener.onFinishedAgreedPush();
			}
		}

		public void didFinishedGetAllProducts( string list )
		{
			// The whole list string is logged before it is forwarded, so a long product list
			// appears in full in the log.
			print( "[GPListener] didFinishedGetAllProducts : " + list );

			if( GPListener.onFinishedGetAllProducts != null )
			{
				GPListener.onFinishedGetAllProducts( list );
			}
		}
    }
}
