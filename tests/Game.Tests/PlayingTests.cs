/*
 * Plays the game through rooms built in code: each test fills a room with objects through Room or
 * Holds callbacks, drives it with simulated clicks, button holds and waits on Engine, and then
 * checks the scene, the speech, the inventory, the slots and the variables. Spot makes a clickable
 * hotspot. Strip, SlotOf, Hold, Release and Drop work the inventory strip the way a player would:
 * press a slot, wait past the hold time, then release over a world point, running any drop handler
 * first. Most tests finish by checking that no exception was raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Hotspots, picking up, using and combining items, and dialogues, driven through
/// the rooms' objects as the scenes would hold them.
/// </summary>
public class PlayingTests : GameTest
{
    /// <summary>A hotspot running act when clicked, at (x, 0).</summary>
    static T Spot<T>(float x) where T : Interaction
    {
        // The object carries both act and a Hotspot. The Hotspot tag and the hotspot's interaction
        // field tie a click at (x, 0) to act.
        T act = GameScenes.Add<T>(typeof(T).Name, typeof(Hotspot));
        act.tag = "Hotspot";
        act.transform.position = new Vector3(x, 0, 0);
        act.GetComponent<Hotspot>().interaction = act;
        return act;
    }

    /// <summary>
    /// This is the Image of the selected-slot child under the InvButton menu. Tests read its
    /// enabled flag and its sprite to see which item is selected.
    /// </summary>
    static Image SelectedSlot => GameManager.GetMenu("InvButton").GetComponentInChildren<SelectedSlotScript>().GetComponent<Image>();

    /// <summary>The strip's slots that show an item.</summary>
    static List<testSlot> Strip()
    {
        // Visits the content's children in order and keeps only slots whose Image is enabled. The
        // result follows display order without the empty slots, which is what tests compare with
        // inventory order.
        Transform content = SizeChange.Instance.transform;
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<testSlot>())
            .Where(s => s.GetComponent<Image>().enabled).ToList();
    }

    /// <summary>
    /// Single throws if no shown slot, or more than one, holds the item. A test fails here when the
    /// strip loses or duplicates it.
    /// </summary>
    static testSlot SlotOf(string item) => Strip().Single(s => s.slotItem.name == item);

    /// <summary>Presses the slot of item and holds the button for 0.3 s.</summary>
    static testSlot Hold(string item)
    {
        testSlot slot = SlotOf(item);
        // The button has to be down before OnPointerDown and stay down through the wait. 0.3 s is
        // past the hold threshold, which the held-item test places between 0.2 s and 0.3 s.
        Engine.mouseButton = true;
        slot.OnPointerDown(new PointerEventData(EventSystem.current));
        Engine.Wait(0.3f);
        return slot;
    }

    /// <summary>Releases the button at world point at; the UI handlers run as the event system's.</summary>
    static void Release(testSlot held, Vector3 at, Action handlers = null)
    {
        // The position is set before the button goes up, so the release lands on the world point
        // mapped to the screen through the main camera. Handlers run before the held slot's
        // OnPointerUp, and one Step afterwards lets the game react.
        Engine.mousePosition = Camera.main.WorldToScreenPoint(at);
        Engine.mouseButton = false;
        handlers?.Invoke();
        held.OnPointerUp(new PointerEventData(EventSystem.current));
        Engine.Step();
    }

    static void Drop(string item, string onto)
    {
        testSlot target = SlotOf(onto);
        // The target slot is looked up before the hold starts. Its OnDrop, passed as the handler,
        // is what receives the item at release.
        Release(Hold(item), new Vector3(0, -4, 0), () => target.OnDrop(new PointerEventData(EventSystem.current)));
    }

    [Fact]
    public void ClickingHotspotsWalksClosesUpAndSpeaks()
    {
        // The hall's three hotspots and the Back collider are passed to Room again each time the
        // test comes back to MainHall.
        Action hall = () =>
        {
            Spot<SceneSwitch>(-4).name = "Store";
            Spot<Kitchen>(-2);
            Spot<MaindoorClosup>(0);
            DelegateUse back = GameScenes.Add<DelegateUse>("Back", typeof(BoxCollider2D));
            back.transform.position = new Vector3(2, 0, 0);
            back.sceneIndex = 12;
        };
        Room("MainHall", hall);
        // The closeup hotspot at x = 0 only speaks. The line is shown, hidden by 2.1 s, and the
        // scene stays MainHall.
        Engine.ClickWorld(new Vector3(0, 0, 0));
        Assert.True(Shown("Speech"));
        Assert.Equal("The door is locked.", Speech);
        Engine.Wait(2.1f);
        Assert.False(Shown("Speech"));
        Assert.Equal("MainHall", Scene);

        Engine.ClickWorld(new Vector3(-4, 0, 0));
        Assert.Equal("Store", Scene);
        Room("MainHall", hall);
        Engine.ClickWorld(new Vector3(-2, 0, 0));
        Assert.Equal("Kitchen", Scene);
        Room("MainHall", hall);
        Engine.ClickWorld(new Vector3(2, 0, 0));
        // Back has a collider and DelegateUse but no Hotspot, and its scene change is checked only
        // after 1.1 s. The other two exits change scene on the click itself.
        Engine.Wait(1.1f);
        Assert.Equal("HallWay", Scene);

        // The tree house leads to its dialogue scene the first time, then to the wizard's house.
        Room("JungleWay", () => Spot<TreeHouse>(0));
        Engine.ClickWorld(Vector3.zero);
        Assert.Equal("WizardHouseSceneDialogues", Scene);
        // The room is built identically for the second visit, yet the click leads elsewhere, so
        // the first visit must leave state that outlives the scene objects.
        Room("JungleWay", () => Spot<TreeHouse>(0));
        Engine.ClickWorld(Vector3.zero);
        Assert.Equal("WizardhouseExterior", Scene);

        // A closeup: the room's start points the main camera at the chest's GameCamera.
        GameManager.VarManager.SetBool("ChestPuzzleAttic", true);
        // seen keeps the Lid so its layer can be read after the room's start has run. It is built
        // on layer 2 and is expected on layer 0 while ChestPuzzleAttic is true.
        GameObject seen = null;
        Room("ChestPuzzle", () =>
        {
            ChestPuzzleStart start = GameScenes.Add<ChestPuzzleStart>("ChestPuzzleStart");
            start.camChest = GameScenes.Add<GameCamera>("ChestCam", typeof(Camera));
            start.camChest.transform.position = new Vector3(5, 2, -10);
            start.camChest.GetComponent<Camera>().orthographicSize = 2;
            start.camDaya = GameScenes.Add<GameCamera>("DayaCam", typeof(Camera));
            camSelect select = GameScenes.Add<camSelect>("camSelect");
            select.varName = "ChestPuzzleAttic";
            select.i = GameScenes.Add<EnableObjects>("ShowLid");
            select.j = GameScenes.Add<EnableObjects>("ShowChest");
            seen = new GameObject("Lid") { layer = 2 };
            ((EnableObjects)select.i).go = new[] { seen };
            ((EnableObjects)select.j).go = new[] { new GameObject("Chest") { layer = 2 } };
        });
        // The main camera takes ChestCam's position (5, 2, -10) and its orthographic size of 2.
        Assert.Equal(new Vector3(5, 2, -10), Camera.main.transform.position);
        Assert.Equal(2, Camera.main.orthographicSize);
        Assert.Equal(0, seen.layer);
        NoExceptions();
    }

    [Fact]
    public void PickingUpShowsTheItemInTheSelectedSlotAndTheStrip()
    {
        Pickable dagger = null;
        Room("MainScene", () =>
        {
            // The hat comes from an AddInv hotspot given an AudioSource, and the dagger from a
            // Pickable collider at x = 2. Clicking x = -2 and then x = 2 gives the inventory order
            // Hat, Dagger.
            AddInv hat = Spot<AddInv>(-2);
            hat.itemname = new[] { "Hat" };
            hat.gameObject.AddComponent<AudioSource>();
            dagger = GameScenes.Add<Pickable>("Dagger", typeof(BoxCollider2D));
            dagger.itemName = "Dagger";
            dagger.transform.position = new Vector3(2, 0, 0);
        });
        Engine.ClickWorld(new Vector3(-2, 0, 0));
        Engine.ClickWorld(new Vector3(2, 0, 0));

        Assert.Equal(new[] { "Hat", "Dagger" }, GameManager.inventory.items.Select(i => i.name));
        Assert.True(GameManager.GetInvItem("Hat").picked && GameManager.GetInvItem("Dagger").picked);
        // A picked-up Pickable's object is deactivated. The last item picked, the dagger, is the
        // one shown in the selected slot.
        Assert.False(dagger.gameObject.activeSelf);
        Assert.True(SelectedSlot.enabled);
        Assert.Equal("Dagger", SelectedSlot.sprite.name);
        Assert.Equal(new[] { "Hat", "Dagger" }, Strip().Select(s => s.GetComponent<Image>().sprite.name));
        NoExceptions();
    }

    [Fact]
    public void AHeldItemReleasedOverAHotspotRunsItsItemInteraction()
    {
        Scarecrow_Inv_Int scarecrow = null;
        Room("MainScene", () =>
        {
            // The scarecrow is the Hotspot's itemInteraction and not its interaction, so only an
            // item released over it triggers it.
            scarecrow = GameScenes.Add<Scarecrow_Inv_Int>("Scarecrow", typeof(Hotspot));
            scarecrow.tag = "Hotspot";
            scarecrow.GetComponent<Hotspot>().itemInteraction = scarecrow;
            scarecrow.hat = GameScenes.Add<SpriteRenderer>("ScarecrowHat");
        });
        GameManager.inventory.AddItem("Dagger");
        GameManager.inventory.AddItem("Hat");

        // A short press picks nothing.
        testSlot slot = SlotOf("Dagger");
        // No item is current at 0.2 s, but one is at 0.3 s in total. Once it is current, its
        // sprite follows the cursor.
        Engine.mouseButton = true;
        slot.OnPointerDown(new PointerEventData(EventSystem.current));
        Engine.Wait(0.2f);
        Assert.Null(GameManager.currentItem);
        Engine.Wait(0.1f);
        Assert.Equal("Dagger", GameManager.currentItem.name);
        Assert.True(CursorUI.img.enabled);
        Assert.Equal("Dagger", CursorUI.img.sprite.name);
        // Released at the origin over the scarecrow, the dagger is refused: HatDone stays false
        // and the dagger stays in the inventory. The current item and the cursor image are cleared
        // all the same.
        Release(slot, Vector3.zero);
        Assert.False(GameManager.VarManager.GetBool("HatDone"));
        Assert.True(GameManager.inventory.Contains("Dagger"));
        Assert.Null(GameManager.currentItem);
        Assert.False(CursorUI.img.enabled);

        // The hat is used up: HatDone is set, the scarecrow's hat renderer turns on, and the hat
        // leaves both the inventory and the strip.
        Release(Hold("Hat"), Vector3.zero);
        Assert.True(GameManager.VarManager.GetBool("HatDone"));
        Assert.False(GameManager.inventory.Contains("Hat"));
        Assert.True(scarecrow.hat.enabled);
        Assert.Equal(new[] { "Dagger" }, Strip().Select(s => s.slotItem.name));
        Assert.Null(GameManager.currentItem);
        NoExceptions();
    }

    /// <summary>The main door at (x, 0): its hotspot takes the main door key alone.</summary>
    static void MainDoor(float x)
    {
        // itemName limits this hotspot to MaindoorKey. Any other item gets the refusal line
        // checked in the next test.
        MainDoorItemInt door = GameScenes.Add<MainDoorItemInt>("MainDoor", typeof(Hotspot));
        door.tag = "Hotspot";
        door.transform.position = new Vector3(x, 0, 0);
        (door.GetComponent<Hotspot>().itemInteraction, door.GetComponent<Hotspot>().itemName) = (door, "MaindoorKey");
    }

    [Fact]
    public void AHotspotNamingItsItemRefusesAnyOther()
    {
        Room("MainScene", () => MainDoor(0));
        GameManager.inventory.AddItem("Dagger");
        GameManager.inventory.AddItem("MaindoorKey");

        // The extra Step gives the refusal speech a frame to appear. After it, the scene, the door
        // flag and the inventory must all be unchanged.
        Release(Hold("Dagger"), Vector3.zero);
        Engine.Step();
        Assert.Equal("That won't work here.", Speech);
        Assert.Equal("MainScene", Scene);
        Assert.False(GameManager.VarManager.GetBool("MainDoorOpened"));
        Assert.Equal(new[] { "Dagger", "MaindoorKey" }, GameManager.inventory.items.Select(i => i.name));

        // The key is accepted: the scene moves to MainHall and the key leaves the inventory, so
        // only the dagger remains.
        Release(Hold("MaindoorKey"), Vector3.zero);
        Engine.Step();
        Assert.Equal("MainHall", Scene);
        Assert.Equal(new[] { "Dagger" }, GameManager.inventory.items.Select(i => i.name));
    }

    [Fact]
    public void WhatTheInventoryGainsIsPickedAndWhatItLosesLeavesTheSelectedSlot()
    {
        // The second colorizer: a grey jewel in, the dial half round under the red, blue and
        // white beakers tints it pink; the pink jewel is taken out.
        Room("WizardLab", () =>
        {
            // One hotspot serves two roles. A plain click goes to JewelDefaultInt, which takes the
            // jewel out, and a released item goes to ItemJewelInt, which puts it in. Both share
            // one SpriteRenderer with the dial's colorizer.
            JewelDefaultInt take = Spot<JewelDefaultInt>(-2);
            take.s_jewel = GameScenes.Add<SpriteRenderer>("Jewel");
            take.rotator = GameScenes.Add<Jewel_Colorizer>("Dial").transform;
            take.rotator.rotation = Quaternion.Euler(0, 0, 180);
            ItemJewelInt put = take.gameObject.AddComponent<ItemJewelInt>();
            put.s_jewel = take.rotator.GetComponent<Jewel_Colorizer>().s_jewel = take.s_jewel;
            take.GetComponent<Hotspot>().itemInteraction = put;
        });
        // With the three knob flags set, releasing Jewel2 at x = -2 puts it in, and a click at the
        // same spot takes out PinkJewel.
        foreach (string knob in new[] { "RedKnobDone", "BlueKnobDone", "WhiteKnobDone" }) GameManager.VarManager.SetBool(knob, true);
        GameManager.inventory.AddItem("Jewel2");
        Release(Hold("Jewel2"), new Vector3(-2, 0, 0));
        Engine.ClickWorld(new Vector3(-2, 0, 0));
        Assert.True(GameManager.inventory.Contains("PinkJewel"));

        // The final board shows the slot of each coloured jewel the player has had.
        Hotspot[] board = null;
        Room("Dungeon", () =>
        {
            CheckJewelPosition check = GameScenes.Add<CheckJewelPosition>("Board");
            // All three board slots are turned off before the room starts. Afterwards only the
            // pink one is enabled, since the pink jewel is the only coloured jewel gained so far.
            board = new[] { "Pink", "Purple", "Brown" }.Select(c => GameScenes.Add<Hotspot>(c + "JewelSlot")).ToArray();
            foreach (Hotspot h in board) h.TurnOff();
            (check.HSjewelPink, check.HSjewelPurple, check.HSjewelBrown) = (board[0], board[1], board[2]);
        });
        Assert.Equal(new[] { true, false, false }, board.Select(h => h.enabled));

        // The key picked up shows in the selected slot; used on its door, it leaves the slot.
        Pickable key = null;
        Room("MainScene", () =>
        {
            MainDoor(0);
            key = GameScenes.Add<Pickable>("MaindoorKey", typeof(BoxCollider2D));
            (key.itemName, key.transform.position) = ("MaindoorKey", new Vector3(3, 0, 0));
        });
        ShowMedal[] sockets = null;
        Pickable medal = null;
        // MainHall gets two medal sockets, at x = -2 and x = 0, and a MedalSun pickable at x = 3.
        // The test reaches them after the door sends play there.
        Holds("MainHall", () =>
        {
            sockets = new[] { -2, 0 }.Select(x =>
            {
                ShowMedal socket = GameScenes.Add<ShowMedal>("Socket", typeof(Hotspot), typeof(SpriteRenderer), typeof(AudioSource));
                // Each socket also has a disabled CircleCollider2D. Its sprites are the inventory
                // icons of the four medals, looked up by name.
                socket.gameObject.AddComponent<CircleCollider2D>().enabled = false;
                (socket.tag, socket.transform.position) = ("Hotspot", new Vector3(x, 0, 0));
                (socket.hs = socket.GetComponent<Hotspot>()).interaction = socket;
                (socket.medalName, socket.medalTrue, socket.medalTrueRaw) = ("MedalSun", "MedalSunPlaced", "MedalSunRaw");
                socket.sprites = new[] { "MedalSun", "MedalDragon", "MedalPaw", "MedalFire" }.Select(n => GameManager.GetInvItem(n).icon).ToArray();
                return socket;
            }).ToArray();
            medal = GameScenes.Add<Pickable>("MedalSun", typeof(BoxCollider2D));
            (medal.itemName, medal.transform.position) = ("MedalSun", new Vector3(3, 0, 0));
        });
        // Clicking the key picks it up and shows it in the selected slot. Using it on the door at
        // x = 0 clears slotItem and hides the selected-slot image.
        Engine.ClickWorld(key.transform.position);
        Assert.True(SelectedSlot.enabled);
        Release(Hold("MaindoorKey"), Vector3.zero);
        Engine.Step();
        Assert.Equal("MainHall", Scene);
        Assert.Null(GameManager.slotItem);
        Assert.False(SelectedSlot.enabled);

        // A medal placed leaves the slot, so it is not placed twice; taken back, it is held again.
        Engine.ClickWorld(medal.transform.position);
        // The medal is picked up first, then placed in the first socket. The click on the second
        // socket must leave that socket's sprite null, because nothing is held any more.
        Engine.ClickWorld(sockets[0].transform.position);
        Assert.False(GameManager.inventory.Contains("MedalSun") || SelectedSlot.enabled);
        Engine.ClickWorld(sockets[1].transform.position);
        Assert.Null(sockets[1].GetComponent<SpriteRenderer>().sprite);
        Engine.ClickWorld(sockets[0].transform.position);
        Assert.True(GameManager.inventory.Contains("MedalSun") && SelectedSlot.enabled);
    }

    [Fact]
    public void DroppingAnItemOnAMatchingOneCombinesThem()
    {
        Room("BoatScene");
        foreach (string name in new[] { "BrokenOar", "BambooStick", "BoatRope", "Pouch", "Dagger" })
            GameManager.inventory.AddItem(name);

        // BambooStick on BrokenOar gives BambooOar, and BoatRope on BambooOar gives CombinedOar.
        // Each result is announced by its own speech line.
        Drop("BambooStick", "BrokenOar");
        Assert.Equal("I set the bamboo stick along the broken oar.", Speech);
        Drop("BoatRope", "BambooOar");
        Assert.Equal("I tied the bamboo to the oar with the rope. It will hold.", Speech);
        Drop("Dagger", "Pouch");
        Assert.Equal("I cut the pouch open with the dagger. A dragon medal was inside!", Speech);
        // After the three drops the strip shows the dagger, CombinedOar and MedalDragon. The pouch
        // is marked used, while the dagger used to cut it is not, and the medal counts as picked.
        Assert.Equal(new[] { "Dagger", "CombinedOar", "MedalDragon" }, Strip().Select(s => s.slotItem.name));
        Assert.True(GameManager.GetInvItem("Pouch").used && !GameManager.GetInvItem("Dagger").used);
        Assert.True(GameManager.GetInvItem("MedalDragon").picked);

        // A pair with no recipe only gets the mismatch line, and the inventory keeps its three
        // items.
        Drop("Dagger", "CombinedOar");
        Assert.Equal("These don't go together.", Speech);
        Assert.Equal(3, GameManager.inventory.items.Count);

        // The mixing slot keeps the first item dropped on it and combines the second with it.
        GameManager.inventory.AddItem("Sack");
        GameManager.inventory.AddItem("Straw");
        // The mixing slot is a separate object with an Image, outside the strip. Each item is held
        // and then released with the mixing slot's OnDrop as the handler.
        MixSlotScript mix = GameScenes.Add<MixSlotScript>("MixSlot", typeof(Image));
        foreach (string name in new[] { "Sack", "Straw" })
        {
            testSlot held = Hold(name);
            Release(held, new Vector3(0, -4, 0), () => mix.OnDrop(new PointerEventData(EventSystem.current)));
        }
        // After the second drop the mixing slot is empty again, and Sack and Straw have been
        // replaced by ScarecrowChest.
        Assert.Null(mix.slotItem);
        Assert.True(GameManager.inventory.Contains("ScarecrowChest"));
        Assert.False(GameManager.inventory.Contains("Sack") || GameManager.inventory.Contains("Straw"));
        NoExceptions();
    }

    [Fact]
    public void ADialogueIsTypedOutAndThenGoesOn()
    {
        Sprite olson = new Sprite("Olson"), max = new Sprite("Max");
        PlayConversation talk = null;
        // build makes a two-line conversation asset in code, plus an AfterConversation holding
        // JungleWay and JungleSceneDialoguesDone, and the room start. It is reused for all three
        // visits to Jungle.
        Action build = () =>
        {
            GameScenes.Add<RoomStartDialoguesJungle>("RoomStart");
            talk = GameScenes.Add<PlayConversation>("Conversation");
            talk.cm = ScriptableObject.CreateInstance<ConversationManager>();
            talk.cm.dialogues = new List<Conversation>();
            foreach (var (who, key, icon) in new[] { ("Olson", "Loc.DoorLocked", olson), ("Max", "Loc.NoWay", max) })
            {
                Conversation line = ScriptableObject.CreateInstance<Conversation>();
                line.speaker = who; line.dialogue = key; line.iconSpeaker = icon;
                talk.cm.dialogues.Add(line);
            }
            AfterConversation after = GameScenes.Add<AfterConversation>("After");
            after.sceneName = "JungleWay";
            after.varName = "JungleSceneDialoguesDone";
            talk.afterInteraction = after;
        };
        int loads = 0;
        // The handler counts only JungleWay loads and stays subscribed for the rest of the test,
        // so the count adds up across visits.
        SceneManager.sceneLoaded += (scene, mode) => loads += scene.name == "JungleWay" ? 1 : 0;
        Room("JungleTransition2");
        // The dagger is set aside in newItems before Jungle is entered, and the inventory is
        // expected to contain it once the room has started.
        GameManager.inventory.newItems.Add(GameManager.GetInvItem("Dagger"));
        Room("Jungle", build);

        // The chapter gets back the items set aside, and the game's menus are hidden.
        Assert.True(GameManager.inventory.Contains("Dagger"));
        Assert.True(Shown("Conversation"));
        Assert.False(Shown("Inventory") || Shown("HUD") || Shown("HelpButton"));
        Text text = GameManager.GetMenu("Conversation").GetComponentInChildren<ConversationText>().GetComponent<Text>();
        Image icon = GameManager.GetMenu("Conversation").GetComponentInChildren<SpeakerIcon>().GetComponent<Image>();
        // Three frames in, the first line is only partly typed. One second later it is complete
        // and shows the first speaker's sprite and name.
        Engine.Step(3);
        Assert.True(text.text.Length > 0 && text.text.Length < "The door is locked.".Length);
        Engine.Wait(1);
        Assert.Equal("The door is locked.", text.text);
        Assert.Same(olson, icon.sprite);
        Assert.Equal("Olson", icon.GetComponentInChildren<Text>().text);
        // The second line replaces the first two seconds later. JungleWay loads only after a
        // further two seconds.
        Engine.Wait(2);
        Assert.Equal("No way.", text.text);
        Assert.Same(max, icon.sprite);
        Assert.Equal("Max", icon.GetComponentInChildren<Text>().text);
        Assert.Equal(0, loads);
        Engine.Wait(2);
        Assert.Equal(1, loads);

        // A click skips the rest: the next scene loads at once, and only once.
        Room("Jungle", build);
        Engine.Click(Vector3.zero);
        Assert.Equal("JungleWay", Scene);
        // This is Unity's overloaded ==, which is true once the component's object has been
        // destroyed along with the old scene.
        Assert.True(talk == null);
        // Waiting five seconds after the skip checks that the timed ending does not load JungleWay
        // again, leaving one load per visit.
        Engine.Wait(5);
        Assert.Equal(2, loads);

        // Skipped with an after-interaction that stays in the room: the lines stop, and it runs once.
        Room("Jungle", () =>
        {
            build();
            // The after-interaction here is a Ding hotspot from Sounding, so the room stays Jungle
            // after the skip.
            talk.afterInteraction = StartTests.Sounding<PlaySound>("Ding", new Vector3(9, 9, 0));
        });
        Engine.Step(3);
        Engine.Click(Vector3.zero);
        text = GameManager.GetMenu("Conversation").GetComponentInChildren<ConversationText>().GetComponent<Text>();
        // shown records the text at the moment of the skip. After five seconds and a second click,
        // the text must be unchanged, Ding must have played once, and the menu must be hidden.
        string shown = text.text;
        Engine.Wait(5);
        Engine.Click(Vector3.zero);
        Assert.Single(Engine.soundsPlayed, "Ding");
        Assert.Equal(shown, text.text);
        Assert.False(Shown("Conversation"));
        NoExceptions();
    }
}
