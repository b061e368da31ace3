/*
 * Acts as a static meeting point between game code and platform SDKs: SDK-specific code registers
 * login and logout actions per ESdk value, while ad and purchase callbacks are plain delegate
 * fields that other code assigns and invokes. No method here calls any of them; the class only
 * stores them. Each ESdk key can hold one action per table.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public static class SDKBridge
{
    public record SDKLoginData
    {
        public string name;
        public string avatar;
        public string unionid;
        public string openid;
    }

    public enum ESdk
    {
        Test,
        Taptap,
        Qunhei,
    }

    public const string _androidGameId = "ANDROID_GAME_ID";
    public const string _iOSGameId = "IOS_GAME_ID";

    public const string _rewardAd_Android = "Rewarded_Android";
    public const string _rewardAd_iOS = "Rewarded_iOS";

    public static bool adLoaded_Unity;

    public static Action<string> UnityAdLoaded;
    public static Action<string> UnityAdShowFailure;
    public static Action<string> UnityAdShowStart;
    public static Action<string> UnityAdShowClick;
    public static Action<string, string> UnityAdShowComplete;

    public static Action loadRewardVideoADHandler_Unity;
    public static Action showRewardVideoADHandler_Unity;

    public static Dictionary<ESdk, Func<Task<SDKLoginData>>> sdkAsyncLogins = new();
    public static Dictionary<ESdk, Action> sdkLogins = new();
    public static Dictionary<ESdk, Action> sdkLogouts = new();
    public static Action<SDKLoginData> loginSuccessHandler;
    public static Action<string> loginFailedHandler;
    public static Action<string> logoutSuccessHandler;
    public static Action<string> purchaseProvideContent;
    public static Action<string> purchaseUpdateTransactions;
    public static Action<string> purchaseFailedTransactions;
    public static Action showRewardVideoADHandler_koudai;

    public static bool _testMode;

    public static string SDKTips = "";
    public static bool SDKInitSuccess = false;

    /// <summary>
    /// Dictionary.Add throws ArgumentException if this ESdk already has an async login, so each SDK
    /// registers once.
    /// </summary>
    public static void AddSDKLoginAction(ESdk eSdk, Func<Task<SDKLoginData>> action)
    {
        sdkAsyncLogins.Add(eSdk, action);
    }

    /// <summary>
    /// Plain logins go to a separate table, so one ESdk may have both an async and a plain login
    /// action.
    /// </summary>
    public static void AddSDKLoginAction(ESdk eSdk, Action action)
    {
        sdkLogins.Add(eSdk, action);
    }

    public static void AddSDKLogoutAction(ESdk eSdk, Action action)
    {
        sdkLogouts.Add(eSdk, action);
    }
}
