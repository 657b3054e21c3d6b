/*
 * Shows a button that refreshes the current mobile access token; HandleResult receives the
 * outcome.
 */
namespace Facebook.Unity.Example
{
   internal class AccessTokenMenu : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Refresh Access Token"))
            {
                FB.Mobile.RefreshCurrentAccessToken(HandleResult);
            }
        }
    }
}
