// Stand-in for the Facebook SDK for Unity (Facebook.Unity): not the real SDK. There is no Facebook
// here: what is shared, logged or offered for payment is recorded (FB.shared, FB.loggedEvents,
// FB.Canvas.payments), and every call with a callback is answered at once with a result that says
// so (no login, no app link, not paid).
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public static class FB
    {
        public static readonly List<(Uri url, string title, string description)> shared
            = new List<(Uri url, string title, string description)>();

        public static readonly List<(string logEvent, float? logValueToSum, Dictionary<string, object> parameters)> loggedEvents
            = new List<(string logEvent, float? logValueToSum, Dictionary<string, object> parameters)>();

        public static bool IsInitialized { get; private set; }

        public static string AppId => "0";

        public static void Init() => IsInitialized = true;

        public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "",
                                     Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            shared.Add((contentURL, contentTitle, contentDescription));
            callback?.Invoke(new Result("No Facebook here: the link was not posted."));
        }

        public static void LogAppEvent(string logEvent, float? logValueToSum = null, Dictionary<string, object> parameters = null)
            => loggedEvents.Add((logEvent, logValueToSum, parameters));

        public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
            => callback?.Invoke(new Result("No Facebook here: no app link."));

        public static class Mobile
        {
            public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback = null)
                => callback?.Invoke(new Result("No Facebook here: not logged in."));

            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback = null)
                => callback?.Invoke(new Result("No Facebook here: no deferred app link."));
        }

        public static class Canvas
        {
            public static readonly List<(string product, int quantity)> payments = new List<(string product, int quantity)>();

            public static void Pay(string product, string action = "purchaseitem", int quantity = 1, int? quantityMin = null,
                                   int? quantityMax = null, string requestId = null, string pricepointId = null,
                                   string testCurrency = null, FacebookDelegate<IPayResult> callback = null)
            {
                payments.Add((product, quantity));
                callback?.Invoke(new Result("No Facebook here: the payment was not made."));
            }
        }
    }

    // Public here (internal in the real SDK) so that the game can read it. No phone here.
    public static class Constants
    {
        public static bool IsMobile => false;
    }
}
