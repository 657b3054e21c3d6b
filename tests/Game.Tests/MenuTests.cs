/*
 * Exercises the menus inside room scenes: the hint button, hidden coins, sharing, hotspot markers,
 * interstitial ads and localized labels. Each test loads a room through the base class, sometimes
 * adding objects first. It then calls component pointer handlers directly, or clicks and touches
 * through the engine, and moves simulated time forward with Engine.Wait. Expected texts are read
 * from the English localization file beside the test binaries, so the tests follow edits to that
 * file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using GoogleMobileAds.Api;
using Newtonsoft.Json.Linq;
using SmartLocalization;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Hint, hidden coins, share, show hotspots, ads, localized texts.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// The one pointer event passed to every handler call; the tests never set any of its fields.
    /// </summary>
    static readonly PointerEventData pointer = new PointerEventData(EventSystem.current);

    /// <summary>
    /// Reads the English file again on each call. A missing key gives null from the indexer and
    /// throws here, so a misspelled key fails instead of comparing against null.
    /// </summary>
    static string En(string key) =>
        (string)JObject.Parse(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources", "Localization", "Language.en.json")))[key]
        ?? throw new KeyNotFoundException(key);

    /// <summary>
    /// Returns the first T on the named menu object or its children.
    /// </summary>
    static T InMenu<T>(string menu) => GameManager.GetMenu(menu).GetComponentInChildren<T>();

    [Fact]
    public void HintShowsStageTextPausesAndLocksTheButtonFor90Seconds()
    {
        Room("BoatScene");
        TurnOnHintUI button = InMenu<TurnOnHintUI>("HelpButton");
        Text hint = InMenu<Text>("HintUI");

        // The first press shows the boat stage hint, stores it in "HintText", pauses the game,
        // locks the button and clears HintSystem.hint.
        button.OnPointerClick(pointer);
        Assert.True(Shown("HintUI"));
        Assert.Equal(En("Hint.Boat.LockCode"), hint.text);
        Assert.Equal(hint.text, GameManager.VarManager.GetString("HintText"));
        Assert.Equal(States.Paused, GameManager.state);
        Assert.False(button.GetComponent<Button>().interactable);
        Assert.False(HintSystem.hint);

        InMenu<CloseHintUI>("HintUI").OnPointerClick(pointer);
        Assert.False(Shown("HintUI"));
        Assert.Equal(States.Normal, GameManager.state);

        // Holding the mended oar changes the hint, but only once the button is free again.
        GameManager.inventory.AddItem("CombinedOar");
        // At 89 s after the first press the button is still locked, so the press neither opens the
        // menu nor changes the text.
        Engine.Wait(89);
        button.OnPointerClick(pointer);
        Assert.False(Shown("HintUI"));
        Assert.Equal(En("Hint.Boat.LockCode"), hint.text);
        // This brings the total to 90.1 s, past the lockout, so the next press shows the hint for
        // the oar now held.
        Engine.Wait(1.1f);
        Assert.True(button.GetComponent<Button>().interactable);
        button.OnPointerClick(pointer);
        Assert.Equal(En("Hint.Boat.Ready"), hint.text);

        // Next stage: a room entered with the main door open; the button is still locked there
        // and the last hint is restored from "HintText".
        GameManager.VarManager.SetBool("MainDoorOpened", true);
        // With "MainDoorOpened" set, the room's stage becomes House_UpperRoomLocked;
        // HintSystem.hint is still false, so the lock carries over.
        Room("MainHall");
        button = InMenu<TurnOnHintUI>("HelpButton");
        hint = InMenu<Text>("HintUI");
        Assert.Equal(GameState.House_UpperRoomLocked, GameManager.VarManager.state);
        Assert.Equal(En("Hint.Boat.Ready"), hint.text);
        Assert.False(button.GetComponent<Button>().interactable);
        Engine.Wait(90);
        Assert.True(button.GetComponent<Button>().interactable);
        button.OnPointerClick(pointer);
        Assert.Equal(En("Hint.HouseURLocked.NeedTrunkOpen"), hint.text);
        NoExceptions();
    }

    [Fact]
    public void HintAfterTheSeedsTellsToStepOutOfTheHallwayOnlyInTheHallway()
    {
        Room("Kitchen");
        // The flags are set after the first load, and the reload makes the stage be worked out
        // again from them.
        foreach (string flag in new[] { "TransitionScene2Done", "Jewel2Picked", "Jewel3Picked", "SeedsUsed" })
            GameManager.VarManager.SetBool(flag, true);
        Room("Kitchen");
        InMenu<TurnOnHintUI>("HelpButton").OnPointerClick(pointer);
        Assert.Equal(GameState.Devilwood, GameManager.VarManager.state);
        Assert.Equal(En("Hint.Devilwood.CheckBirdFeeder"), InMenu<Text>("HintUI").text);

        // The hint press above locked the button; setting this again lets the hallway's button
        // answer at once.
        HintSystem.hint = true;
        Room("HallWay");
        InMenu<TurnOnHintUI>("HelpButton").OnPointerClick(pointer);
        Assert.Equal(En("Hint.Devilwood.GoOutIn"), InMenu<Text>("HintUI").text);
    }

    /// <summary>
    /// The collider takes the click or touch; a picked coin disables it and the sprite renderer.
    /// The index selects its entry in coinsManager.coins.
    /// </summary>
    static Achivements_coin Coin(int index, Vector3 at)
    {
        Achivements_coin coin = GameScenes.Add<Achivements_coin>("Coin", typeof(BoxCollider2D), typeof(SpriteRenderer));
        coin.index = index;
        coin.clip = new AudioClip { name = "Coin" };
        coin.transform.position = at;
        return coin;
    }

    [Fact]
    public void HiddenCoinsCountShowThePopupAndStayPicked()
    {
        Achivements_coin first = null, second = null, third = null;
        Room("Kitchen", () => { first = Coin(5, new Vector3(2, 1, 0)); second = Coin(6, new Vector3(-2, -1, 0)); });
        Text popup = InMenu<Text>("Achivements");

        Engine.ClickWorld(first.transform.position);
        Assert.Equal(1, GameManager.VarManager.GetInt("CollectedCoins"));
        Assert.True(Shown("Achivements"));
        // The first coin's popup is the count followed by "Achivment1"; later coins use
        // "AchivmentPlus".
        Assert.Equal("1" + En("Achivment1"), popup.text);
        Assert.Equal("Collected Coins : 1", InMenu<HUD>("HUD").GetComponent<Text>().text);
        Assert.True(GameManager.i.coinsManager.coins[5].picked);
        Assert.False(first.GetComponent<BoxCollider2D>().enabled);
        Assert.False(first.GetComponent<SpriteRenderer>().enabled);
        // The popup still shows at 5.8 s and is gone by 6.1 s.
        Engine.Wait(5.8f);
        Assert.True(Shown("Achivements"));
        Engine.Wait(0.3f);
        Assert.False(Shown("Achivements"));

        // The second coin is tapped.
        Engine.touches.Add(new Touch { phase = TouchPhase.Ended, position = Camera.main.WorldToScreenPoint(second.transform.position) });
        // Touches are cleared after one frame so the same tap does not count again.
        Engine.Step();
        Engine.touches.Clear();
        Assert.Equal(2, GameManager.VarManager.GetInt("CollectedCoins"));
        Assert.Equal("2" + En("AchivmentPlus"), popup.text);
        Assert.Equal("Collected Coins : 2", InMenu<HUD>("HUD").GetComponent<Text>().text);

        // Back in the room, the picked coin is gone and an unpicked one stays.
        Room("Kitchen", () => { first = Coin(5, new Vector3(2, 1, 0)); third = Coin(7, Vector3.zero); });
        // Unity's == treats a destroyed object as null. Coin 5 was recorded as picked and removes
        // itself; coin 7 was never picked and stays.
        Assert.True(first == null);
        Assert.False(third == null);
        Assert.Equal("Collected Coins : 2", InMenu<HUD>("HUD").GetComponent<Text>().text);
        NoExceptions();
    }

    [Fact]
    public void ShareButtonAndHudShareTheCoinCount()
    {
        Room("Kitchen");
        // Both the share button and the HUD post a description built from "CollectedCoins".
        GameManager.VarManager.SetInt("CollectedCoins", 3);
        FB.shared.Clear();
        InMenu<ShareButton>("HUD").OnPointerUp(pointer);
        InMenu<HUD>("HUD").OnPointerUp(pointer);
        Assert.Equal(new[] { "3 hidden coins collected.", "3 hidden coins collected." }, FB.shared.Select(s => s.description));
    }

    static List<Vector3> TakeMarkers()
    {
        var found = new List<Vector3>();
        // Each found marker is renamed "Seen" so that the next Find moves on; the loop stops when
        // no clone is left.
        for (GameObject m; (m = GameObject.Find("Marker(Clone)")) != null; m.name = "Seen") found.Add(m.transform.position);
        return found;
    }

    [Fact]
    public void ShowHotspotsMarksEachHotspotOncePer2Point5Seconds()
    {
        var spots = new[] { new Vector3(1, 2, 0), new Vector3(-3, 0, 0) };
        Room("MainHall", () => { foreach (Vector3 p in spots) { Hotspot h = GameScenes.Add<Hotspot>("Spot"); h.tag = "Hotspot"; h.transform.position = p; } });
        Hotspotdetector detector = InMenu<Hotspotdetector>("HelpButton");

        // The first press places one marker on each hotspot, in the order they were added.
        detector.OnPointerClick(pointer);
        Assert.Equal(spots, TakeMarkers());
        Engine.Wait(2.4f);
        detector.OnPointerClick(pointer);
        // A press 2.4 s later places nothing; after 2.6 s in all, the markers come back.
        Assert.Empty(TakeMarkers());
        Engine.Wait(0.2f);
        detector.OnPointerClick(pointer);
        Assert.Equal(spots, TakeMarkers());
    }

    [Fact]
    public void AdsShowEveryIntervalAndEvery180SecondsOnceAcrossRooms()
    {
        InterstitialAd.shown.Clear();
        void Ads()
        {
            GameObject ad = new GameObject("AdObject") { tag = "AdObject" };
            // The private interval is set to 100 s through reflection, since it is not public.
            typeof(AdmobUnit).GetField("time", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ad.AddComponent<AdmobUnit>(), 100f);
            GameScenes.Add<AdTimer>("AdTimer");
        }
        Room("Kitchen", Ads);
        int[] expected = { 0, 1, 1, 2, 3 };   // at 99, 101 (time), 179, 181 (AdTimer), 201 s
        float[] waits = { 99, 2, 78, 2, 20 };
        for (int k = 0; k < waits.Length; k++)
        {
            // Time advances in 0.25 s frames, so each show lands within a quarter second of its
            // due time.
            Engine.Wait(waits[k], 0.25f);
            Assert.Equal(expected[k], InterstitialAd.shown.Count);
        }
        // The room's own copies are dropped: one ad at 301 s, not two.
        Room("MainHall", Ads);
        Engine.Wait(100, 0.25f);
        Assert.Equal(4, InterstitialAd.shown.Count);
        NoExceptions();
    }

    [Fact]
    public void LocalizedTextFillsAndFollowsALanguageChange()
    {
        LocalizedText label = null;
        Room("Kitchen", () => { label = GameScenes.Add<LocalizedText>("Label"); label.localizedKey = "Loc.DoorLocked"; });
        Text text = label.GetComponent<Text>();
        Assert.Equal(En("Loc.DoorLocked"), text.text);
        // The text is cleared so the next check proves the language change filled it again.
        text.text = "";
        LanguageManager.Instance.ChangeLanguage("en");
        Assert.Equal(En("Loc.DoorLocked"), text.text);
    }
}
