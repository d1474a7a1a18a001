/*
 * Builds an on-screen Unity test menu for the GPSDK platform SDK. Start initialises GPSDK, points
 * each GPListener callback at a handler that logs the event and shows a dialog or toast, and then
 * initialises SingularSDK. OnGUI redraws the menu on every GUI pass. On its first pass it reads
 * the SDK's service mode and chooses which of the three mode buttons looks selected. The Alpha,
 * Beta and Real buttons, plus the other buttons, forward clicks to GPSDK. The three mode styles
 * and the isFirst flag carry the current selection from one OnGUI pass to the next.
 */
using System;
using UnityEngine;

namespace Lorrotix.Platform
{

    /// <summary>
    /// Sample scene.
    /// </summary>
    public class SampleScene : MonoBehaviour
    {
        private GUIStyle labelStyle;
        /// <summary>
        /// These inspector-visible styles are overwritten on the first OnGUI pass. Whichever one
        /// holds the box-style copy marks the service mode currently selected.
        /// </summary>
        public GUIStyle guiAlpha;
        public GUIStyle guiBeta;
        public GUIStyle guiReal;
        private string stringVersion;
        /// <summary>
        /// This flag makes the service-mode read and style setup in OnGUI run only on its first
        /// pass.
        /// </summary>
        private bool isFirst = true;

        #region exposing variables to inspector
        /// <summary>
        /// This texture is drawn as the icon of the account-info button in the bottom-right corner.
        /// </summary>
        public Texture textureSettings;
        #endregion

        private void Start()
        {
            GPSDK.InitSDK();

            // Plain assignment replaces any earlier delegate, so each of these events reaches only
            // this component's handler.
            GPListener.onFinishedLogin = finishedLogin;
            GPListener.onFailedLogin = failedLogin;
            GPListener.onFinishedLogout = finishedLogout;
            GPListener.onFailedLogout = failedLogout;
            GPListener.onReceivePushUrl = receivePushUrl;
            GPListener.onFinishedBilling = finishedBilling;

            GPListener.onFinishedLoginForLink = finishedLoginForLink;
            GPListener.onFinishedGetAccountLinkStatus = finishedGetAccountLinkStatus;

            GPListener.onReceivedBannerLink = receivedBannerLink;

            // This handler is added with +=, while the others are assigned. InitSDK above has
            // cleared every delegate, so running Start again still leaves one agreedTerms call.
            GPListener.onAgreedTerms += agreedTerms;


            SingularSDK.InitializeSingularSDK();

            print("SampleScene [Start]");
        }

        private void finishedLogin()
        {
            print("finishedLogin");
            // The user is fetched right after login succeeds, and its provider, uid and
            // platformUID are joined into a single dialog message.
            GPUser user = GPSDK.getUser();
            GPSDK.ShowAlertDialog(string.Format("로그인 성공 - "
                    + "type : " + user.provider + " "
                    + "IDP ID : " + user.uid + " "
                    + "UserKey : " + user.platformUID));
        }

        private void finishedLoginForLink()
        {
            print("finishedLoginForLink");
            // A login started for account linking ends by asking the user to confirm the link.
            GPSDK.ShowAlertLinkConfirm();
        }

        private void failedLogin(string code)
        {
            print("failedLogin : " + code);

            // The code must be a decimal integer string, or int.Parse throws. For example, "007"
            // parses to 7, so the dialog shows 7.
            int icode = int.Parse(code);
            GPSDK.ShowAlertDialog(string.Format("로그인 실패 - code : " + icode));
        }

        private void finishedLogout()
        {
            print("finishedLogout");
            GPSDK.ShowAlertDialog("로그아웃 성공");
        }

        private void failedLogout()
        {
            print("failedLogout");
            GPSDK.ShowAlertDialog("로그아웃 실패");
        }

        private void receivePushUrl(string url)
        {
            // The URL goes both to a toast on screen and to the Unity log.
            GPSDK.ShowToastMessage("didReceivePushUrl : " + url);
            print("receivePushUrl : " + url);
        }

        private void finishedBilling(string state)
        {
            print("finishedBilling");
            GPSDK.ShowAlertDialog(string.Format("didFinishedBilling : " + state));
        }

        private void finishedGetAccountLinkStatus()
        {
            print("finishedGetAccountLinkStatus");
            GPSDK.getUser();
        }

        private void receivedBannerLink(string url)
        {
            print("receivedBannerLink - linkURL : " + url);
            GPSDK.ShowAlertDialog(string.Format("receivedBannerLink - linkURL : " + url));
        }

        /// <summary>
        /// This handler only writes to the log.
        /// </summary>
        private void agreedTerms() { print("agreedTerms"); }

        /// <summary>
        /// Awake called when created instance. Called before Start.
        /// </summary>
        private void Awake()
        {
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        private void Update()
        {
        }

        /// <summary>
        /// Raises the allow event.
        /// </summary>
        private void OnAllow()
        {
            // This entry and the two handlers below record each outcome of the storage permission
            // request in the SDK log. They differ only in their message.
            GPSDK.PushLog("WRITE_EXTERNAL_STORAGE is permitted NOW!!");
        }

        /// <summary>
        /// Raises the deny event.
        /// </summary>
        private void OnDeny()
        {
            GPSDK.PushLog("WRITE_EXTERNAL_STORAGE is NOT permitted...");
        }

        /// <summary>
        /// Raises the deny and never ask again event.
        /// </summary>
        private void OnDenyAndNeverAskAgain()
        {
            GPSDK.PushLog("WRITE_EXTERNAL_STORAGE is NOT permitted and checked never ask again option");
        }

        /// <summary>
        /// Draws the test menu.
        /// </summary>
        private void OnGUI()
        {
            // New copies are made on every pass. Because the skin's fontSize is set after copying,
            // the first pass's copies keep the skin's old size, while later passes' copies already
            // have 50.
            GUIStyle buttonGUIStyle = new GUIStyle(GUI.skin.button);
            GUIStyle boxGUIStyle = new GUIStyle(GUI.skin.box);
            GUIStyle labelGUIStyle = new GUIStyle(GUI.skin.label);

            GUI.skin.button.fontSize = 50;
            GUI.skin.box.fontSize = 50;
            buttonGUIStyle.alignment = TextAnchor.MiddleCenter;
            // The black background applies to the three mode buttons drawn next.
            GUI.backgroundColor = Color.black;
            if (isFirst)
            {
                isFirst = false;
                // The mode string is compared in lower case. "Beta" maps to 0, "real" maps to 1,
                // and any other value maps to -1. The SDK is then set to that number, so the
                // highlighted button and the SDK agree.
                string mode = GPSDK.getServiceMode();

                if (mode.ToLower() == "beta")
                {
                    guiAlpha = buttonGUIStyle;
                    guiBeta = boxGUIStyle;
                    guiReal = buttonGUIStyle;
                    GPSDK.setServiceMode(0);
                }
                else if (mode.ToLower() == "real")
                {
                    guiAlpha = buttonGUIStyle;
                    guiBeta = buttonGUIStyle;
                    guiReal = boxGUIStyle;
                    GPSDK.setServiceMode(1);
                }
                else
                {
                    guiAlpha = boxGUIStyle;
                    guiBeta = buttonGUIStyle;
                    guiReal = buttonGUIStyle;
                    GPSDK.setServiceMode(-1);
                }
                // Two of these fields refer to the same buttonGUIStyle object, so this only fixes
                // the font size of the two distinct copies.
                guiAlpha.fontSize = 50;
                guiBeta.fontSize = 50;
                guiReal.fontSize = 50;
            }

            GUI.contentColor = Color.black;

            labelGUIStyle.alignment = TextAnchor.UpperCenter;
            labelGUIStyle.normal.textColor = Color.red;
            labelGUIStyle.fontSize = 35;

            GUI.contentColor = Color.red;
            // This is a red label centred across the width. On a 1920-pixel-tall screen it starts
            // at y 595.2 and is 137 pixels high, because 1920/14 is integer division.
            GUI.Label(new Rect(0, Screen.height * 0.31f, Screen.width, Screen.height / 14), stringVersion, labelGUIStyle);

            GUI.contentColor = Color.black;

            // A clicked mode button takes the box style and the other two take the plain button
            // copy. It sends the same number as the first-pass mapping: Alpha -1, Beta 0, Real 1.
            if (GUI.Button(new Rect(10, 10, 160, 120), "Alpha", guiAlpha))
            {
                print("Alpha");
                guiAlpha = boxGUIStyle;
                guiBeta = buttonGUIStyle;
                guiReal = buttonGUIStyle;
                GPSDK.setServiceMode(-1);
            }

            if (GUI.Button(new Rect(160, 10, 160, 120), "Beta", guiBeta))
            {
                print("Beta");
                guiAlpha = buttonGUIStyle;
                guiBeta = boxGUIStyle;
                guiReal = buttonGUIStyle;
                GPSDK.setServiceMode(0);
            }

            if (GUI.Button(new Rect(310, 10, 160, 120), "Real", guiReal))
            {
                print("Real");
                guiAlpha = buttonGUIStyle;
                guiBeta = buttonGUIStyle;
                guiReal = boxGUIStyle;
                GPSDK.setServiceMode(1);
            }

            // The clear background makes the remaining buttons show only their text or texture.
            GUI.backgroundColor = Color.clear;

            // The action rows span the full width, and their tops step down by 7% of the screen
            // height from 35% to 84%. Login uses the skin's default button style, with font size
            // 50 from above, instead of the local copy.
            if (GUI.Button(new Rect(0, Screen.height * 0.35f, Screen.width, Screen.height / 13), "Login"))
            {
                print("Login");

                GPSDK.ShowLoginPopup();
            }

            if (GUI.Button(new Rect(0, Screen.height * 0.42f, Screen.width, Screen.height / 13), "Logout", buttonGUIStyle))
            {
                print("Logout");
                GPSDK.Logout();
            }

            if (GUI.Button(new Rect(0, Screen.height * 0.49f, Screen.width, Screen.height / 13), "Local Push", buttonGUIStyle))
            {
                print("Local Push");
                GPSDK.SendLocalPushNotification(10, "Local Push");
            }

            if (GUI.Button(new Rect(0, Screen.height * 0.56f, Screen.width, Screen.height / 13), "IAP Purchase", buttonGUIStyle))
            {
                print("IAP Purchase");
                GPSDK.PurchaseItem("com.garlania.iap.test");
            }

            if (GUI.Button(new Rect(0, Screen.height * 0.63f, Screen.width, Screen.height / 13), "IAP List", buttonGUIStyle))
            {
                print("IAP List");
                GPSDK.GetAllProucts("kr");
            }

            if (GUI.Button(new Rect(0, Screen.height * 0.70f, Screen.width, Screen.height / 13), "Promotion", buttonGUIStyle))
            {
                print("Promotion");
                GPSDK.ShowBannerTestPopup();
            }

            if (GUI.Button(new Rect(0, Screen.height * 0.77f, Screen.width, Screen.height / 13), "Support", buttonGUIStyle))
            {
                print("Support");
                GPSDK.ShowSupportView();
            }

            if (GUI.Button(new Rect(0, Screen.height * 0.84f, Screen.width, Screen.height / 13), "Agreement", buttonGUIStyle))
            {
                print("Agreement");
                GPSDK.ShowAgreementView("");
            }

            // This left-aligned box style is rebuilt on every pass and is used only for the two
            // bottom-left buttons.
            GUIStyle boxToLeft = new GUIStyle(GUI.skin.box);
            boxToLeft.alignment = TextAnchor.MiddleLeft;

            // These buttons are placed from the bottom edge. Their tops are 170 and 80 pixels
            // above it and each is 70 high, which leaves a 20-pixel gap, and the lower one ends 10
            // pixels above the edge.
            if (GUI.Button(new Rect(20, Screen.height - 170, 300, 70), "Clear Cache", boxToLeft))
            {
                print("Clear Cache");
                GPSDK.ClearAllCaches();
            }

            if (GUI.Button(new Rect(20, Screen.height - 80, 300, 70), "LogViewer", boxToLeft))
            {
                print("LogViewer");
                GPSDK.ShowLogViewer();
            }

            // This is a 128-pixel square, inset 10 pixels from the bottom-right corner, showing
            // textureSettings with the default button style.
            if (GUI.Button(new Rect(Screen.width - 128 - 10, Screen.height - 128 - 10, 128, 128), textureSettings))
            {
                print("showAccountInfoPopup");

                GPSDK.showAccountInfoPopup();
            }
        }
    }
}
