/*
 * Shared delegates, enums and structs for ad readiness and closing, app lifecycle, anti-addiction
 * lookups, sharing and ranking data. The two internal structs use fixed-size inline string fields
 * so they can be marshalled to and from unmanaged code. ShareResponse carries a share outcome to
 * game code.
 */
namespace welvabex
{
    public delegate void AdReadyChangedCallback(bool isReady);

    /// <summary>
    /// Internal share callback taking a raw int result and a reason, while ShareResponseCallback
    /// below delivers a ShareResult enum instead.
    /// </summary>
    internal delegate void CShareResponseCallback (int result, string reason);

    public delegate void OnAdCloseCallback(bool isReward);

    public delegate void OnAwakenListener();

    public delegate void OnBecameBackgroundListener();

    public delegate void OnBecameForegroundListener();

    public delegate void OnGetAntiAddictionInfoCallback(int resultCode, string realName, int age);

    public delegate void OnJumpReturnCallback();

    public delegate void OnPauseMusicFunc();

    public delegate void OnResumeMusicFunc();

    public delegate void OnSplashScreenFinishListener();

    public delegate void OpenAdResultCallback (bool isSuccess);

    public delegate void OpenExitGameCallback(bool isConfirmExit);

    internal struct RankItem_c
    {
        public int rankId;
        /// <summary>
        /// ByValTStr embeds the string inline as a fixed buffer of SizeConst characters, so longer
        /// values are truncated when marshalled.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string userId;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string userName;
        public int sex;
        /// <summary>
        /// URLs get a 256-character buffer, larger than the 64 used for ids, names and scores.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string headImgUrl;
        /// <summary>
        /// The score is marshalled as a fixed-length string, not a number.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string score;
    }

    /// <summary>
    /// Values start at 1, so a default SharePlatform (0) matches no named platform.
    /// </summary>
    public enum SharePlatform {
        WeChat = 1,
        WeChat_Circle = 2,
        WeChat_Favorite = 3,
        QQ = 4,
        QZONE = 5,
    };

    public struct ShareResponse
    {
        public ShareResult shareResult;
        public string reason;
    }

    public delegate void ShareResponseCallback(ShareResponse shareResponse);

    /// <summary>
    /// With no explicit values, Success is 0, so a default ShareResponse reads as Success.
    /// </summary>
    public enum ShareResult {
        Success,
        Fail,
        Cancel
    };

    /// <summary>
    /// Same fixed-size layout as RankItem_c, but with no rank id and with separate weekly and
    /// all-time score strings.
    /// </summary>
    internal struct UserInfo_c
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string userId;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string userName;
        public int sex;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string headImgUrl;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string score_week;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string score_all;
    }
}
