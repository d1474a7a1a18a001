/*
 * Exposes a Java plugin to an Android Unity game as static C# calls. Many public methods first
 * make sure a GPListener GameObject exists through addListener, then call a java* method that
 * names a static method on com.gpsdk.JavaPlugin. That call goes through the javaCallStatic family,
 * which opens an AndroidJavaClass, makes the call and disposes the class. Login, LoginForLink,
 * getServiceMode and getUser return a value directly; the other calls return nothing, so any
 * result for them can only reach C# through GPListener's callbacks. InitSDK clears those callbacks
 * and hands the plugin the game key, service mode, store flag and current activity, so it has to
 * run before handlers are registered.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Lorrotix.Platform
{
	public class GPSDK : MonoBehaviour
	{
		/// <summary>
		/// InitSDK sets this from GPSDKSettings, and it stays false until InitSDK runs.
		/// PurchaseItem reads the setting directly and does not use this field.
		/// </summary>
		public static bool isGooglePlayBuild = false;

		/// <summary>
		/// This is Unity's Android player class. Its static currentActivity field supplies the
		/// activity passed to javaInitSDK and javaShowLogoPopup.
		/// </summary>
		private static string mainActivity = "com.unity3d.player.UnityPlayer";

		public void messageByNative(string msg)
		{
			print("[messageByNative] message : " + msg);
		}
		
		/// <summary>
		/// Calls method through Call on the class object rather than CallStatic. A null args array
		/// selects the no-argument form. The using declaration disposes the AndroidJavaClass when
		/// the method returns, after the log line.
		/// </summary>
		public static void javaCall(string package, string method, params object[] args) {
			using AndroidJavaClass jc = new AndroidJavaClass(package);
			if(args == null) {
				jc.Call(method);
			} else {
				jc.Call(method, args);
			}

			Debug.Log("[javaCall] : " + package + " method : " + method + " args : " + args);
		}

		/// <summary>
		/// This is the main path for the java* wrappers. Passing a bare null as the params argument
		/// hands over a null array, which takes the no-argument branch. A single non-null value, or
		/// a string variable that happens to hold null, is wrapped into a one-element array
		/// instead, so the Java method is looked up with one parameter.
		/// </summary>
		public static void javaCallStatic(string package, string method, params object[] args) {
			using AndroidJavaClass jc = new AndroidJavaClass(package);
			if(args == null) {
				jc.CallStatic(method);
			} else {
				jc.CallStatic(method, args);
			}

			Debug.Log("[javaCallStatic] : " + package + " method : " + method + " args : " + args);
		}

		/// <summary>
		/// Returns the Java method's string result. With a null args array the call has no
		/// arguments and nothing is logged; otherwise the arguments are logged before the call. The
		/// AndroidJavaClass is disposed after the result has been read.
		/// </summary>
		public static string javaCallStaticRet(string package, string method, params object[] args) {
			using AndroidJavaClass jc = new AndroidJavaClass(package);
			if(args == null) {
				return jc.CallStatic<string>(method);
			} else {
				Debug.Log("[javaCallStatic] : " + package + " method : " + method + " args : " + args);
				return jc.CallStatic<string>(method, args);
			}
		}

		/// <summary>
		/// Follows the same null-args and logging rule as javaCallStaticRet, but the Java method
		/// must return a boolean.
		/// </summary>
		public static bool javaCallStaticRetBool(string package, string method, params object[] args) {
			using AndroidJavaClass jc = new AndroidJavaClass(package);
			if(args == null) {
				return jc.CallStatic<bool>(method);
			} else {
				Debug.Log("[javaCallStaticRetBool] : " + package + " method : " + method + " args : " + args);
				return jc.CallStatic<bool>(method, args);
			}
		}
		
		/// <summary>
		/// This is the int counterpart of javaCallStaticRet. javaLogin and javaLoginForLink take
		/// their return values from here.
		/// </summary>
		public static int javaCallStaticRetInt(string package, string method, params object[] args) {
			using AndroidJavaClass jc = new AndroidJavaClass(package);
			if(args == null) {
				return jc.CallStatic<int>(method);
			} else {
				Debug.Log("[javaCallStaticRetInt] : " + package + " method : " + method + " args : " + args);
				return jc.CallStatic<int>(method, args);
			}
		}
        
        /// <summary>
        /// 초기화 함수
        /// </summary>
        public static void initRootViewController() {

        }

        /// <summary>
        /// SDK 초기화
        /// </summary>
        public static void InitSDK() {
	        // Runs first so that callbacks left from a previous initialization cannot fire for the
	        // new session. Handlers have to be registered only after InitSDK returns.
	        GPListener.initListener();

            string gameKey = GPSDKSettings.GameKey;
            string googleGameID = GPSDKSettings.GoogleGameID;
            string oneStoreGameID = GPSDKSettings.OnestoreKey;
            string serviceMode = GPSDKSettings.ServiceMode;
            isGooglePlayBuild = GPSDKSettings.IsGooglePlayBuild;
			bool isLandscape = GPSDKSettings.LandscapeMode;
			
            // ServiceMode must be non-null because ToLower is called on it. Matching ignores case:
            // "BETA" becomes "beta" and gives 0, "Real" gives 1, "alpha" gives -1, and any other
            // text keeps the starting value -1, the same as alpha.
            int mode = -1;
            if( serviceMode.ToLower() == "alpha" ) {
                mode = -1;
            } else if( serviceMode.ToLower() == "beta" ) {
                mode = 0;
            } else if( serviceMode.ToLower() == "real" ) {
                mode = 1;
            }

            // Fetches the running Android activity from UnityPlayer.currentActivity. The plugin
            // receives it as the last javaInitSDK argument.
            AndroidJavaClass jc = new AndroidJavaClass (mainActivity);
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("currentActivity"); 

            javaInitSDK( gameKey, mode, isGooglePlayBuild, obj);
        }

        /// <summary>
        /// 서비스 모드를 체크한다.(Alpha,Beta,Real)
        /// </summary>
        /// <returns>서비스 모드 값</returns>
		public static string getServiceMode ()
		{
			// The string comes straight from the Java method's return value in a blocking call.
			return GPSDK.javaGetServiceMode();
		}

        /// <summary>
        /// 서비스 모드를 변경한다.(원스토어 테스트용). 
        /// </summary>
        /// <param name="mode">서비스 모드</param>
		public static void setServiceMode( int mode )
		{
			// mode is passed to the plugin unchecked. Unlike InitSDK, no mapping from service-mode
			// text happens here.
			GPSDK.javaSetServiceMode( mode );
		}

        /// <summary>
        /// 유저 정보를 가져온다.
        /// </summary>
        /// <returns>유저 정보</returns>
        public static GPUser getUser() {
            // Builds a GPUser from the JSON profile string that javaGetUser returns. Fields start
            // at GPUser's own defaults and are overwritten only by non-empty values found in the
            // JSON.
            GPUser user = new GPUser();

            string jsonObj = javaGetUser();
            // stream keeps the raw JSON. Because a null or empty reply returns null, callers only
            // see stream when a profile was returned.
            user.stream = jsonObj;

            // Logs only the reply length and counts a null reply as 0.
            PushLog("[getUser] received getUser - length : " + (jsonObj == null ? 0 : jsonObj.Length));

            // A null or empty reply from native means there is no profile. The method then returns
            // null instead of a GPUser, so callers must check for null.
            if(jsonObj == null || jsonObj.Length <= 0) {
                return null;
            }

			// The reply is expected to be a JSON object, because the result is cast to IDictionary
			// and a non-null result of another type makes the cast throw InvalidCastException. The
			// non-generic IDictionary indexer returns null for an absent key, so the checks below
			// treat absent keys and null values alike.
			IDictionary dic = (IDictionary)Json.Deserialize(jsonObj);

			// Each local starts as an empty string, so a missing key leaves it empty, and the copy
			// step below treats empty as absent.
			string uid = "";
			string platformUID = "";
			string provider = "";
			string gameID = "";
			string email = "";
			string name = "";
			string pictureURL = "";
			string gender = "";
			string market = "";
			string accessToken = "";
			string refreshToken = "";
			string locale = "";
			string pushToken = "";
			string gameToken = "";
			string isLinked = "";
			string facebookID = "";
			string googlePlusID = "";
			string googlePlayID = "";
			string facebookEmail = "";
			string googlePlusEmail = "";
			string googlePlayEmail = "";
			string appleID = "";
			string paymentKey = "";
			string blockReason = "";
			string blockStartDate = "";
			string blockEndDate = "";
			
			if(dic["id"] != null)
			{
				// ToString turns non-string JSON values into text, so a numeric id such as 12345
				// is stored as "12345".
				uid = dic["id"].ToString();
			}
			
			if(dic["platformUID"] != null)
			{
				platformUID = dic["platformUID"].ToString();
			}

			if(dic["provider"] != null)
			{
				provider = dic["provider"].ToString();
			}
			
			if(dic["gameID"] != null)
			{
				gameID = dic["gameID"].ToString();
			}

			if(dic["email"] != null)
			{
				email = dic["email"].ToString();
			}

			if(dic["name"] != null)
			{
				name = dic["name"].ToString();
			}
			
			if(dic["pictureURL"] != null)
			{
				pictureURL = dic["pictureURL"].ToString();
			}

			if(dic["gender"] != null)
			{
				gender = dic["gender"].ToString();
			}

			if(dic["market"] != null)
			{
				market = dic["market"].ToString();
			}
			
			// The JSON keys accessTokenPlatform and refreshTokenPlatform fill the accessToken and
			// refreshToken locals, whose names differ from the keys.
			if(dic["accessTokenPlatform"] != null)
			{
				accessToken = dic["accessTokenPlatform"].ToString();
			}
			
			if(dic["refreshTokenPlatform"] != null)
			{
				refreshToken = dic["refreshTokenPlatform"].ToString();
			}

			if(dic["locale"] != null)
			{
				locale = dic["locale"].ToString();
			}
						
			if(dic["pushToken"] != null)
			{
				pushToken = dic["pushToken"].ToString();
			}
			
			if(dic["gameToken"] != null)
			{
				gameToken = dic["gameToken"].ToString();
			}
			
			if(dic["isLinked"] != null)
			{
				isLinked = dic["isLinked"].ToString();
			}
			
			if(dic["facebookID"] != null)
			{
				facebookID = dic["facebookID"].ToString();
			}
			
			if(dic["googlePlusID"] != null)
			{
				googlePlusID = dic["googlePlusID"].ToString();
			}

			if(dic["googlePlayID"] != null)
			{
				googlePlayID = dic["googlePlayID"].ToString();
			}

			if(dic["facebookEmail"] != null)
			{
				facebookEmail = dic["facebookEmail"].ToString();
			}
			
			if(dic["googlePlusEmail"] != null)
			{
				googlePlusEmail = dic["googlePlusEmail"].ToString();
			}
			
			if(dic["googlePlayEmail"] != null)
			{
				googlePlayEmail = dic["googlePlayEmail"].ToString();
			}

			if(dic["appleID"] != null)
			{
				appleID = dic["appleID"].ToString();
			}
						
			if(dic["paymentKey"] != null)
			{
				paymentKey = dic["paymentKey"].ToString();
			}
			
			if(dic["blockReason"] != null)
			{
				blockReason = dic["blockReason"].ToString();
			}
			
			if(dic["blockStartDate"] != null)
			{
				blockStartDate = dic["blockStartDate"].ToString();
			}
			
			if(dic["blockEndDate"] != null)
			{
				blockEndDate = dic["blockEndDate"].ToString();
			}
			
            if(dic["isAgreedPush"] != null) {
                // The comparison is object.Equals against strings, so only the exact string values
                // "1" or "true" give true. A JSON boolean or number, or the text "True", gives
                // false. An absent key leaves the GPUser value untouched.
                user.isAgreedPush = dic["isAgreedPush"].Equals("1") || dic["isAgreedPush"].Equals("true");
            }
            if (dic["isAgreedNightPush"] != null)
            {
                user.isAgreedNightPush = dic["isAgreedNightPush"].Equals("1") || dic["isAgreedNightPush"].Equals("true");
            }

			// An empty value is never copied here or in the checks that follow. A key sent as ""
			// therefore leaves the matching GPUser field at its default, exactly as if the key
			// were absent.
			if (uid != null && uid.Length > 0 )
			{
				user.uid = uid;
			}
			
			if (platformUID != null && platformUID.Length > 0 )
			{
				user.platformUID = platformUID;
			}

			if (provider != null && provider.Length > 0 )
			{
				user.provider = provider;
			}
			
			if (gameID != null && gameID.Length > 0 )
			{
				user.gameID = gameID;
			}
			
			if (email != null && email.Length > 0 )
			{
				user.email = email;
			}

			if (name != null && name.Length > 0 )
			{
				user.name = name;
			}
			
			if (pictureURL != null && pictureURL.Length > 0 )
			{
				user.pictureURL = pictureURL;
			}

			if (gender != null && gender.Length > 0 )
			{
				user.gender = gender;
			}

			if (market != null && market.Length > 0 )
			{
				user.market = market;
			}
			
			if (accessToken != null && accessToken.Length > 0 )
			{
				user.accessToken = accessToken;
			}
			
			if (refreshToken != null && refreshToken.Length > 0 )
			{
				user.refreshToken = refreshToken;
			}

			if (locale != null && locale.Length > 0 )
			{
				user.locale = locale;
			}
						
			if (pushToken != null && pushToken.Length > 0 )
			{
				user.pushToken = pushToken;
			}
			
			if (gameToken != null && gameToken.Length > 0 )
			{
				user.gameToken = gameToken;
			}

			if (facebookID != null && facebookID.Length > 0 )
			{
				user.facebookID = facebookID;
			}
			
			if (googlePlusID != null && googlePlusID.Length > 0 )
			{
				user.googlePlusID = googlePlusID;
			}

			if (googlePlayID != null && googlePlayID.Length > 0 )
			{
				user.googlePlayID = googlePlayID;
			}
			
			if (facebookEmail != null && facebookEmail.Length > 0 )
			{
				user.facebookEmail = facebookEmail;
			}
			
			if (googlePlusEmail != null && googlePlusEmail.Length > 0 )
			{
				user.googlePlusEmail = googlePlusEmail;
			}

			if (googlePlayEmail != null && googlePlayEmail.Length > 0 )
			{
				user.googlePlayEmail = googlePlayEmail;
			}

			if (appleID != null && appleID.Length > 0 )
			{
				user.appleID = appleID;
			}
						
			if (paymentKey != null && paymentKey.Length > 0 )
			{
				user.paymentKey = paymentKey;
			}
			
			if (blockReason != null && blockReason.Length > 0 )
			{
				user.blockReason = blockReason;
			}
			
			if (blockStartDate != null && blockStartDate.Length > 0 )
			{
				user.blockStartDate = blockStartDate;
			}
			
			if (blockEndDate != null && blockEndDate.Length > 0 )
			{
				user.blockEndDate = blockEndDate;
			}
			
			// A missing or empty isLinked value, "0" or "false" gives false. Any other value marks
			// the user as linked.
			if(isLinked.Length > 0 && isLinked != "0" && isLinked.ToLower() != "false") {
				user.isLinked = true;
			} else {
				user.isLinked = false;
			}
			
			// These log lines go through PushLog and therefore across to the Java plugin. For
			// paymentKey, only whether it is set is logged.
			PushLog("[getUser] user uid : " + user.uid);
			PushLog("[getUser] user.isAgreedPush : " + user.isAgreedPush);
			PushLog("[getUser] user.isAgreedNightPush : " + user.isAgreedNightPush);
			PushLog("[getUser] paymentKey set : " + !string.IsNullOrEmpty(user.paymentKey));


            return user;
		}
		
		/// <summary>
		/// 리스너를 연동한다.
		/// </summary>
		private static void addListener() {
			// Looks for an existing listener by name before creating one, so repeated calls from
			// the wrappers keep a single GPListener. GameObject.Find sees only active objects, so
			// an inactive listener is not found and a second one is created.
			GameObject objOrig = GameObject.Find("GPListener");
			if(objOrig != null) {
                Debug.Log("[GPSDK] addListener : GPListener is alreay loaded.");
                PushLog("[GPSDK] addListener : GPListener is alreay loaded.");
				return;
			}
			
			// Unity gives the "(Clone)" suffix to objects produced by Instantiate, so a listener
			// instantiated from a prefab also counts as present.
			GameObject objOrig2 = GameObject.Find("GPListener(Clone)");
			if(objOrig2 != null) {
		        Debug.Log("[GPSDK] addListener : GPListener(Clone) is alreay loaded.");
                PushLog("[GPSDK] addListener : GPListener(Clone) is alreay loaded.");
		        return;
			}
			
			// The new object is named GPListener, which is the name the first lookup checks on
			// later calls.
			GameObject obj = new GameObject("GPListener");
		    obj.AddComponent<GPListener>();

            Debug.Log("[GPSDK] addListener : GPListener is created.");
            PushLog("[GPSDK] addListener : GPListener is created.");
		}
		
        /// <summary>
        /// 로그인
        /// </summary>
        /// <param name="type">Platform 종류</param>
        /// <returns>토큰</returns>
		public static int Login( int type ) 
		{
			// Makes sure the listener object exists before the plugin starts login. The int result
			// of the Java call is returned unchanged.
			addListener();

			return javaLogin(type);
		}

        /// <summary>
        /// 로그인 연동
        /// </summary>
        /// <param name="type">Platform 종류</param>
        /// <param name="checkLinked">연동 확인 여부</param>
        /// <returns>토큰</returns>
		public static int LoginForLink( int type, bool checkLinked ) 
		{
			addListener();

			PushLog("[GPSDK] LoginForLink : " + type + " checkLinked : " + checkLinked);
			return javaLoginForLink(type, checkLinked);
		}

        /// <summary>
        /// 로그인 팝업 보여주기
        /// </summary>
        public static void ShowLoginPopup() 
		{
			addListener();

			javaShowLoginPopup();
		}
		
        /// <summary>
        /// 로그인 복원
        /// </summary>
        public static void RestoreLogin()
		{
			addListener();

			javaRestoreLogin();
		}

        /// <summary>
        /// 로고화면 보여주기
        /// </summary>
        /// <param name="fixedRotation">가로모드 여부</param>
		public static void ShowLogoPopup( bool fixedRotation ) 
		{
            PushLog("[GPSDK] ShowLogoPopup : " + fixedRotation);

            // Unlike many wrappers, this does not call addListener first. It hands the plugin the
            // current activity fetched from UnityPlayer.
            AndroidJavaClass jc = new AndroidJavaClass(mainActivity);
            AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("currentActivity");
            javaShowLogoPopup(obj);

		}

        /// <summary>
        /// 로그아웃
        /// </summary>
        public static void Logout() 
		{
			addListener();

			javaLogout();
		}

        /// <summary>
        /// 로컬푸시 등록
        /// </summary>
        /// <param name="interval">Interval Time</param>
        /// <param name="message">푸시 메시지</param>
        public static void SendLocalPushNotification(int interval, string message) 
		{
			addListener();

			PushLog("[GPSDK] SendLocalPushNotification - interval : " + interval + " message : " + message);
			javaSendLocalPushNotification( interval, message );
		}

        public static void SendLocalPushNotificationEx(int interval, string message, string soundName)
        {
            addListener();

            PushLog("[GPSDK] SendLocalPushNotificationEx - interval : " + interval + " message : " + message + " soundName : " + soundName);
            // Calls the three-argument overload, which invokes the same Java method name with an
            // extra string. AndroidJavaClass picks the Java overload from the argument types, so
            // the plugin needs a matching three-parameter signature.
            javaSendLocalPushNotification(interval, message, soundName);
        }

        /// <summary>
        /// 아이템 구매
        /// </summary>
        /// <param name="productID">제품ID</param>
        public static void PurchaseItem(string productID) {
			addListener();
			
			// Reads GPSDKSettings.IsGooglePlayBuild at purchase time instead of the
			// isGooglePlayBuild field, so the flag sent does not depend on InitSDK having run.
			javaPurchaseItem( productID, GPSDKSettings.IsGooglePlayBuild );
		}

        /// <summary>
        /// 화면 방향 지정
        /// </summary>
        /// <param name="orientation">가로,세로 지정</param>
        public static void SetScreenOrientation( int orientation ) 
		{
			addListener();

			PushLog("[GPSDK] SetScreenOrientation - orientation : " + orientation);
		}

        /// <summary>
        /// 로그 보기 활성화
        /// </summary>
		public static void ShowLogViewer()
		{
			addListener();

			PushLog("[GPSDK] ShowLogViewer");
			javaShowLogViewer();
		}
		

        /// <summary>
        /// 계정 관리 보기 활성화
        /// </summary>
		public static void showAccountInfoPopup()
		{
			addListener();

			javaShowAccountInfo();
		}

        /// <summary>
        /// 디바이스 캐시 초기화
        /// </summary>
		public static void ClearAllCaches() {

			// Like the alert, toast and link-confirm helpers below, this calls the plugin without
			// calling addListener first.
			PushLog("[GPSDK] ClearAllCaches");
			javaClearAllCaches();
		}

        /// <summary>
        /// 얼럿창 보여주기
        /// </summary>
        /// <param name="message"></param>
		public static void ShowAlertDialog(string message) {
			javaShowAlert(message);
		}
		
        /// <summary>
        /// 토스트메시지 보여주기
        /// </summary>
        /// <param name="message"></param>
		public static void ShowToastMessage(string message) {
			javaShowToastMessage(message);
		}

        /// <summary>
        /// 연동 확인 얼럿창 보여주기 
        /// </summary>
		public static void ShowAlertLinkConfirm() {
			
			PushLog("[GPSDK] ShowAlertLinkConfirm");
			javaShowAlertLinkConfirm();
		}
		
        /// <summary>
        /// 연동상태 가져오기
        /// </summary>
		public static void GetAccountLinkStatus() {
			addListener();

			javaGetAccountLinkStatus();			
		}

        /// <summary>
        /// 계정 여부  확인 얼럿창 보여주기
        /// </summary>
        /// <param name="message"></param>
		public static void ShowAlertAccountInfo(string message) {
			PushLog("[GPSDK] ShowAlertAccountInfo : " + message);
			javaShowAlertAccountInfo(message);
		}

	    /// <summary>
	    /// 배너 보여주기
	    /// </summary>
	    /// <param name="name">배너이름</param>
	    public static void ShowBanner( string name )
	    {
		    addListener();

		    javaShowBanner( name );
	    }

        /// <summary>
        /// 배너 테스트 팝업 보여주기
        /// </summary>
	    public static void ShowBannerTestPopup()
	    {
			PushLog("[GPSDK] ShowBannerTestPopup");
			javaShowBannerTestPopup();
	    }

        /// <summary>
        /// 1:1 문의 화면 보여주기
        /// </summary>
        public static void ShowSupportView() {
			addListener();

			PushLog("[GPSDK] ShowSupportView");
			javaShowSupportView();
		}
		
        /// <summary>
        ///  회원정보 수집/이용 및 개인정보취급방침 화면 보여주기
        /// </summary>
        /// <param name="message">message</param>
		public static void ShowAgreementView(string message) {
			addListener();

			PushLog("[GPSDK] ShowAgreementView");
			javaShowAgreementView(message);
		}

        /// <summary>
        /// 푸시정보고시 동의하기
        /// </summary>
        /// <param name="isAgree">푸시정보고시 동의여부</param>
		public static void AgreePushNotification(bool isAgree)
		{
			addListener();

			PushLog("[GPSDK] AgreePushNotification : " + isAgree);
			javaAgreePushNotification(isAgree);
		}

        /// <summary>
        ///  야간 푸시정보고시 동의하기
        /// </summary>
        /// <param name="isAgree">야간 푸시정보고시  동의여부</param>
        public static void AgreeNightPushNotification(bool isAgree)
        {
            addListener();

            PushLog("[GPSDK] AgreeNightPushNotification : " + isAgree);
            javaAgreeNightPushNotification(isAgree);
        }

        /// <summary>
        /// 푸시로그 보내기
        /// </summary>
        /// <param name="log">로그</param>
		public static void PushLog(string log)
		{
			// Every call crosses into Java. addListener, getUser and the two GPListener terms
			// handlers also use it for their own logging, so frequent logging means frequent JNI
			// calls.
			javaPushLog(log);
		}

        /// <summary>
        /// 네이티브 크래쉬 발생시키기(테스트용)
        /// </summary>
		public static void ForceCrash() 
		{
			javaForceCrash();
		}

        /// <summary>
        /// 앱 권한 상태 체크
        /// </summary>
        /// <param name="buildID">접속할 서버</param>
		public static void CheckAppPermission( string buildID ) 
        {
			// buildID is forwarded unchanged, and no listener is created first.
			javaCheckAppPermission( buildID );
		}

        /// <summary>
        /// 판매할 아이템 리스트 조회하기
        /// </summary>
        /// <param name="countryCode">조회할 국가코드</param>
        public static void GetAllProucts(string countryCode)
        {
            addListener();

            // Nothing comes back from this call, so the product list has no return path here.
            javaGetAllProducts(countryCode);
        }

        /// <summary>
        /// URL 웹뷰 실행
        /// </summary>
        /// <param name="url">webview link url</param>
        /// <param name="isFull">fullscreen</param>
        public static void ShowWebView(string url, bool isFull)
        {
            addListener();

            javaShowWebview(url, isFull);
        }

        /// <summary>
        /// 단말 권한 체크
        /// </summary>
        public static void ShowPermissionAlert()
        {
            addListener();

            javaShowPermissionAlert();
        }

        /// <summary>
        /// 쿠폰 팝업 보여주기
        /// </summary>
        public static void ShowCouponPopup()
        {
            addListener();

            javaShowCouponPopup();
        }


		#region Java Function
        /// <summary>
        /// Each java* method in this region names a static method on com.gpsdk.JavaPlugin and
        /// forwards its parameters in order, so the Java side must declare a matching static
        /// signature. javaInitSDK passes the activity last, after gameKey, the mapped service mode
        /// and the store flag.
        /// </summary>
        public static void javaInitSDK(string gameKey, int serviceMode, bool isGoogleStore, AndroidJavaObject obj)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaInitSDK", gameKey, serviceMode, isGoogleStore, obj);
        }

        public static void javaInitPush(string appId, string apiKey, AndroidJavaObject obj)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaInitPush", appId, apiKey, obj);
        }

        public static string javaGetServiceMode()
        {
            // The bare null makes args a null array, so javaCallStaticRet calls the Java method
            // with no arguments and skips its log line.
            return javaCallStaticRet("com.gpsdk.JavaPlugin", "javaGetServiceMode", null);
        }

        public static void javaSetServiceMode( int mode )
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaSetServiceMode", mode);
        }

        public static int javaLogin(int type)
        {
            // Goes through javaCallStaticRetInt, so the Java method must return an int.
            return javaCallStaticRetInt("com.gpsdk.JavaPlugin", "javaLogin", type);
        }

		public static int javaLoginForLink(int type, bool checkLinked)
        {
            // Sends both type and checkLinked. LoginForLink has already logged them through
            // PushLog.
            return javaCallStaticRetInt("com.gpsdk.JavaPlugin", "javaLoginForLink", type, checkLinked);
        }

        public static void javaShowLoginPopup()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowLoginPopup", null);
        }

        public static void javaRestoreLogin()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaRestoreLogin", null);
        }

        public static void javaShowLogoPopup(AndroidJavaObject obj)
        {
            // obj is a single non-null argument, so it is wrapped into a one-element array and the
            // Java method is called with one parameter.
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowLogoPopup", obj);
        }

        public static void javaLogout()
        {
            
            javaCallStatic("com.gpsdk.JavaPlugin", "javaLogout", null);
        }

        public static void javaShowLogViewer()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowLogViewer", null);
        }

        public static void javaShowAccountInfo()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowAccountInfo", null);
        }

        public static void javaClearAllCaches()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaClearAllCaches", null);
            
        }

        public static string javaGetUser()
        {
            // Returns the raw JSON string that getUser parses.
            return javaCallStaticRet("com.gpsdk.JavaPlugin", "javaGetUser", null);
        }

        public static void javaShowAlert(string message)
        {
            // A null message still counts as one argument, not as the no-argument form, because a
            // string is not convertible to object[].
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowAlert", message);
        }

        public static void javaShowToastMessage(string message)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowToastMessage", message);
        }

        public static void javaSendLocalPushNotification(int interval, string message)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaSendLocalPushNotification", interval, message);
        }

        public static void javaSendLocalPushNotification(int interval, string message, string soundName)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaSendLocalPushNotification", interval, message, soundName);
        }

        public static void javaPurchaseItem(string productID, bool isGooglePlay)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaPurchaseItem", productID, isGooglePlay);
        }

        public static void javaShowAlertLinkConfirm()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowAlertLinkConfirm", null);
        }

        public static void javaGetAccountLinkStatus()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaGetAccountLinkStatus", null);
        }

        public static void javaShowAlertAccountInfo(string message)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowAlertAccountInfo", message);
        }

	    public static void javaShowBanner( string name )
	    {
			javaCallStatic("com.gpsdk.JavaPlugin", "javaShowBanner", name);
	    }

	    public static void javaShowBannerTestPopup()
	    {
			javaCallStatic("com.gpsdk.JavaPlugin", "javaShowBannerTestPopup", null);
		}

        public static void javaPushLog(string log)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaPushLog", log);
        }

        public static void javaShowSupportView()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowSupportView", null);
            
        }

        public static void javaShowAgreementView(string message)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowAgreementView", message);
        }

        public static void javaForceCrash()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaForceCrash", null);
        }

        public static void javaAgreePushNotification(bool isAgree)
        {
            // The bool is boxed into the argument array and sent as one parameter.
            javaCallStatic("com.gpsdk.JavaPlugin", "javaAgreePushNotification", isAgree);
        }

        public static void javaAgreeNightPushNotification(bool isAgree)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaAgreeNightPushNotification", isAgree);
        }

        public static void javaCheckAppPermission( string buildID ) 
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaCheckAppPermission", buildID);
        }

        public static void javaGetAllProducts(string countryCode)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaGetAllProducts", countryCode);
        }

        public static void javaShowWebview(string url, bool isFull)
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowWebview", url, isFull);
        }

        public static void javaShowPermissionAlert()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowPermissionAlert", null);
        }

        public static void javaShowCouponPopup()
        {
            javaCallStatic("com.gpsdk.JavaPlugin", "javaShowCouponPopup", null);
        }
        #endregion
	}
}
