/*
 * Shows a button that logs a fixed achievement event with a description parameter and no summed
 * value, then sets the status and logs where the analytics can be viewed.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Log FB App Event"))
            {
                // Track app event
                Status = "Logged FB.AppEvent";
                var logEvent = "fb_mobile_achievement_unlocked";
                // Null means the event carries no value to sum.
                float? logValue = null;
                var parameters = new Dictionary<string, object>()
                {
                    { "fb_description", "Clicked 'Log AppEvent' button" },
                };

                FB.LogAppEvent(logEvent, logValueToSum: logValue, parameters: parameters);
                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
