/*
 * Drives four Facebook example menus through the engine's simulated GUI and checks each button's
 * status text and the line it adds to the log view. Recorded events, payments and log lines are
 * static, so they are cleared first. Without a login, app link or payment, the menus report the
 * fake error responses. A button that is not drawn cannot be pressed.
 */
using Facebook.Unity;
using Facebook.Unity.Example;
using UnityEngine;
using Xunit;

public class FacebookMenuTests : GameTest
{
    /// <summary>
    /// Sets the label the engine reports as pressed and runs one frame, so the button drawn with
    /// that label fires during that frame's GUI pass.
    /// </summary>
    static void Press(string label) { Engine.guiPress = label; Engine.Step(); }

    [Fact]
    public void MenuButtonsCallFacebookAndShowItsAnswers()
    {
        FB.loggedEvents.Clear();
        FB.Canvas.payments.Clear();
        LogView.Lines.Clear();
        var menus = new GameObject("Menus");
        var token = menus.AddComponent<AccessTokenMenu>();
        var events = menus.AddComponent<AppEvents>();
        var links = menus.AddComponent<AppLinks>();
        var pay = menus.AddComponent<Pay>();
        // One frame lets every added menu run its Start before any button is pressed.
        Engine.Step();

        Press("Refresh Access Token");
        Assert.Equal("Error Response: No Facebook here: not logged in.", token.Status);
        Assert.Equal(token.Status, LogView.Lines[^1]);

        Press("Log FB App Event");
        Assert.Equal("Logged FB.AppEvent", events.Status);
        var logged = Assert.Single(FB.loggedEvents);
        Assert.Equal("fb_mobile_achievement_unlocked", logged.logEvent);
        Assert.Null(logged.logValueToSum);
        Assert.Equal("Clicked 'Log AppEvent' button", logged.parameters["fb_description"]);
        Assert.Equal("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId, LogView.Lines[^1]);

        Press("Get App Link");
        Assert.Equal("Error Response: No Facebook here: no app link.", links.Status);
        // No phone here: the deferred-link button is not drawn, so pressing it does nothing.
        Press("Fetch Deferred App Link");
        Assert.Equal("Error Response: No Facebook here: no app link.", links.Status);
        // The second app-link press drew no button and so added no line.
        Assert.Equal(3, LogView.Lines.Count);

        // The product id is typed and a frame runs, so the text field holds it before Call Pay
        // reads it.
        Engine.guiText = "coins_pack";
        Engine.Step();
        Press("Call Pay");
        // The recorded payment pairs the typed product with a quantity of 1.
        Assert.Equal(("coins_pack", 1), Assert.Single(FB.Canvas.payments));
        Assert.Equal("Error Response: No Facebook here: the payment was not made.", pay.Status);
        Assert.Equal(pay.Status, LogView.Lines[^1]);
        NoExceptions();
    }
}
