/*
 * Plays the story puzzles from the boat to the spider gate as a player would. Each test builds its
 * rooms from small helpers that add hotspots, interactions and plain objects the way the scene and
 * the Inspector would hold them. It then drives the rooms with taps, held items released over
 * targets, finger drags and waits, and checks the flags, inventory, game state, speech and scene
 * that follow. A room's build is kept in an Action so the same layout can be built again when the
 * room is revisited. Items found earlier in the game are added with Give before they are used, and
 * each test ends with NoExceptions.
 */
using System;
using System.Linq;
using SmartLocalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Story puzzles from the boat to the spider gate, each played through its own scripts in rooms
/// built as the scenes would hold them.
/// </summary>
public class BoatToSpiderGatePuzzleTests : GameTest
{
    // ---- scene building (what the scene and the Inspector hold) ----

    /// <summary>A hotspot at (x, y); tag defaults to "Hotspot".</summary>
    static Hotspot Spot(string name, float x, float y = 0, string tag = "Hotspot")
    {
        // Each hotspot gets an AudioSource next to it and sits at z = 0.
        Hotspot h = GameScenes.Add<Hotspot>(name, typeof(AudioSource));
        h.transform.position = new Vector3(x, y, 0);
        h.tag = tag;
        return h;
    }

    /// <summary>Adds T to the hotspot as its click (or, with item, its item-use) interaction; takes names the one item it takes.</summary>
    static T On<T>(Hotspot h, bool item = false, string takes = null) where T : Interaction
    {
        T t = h.gameObject.AddComponent<T>();
        // With item set, takes becomes the hotspot's itemName even when it is null. The scarecrow,
        // the campfire and the trapdoor are set up this way, taking more than one item.
        if (item) (h.itemInteraction, h.itemName) = (t, takes); else h.interaction = t;
        return t;
    }

    /// <summary>A component on a new object of its own (with an AudioSource), at (x, y).</summary>
    static T Obj<T>(string name, float x = 0, float y = 0, params Type[] more) where T : Component
    {
        // The AudioSource is appended after any extra types, so every object built here carries
        // one, even a bare Transform marker.
        T t = GameScenes.Add<T>(name, more.Append(typeof(AudioSource)).ToArray());
        t.transform.position = new Vector3(x, y, 0);
        return t;
    }

    /// <summary>An item lying at (x, y), picked up by a click; a hidden one shows up later.</summary>
    static Pickable Lying(string item, float x, float y, bool hidden = false)
    {
        Pickable p = Obj<Pickable>(item, x, y, typeof(SpriteRenderer), typeof(BoxCollider2D));
        p.itemName = item;
        // A hidden item is neither drawn nor clickable, because Physics2D leaves disabled
        // colliders out of its queries. Some script in the room must turn both back on, as
        // MoveSprite is handed the pouch's renderer and collider.
        p.GetComponent<SpriteRenderer>().enabled = p.GetComponent<BoxCollider2D>().enabled = !hidden;
        return p;
    }

    /// <summary>
    /// A bare renderer that starts hidden unless on is true, so a test can check afterwards whether
    /// a puzzle showed or hid it.
    /// </summary>
    static SpriteRenderer Sprite(string name, bool on = false, string tag = null)
    {
        SpriteRenderer sr = GameScenes.Add<SpriteRenderer>(name);
        sr.enabled = on;
        if (tag != null) sr.tag = tag;
        return sr;
    }

    static RandomDialogue Says(string key)
    {
        // With a single key to choose from, the line spoken can be compared with Loc(key).
        RandomDialogue d = Obj<RandomDialogue>("Line");
        d.dialogues = new[] { key };
        return d;
    }

    /// <summary>The hotspot's click, while flag is (or is not) set, picks item up and runs then.</summary>
    static void Picks(Hotspot h, string flag, bool whenSet, string item, Interaction then)
    {
        CheckVarNew c = On<CheckVarNew>(h);
        AddInv add = h.gameObject.AddComponent<AddInv>();
        add.itemname = new[] { item };
        // The add-then-run list fills the branch chosen by whenSet, and an empty array fills the
        // other, so in the other state the click does nothing. The egg is only taken once
        // CrowFlown is set; the wood only while WoodPicked is still unset.
        Interaction[] run = { add, then }, none = new Interaction[0];
        (c.checkvar, c.i, c.j) = whenSet ? (flag, run, none) : (flag, none, run);
    }

    // ---- the player's input ----

    static Vector3 OnScreen(Vector3 world) => Camera.main.WorldToScreenPoint(world);

    /// <summary>
    /// Clicks the world point at the component's position, so objects meant to be tapped separately
    /// are given separate positions.
    /// </summary>
    static void Tap(Component c) => Engine.ClickWorld(c.transform.position);

    /// <summary>Holds item (as the long press on its slot does) and releases it over c.</summary>
    static void Use(string item, Component c)
    {
        // The tap that follows happens with the item held, so the hotspot's item interaction and
        // itemName apply instead of its plain click.
        GameManager.currentItem = GameManager.GetInvItem(item);
        Tap(c);
    }

    /// <summary>One finger on the screen at world, in phase, for a frame.</summary>
    static void Finger(TouchPhase phase, Vector3 world, Vector3? resting = null)
    {
        // The resting finger is added first, so the finger that moves is the second touch in the
        // list, not the first.
        if (resting != null) Engine.touches.Add(new Touch { position = OnScreen(resting.Value), phase = TouchPhase.Stationary });
        Engine.touches.Add(new Touch { position = OnScreen(world), phase = phase });
        Engine.Step();
        // Touches last one frame: the list is cleared after the step, so the next call starts from
        // no fingers.
        Engine.touches.Clear();
    }

    /// <summary>Drags c sideways with a finger kept just ahead of it.</summary>
    static void Slide(Component c, float dir, Vector3? resting = null)
    {
        Finger(TouchPhase.Began, c.transform.position, resting);
        // Each moved frame reads c's position again, so the finger keeps 0.3 units ahead of
        // wherever c has got to and can pull it along for ten frames.
        for (int f = 0; f < 10; f++) Finger(TouchPhase.Moved, c.transform.position + new Vector3(dir * 0.3f, 0, 0), resting);
        Finger(TouchPhase.Ended, c.transform.position, resting);
    }

    /// <summary>Items found earlier in the game.</summary>
    static void Give(params string[] items)
    {
        foreach (string name in items)
        {
            GameManager.inventory.AddItem(name);
            // Marks the item as picked as well as adding it, so it looks as if it was picked up in
            // its own room.
            GameManager.GetInvItem(name).picked = true;
        }
    }

    /// <summary>
    /// The index of the built-in Ignore Raycast layer, which Physics2D.DefaultRaycastLayers leaves
    /// out, so default raycasts pass through an object on it.
    /// </summary>
    static int NoRay => LayerMask.NameToLayer("Ignore Raycast");
    static bool Has(string item) => GameManager.inventory.Contains(item);
    static GameState State => GameManager.VarManager.state;
    static string Loc(string key) => LanguageManager.Instance.GetTextValue(key);

    // ---- boat ----

    [Fact]
    public void BoatCabinCodeOpensTheCabinAndTheOarRowsToTheMuteGate()
    {
        // These are declared outside build so that each build can reassign them. The checks then
        // always see the objects of the room built last.
        TriggerCheck hook = null;
        assignedObject dial = null;
        Collider2D[] digits = null;
        SpriteRenderer padlock = null;
        Hotspot door = null, boat = null;
        Action build = () =>
        {
            hook = Obj<TriggerCheck>("Hook", 0, 3, typeof(BoxCollider2D));
            // Four digit colliders named for the code 1, 7, 5, 3, set at x = 0 to 3 and y = 5.
            // They are never moved; the loop below hands each one to the hook by message.
            digits = new[] { "col-1", "col-7", "col-5", "col-3" }.Select((n, k) => Obj<BoxCollider2D>(n, k, 5)).ToArray<Collider2D>();
            dial = Obj<assignedObject>("Dial", 0, 0, typeof(CircleCollider2D));
            dial.hook = hook.gameObject;
            padlock = Sprite("Padlock", true);
            // Opening the lock hides the padlock sprite, which the test checks once the code is
            // in.
            SpriteDisable unlock = Obj<SpriteDisable>("Unlock");
            unlock.sprites = new[] { padlock };
            dial.i = unlock;
            door = Spot("CabinDoor", 4);
            intCabin cabin = On<intCabin>(door);
            AddInv inside = Obj<AddInv>("Cabin");
            inside.itemname = new[] { "BrokenOar" };
            cabin.i = inside;
            // The first tap below, before the code is set, gets j's locked-door line. After
            // CabinPuzzleDone it gets i, which adds the broken oar.
            cabin.j = Says("Loc.DoorLocked");
            boat = Spot("Boat", -4);
            On<OarRegion>(boat, true, "CombinedOar").oarRegion = Sprite("OarOnBoat");
        };
        Room("BoatScene", build);

        Tap(door);
        Assert.Equal(Loc("Loc.DoorLocked"), Speech);
        // Each turn of the dial brings one number under the hook; the code is 1, 7, 5, 3.
        foreach (Collider2D digit in digits)
        {
            // The drag starts and ends on the dial's centre. Its action sends the trigger message
            // as if this turn had brought the digit under the hook, since Physics2D here sends no
            // trigger messages of its own.
            Drag(dial.transform.position, dial.transform.position, 1, () => hook.SendMessage("OnTriggerEnter2D", digit));
            Engine.Wait(0.6f);
        }
        // The digits were handed over in the array's order, so this also shows that 1, 7, 5, 3 is
        // accepted.
        Assert.True(Flag("CabinPuzzleDone"));
        Assert.False(padlock.enabled);
        Tap(door);
        Assert.True(Has("BrokenOar"));

        // The oar, combined from its parts, used on the boat.
        Give("CombinedOar");
        // The oar is released on the boat; after the wait, the scene, the game state and the oar's
        // used mark all show the row to the gate.
        Use("CombinedOar", boat);
        Engine.Wait(1.1f);
        Assert.Equal("MuteGateSceneDialogues", Scene);
        Assert.Equal(GameState.MuteGate_NoScareCrow, State);
        Assert.True(GameManager.GetInvItem("CombinedOar").used);

        // Once the dialogue scene has been seen, rowing goes straight to the gate.
        GameManager.VarManager.SetBool("MuteGateSceneDialoguesDone", true);
        // The room is built again from the same build. door, boat and the rest now point at the
        // new objects, while the oar and the flags carry over, so the oar is used again without a
        // fresh Give.
        Room("BoatScene", build);
        Use("CombinedOar", boat);
        Engine.Wait(1.1f);
        Assert.Equal("MainScene", Scene);
        NoExceptions();
    }

    // ---- mute gate ----

    [Fact]
    public void MuteGateScarecrowScaresTheCrowAndTheEggFillsThePotOnTheCampfire()
    {
        Hotspot scarecrow = null, crow = null, egg = null, wood = null, lantern = null, camp = null;
        SpriteRenderer hat = null, flyingCrow = null, sittingCrow = null, potOnFire = null, fireCloseup = null;
        CamfireInvInt campfire = null;
        Transform perch = null;
        Action build = () =>
        {
            scarecrow = Spot("Scarecrow", 0);
            // The four wearable parts are shown through these sprites. hat is kept so the test can
            // check it stays shown after a revisit.
            Scarecrow_Inv_Int wear = On<Scarecrow_Inv_Int>(scarecrow, true);
            (wear.hat, wear.helm, wear.gloves, wear.chest) = (hat = Sprite("Hat"), Sprite("Helm"), Sprite("Gloves"), Sprite("Chest"));
            On<CheckScareCrow>(scarecrow);
            crow = Spot("CrowCloseup", 2);
            // Until the crow has gone, a tap on it gets only the NoWay line, which the first check
            // in the test reads.
            On<intEgg>(crow).j = Says("Loc.NoWay");
            egg = Spot("Egg", 4);
            // The egg starts out of reach: its collider is disabled and it sits on Ignore Raycast.
            // The crow's taking off has to bring it back, because Tap(egg) later picks it up.
            egg.GetComponent<BoxCollider2D>().enabled = false;
            egg.gameObject.layer = NoRay;
            egg.gameObject.AddComponent<SpriteRenderer>();
            Picks(egg, "CrowFlown", true, "Egg", Obj<AffterEggPicked>("AfterEgg"));
            // The plain Interaction named CrowTakesOff runs as i. egg and the three crow sprites
            // are what the crow leaving changes: the flying crow is shown and the sitting one
            // hidden.
            CheckScareCrowDone crows = Obj<CheckScareCrowDone>("Crows");
            crows.i = Obj<Interaction>("CrowTakesOff");
            crows.egg = egg.gameObject;
            crows.flyingCrow = flyingCrow = Sprite("FlyingCrow");
            crows.crowSittingFar = sittingCrow = Sprite("SittingCrow", true);
            crows.crowSittingClosup = Sprite("SittingCrowCloseup", true);
            perch = Obj<Transform>("Perch", 3, 4);
            // The flying crow is sent to the perch at (3, 4); after the 2 s wait the test expects
            // it exactly on the perch's position.
            MoveCrow fly = flyingCrow.gameObject.AddComponent<MoveCrow>();
            (fly.target, fly.speed) = (perch.gameObject, 10);

            camp = Spot("HScampfireCloseup", 6);
            // The campfire close-up starts turned off. WoodPicked is given this same hotspot, so
            // picking up the wood is what brings it into play.
            camp.TurnOff();
            campfire = On<CamfireInvInt>(camp, true);
            (campfire.firePopup, campfire.pot, campfire.potFilled, campfire.HScampfireCloseup) = (Sprite("FirePopup"), Sprite("Pot"), Sprite("PotFilled"), camp);
            // The particles start inactive; the test later checks they are active once the pot and
            // the egg are on the fire.
            campfire.Particles = new GameObject("Particles");
            campfire.Particles.SetActive(false);
            Campfire_int take = On<Campfire_int>(camp);
            // The filled pot lies hidden at (0, -8). Tapping the campfire at the end gives
            // FilledPot and sets PotPicked.
            take.pot = Lying("FilledPot", 0, -8, true);
            (take.potfilled, take.HSfilledpot) = (campfire.potFilled, camp);
            wood = Spot("Wood", 8);
            WoodPicked woodPicked = Obj<WoodPicked>("WoodPicked");
            woodPicked.HScampfireCloseup = camp;
            Picks(wood, "WoodPicked", false, "Wood", woodPicked);
            lantern = Spot("Lantern", 10);
            // The lantern takes the wood, and the test goes on to use FiredWood on the campfire,
            // so it expects the lit wood in the inventory in its place.
            On<Fires>(lantern, true, "Wood");

            // RoomStartMS is handed every object the puzzle changes, so a rebuilt room can be set
            // back from the flags. The last block of the test checks that.
            RoomStartMS restore = Obj<RoomStartMS>("RoomStartMS");
            (restore.hat, restore.helm, restore.gloves, restore.chest) = (hat, wear.helm, wear.gloves, wear.chest);
            (restore.pot, restore.potfilled, restore.Particles) = (campfire.pot, campfire.potFilled, campfire.Particles);
            (restore.sittingCrow, restore.flyingCrow, restore.sittingCrowCloseup) = (sittingCrow, flyingCrow, crows.crowSittingClosup);
            (restore.egg, restore.eggSR, restore.HSegg, restore.HScampfireCloseup) = (egg.GetComponent<BoxCollider2D>(), egg.GetComponent<SpriteRenderer>(), egg, camp);
            // The close-up starts showing the unlit fire. After the return, the test expects it to
            // carry the sprite named FireOn set just below.
            restore.fireOffCloseup = fireCloseup = Sprite("FireOffCloseup", true);
            restore.fireOn = Sprite("FireOn");
            restore.fireOn.sprite = new Sprite("FireOn");
            restore.filledPot = Obj<BoxCollider2D>("FilledPotCollider", 0, -6);
            // The older pot-on-fire objects, restored by RoomStart through PotUsed.
            Obj<Transform>("FireOn", 0, -10).tag = "HScamfireOn";
            Obj<Transform>("EmptyPot", 2, -10).tag = "HSemptyPot";
            // The pot-on-fire sprite starts hidden and must still be hidden after the return,
            // which the last check reads.
            potOnFire = Sprite("PotOnFire", false, "PotOnFire");
            Obj<RoomStart>("RoomStart").i = Obj<PotUsed>("PotUsed");
        };
        Room("MainScene", build);
        Give("Hat", "Helm", "Gloves", "ScarecrowChest", "Pot");

        Tap(crow);
        Assert.Equal(Loc("Loc.NoWay"), Speech);
        Use("Hat", scarecrow);
        Use("Helm", scarecrow);
        Use("Gloves", scarecrow);
        // Three parts are not enough: the click check leaves ScareCrowDone unset until the chest
        // is worn as the fourth part.
        Tap(scarecrow);
        Assert.False(Flag("ScareCrowDone"));
        Use("ScarecrowChest", scarecrow);
        Assert.True(Flag("ScareCrowDone"));
        Assert.True(hat.enabled);
        Assert.Equal(GameState.ScareCrowDone_SpiderNotDone, State);

        // The crow leaves its perch, uncovering the egg.
        Engine.Wait(2f);
        Assert.True(flyingCrow.enabled && !sittingCrow.enabled);
        Assert.Equal(perch.position, flyingCrow.transform.position);
        Tap(egg);
        Assert.True(Has("Egg"));

        // Wood, lit at the lantern, then the pot and the egg on the campfire.
        Tap(wood);
        // The wood has been picked up but not lit, so the campfire answers with NeedToFire.
        Tap(camp);
        Assert.Equal(Loc("Loc.NeedToFire"), Speech);
        Use("Wood", lantern);
        Use("FiredWood", camp);
        Use("Pot", camp);
        Use("Egg", camp);
        Assert.True(Flag("FirewoodUsed") && Flag("PotUsed") && Flag("EggUsed"));
        Assert.True(campfire.Particles.activeSelf && campfire.potFilled.enabled);
        Tap(camp);
        Assert.True(Has("FilledPot") && Flag("PotPicked"));
        // Both the lit wood and the egg were used up on the fire, so neither is left in the
        // inventory.
        Assert.False(Has("FiredWood") || Has("Egg"));

        // Coming back, the gate is as it was left.
        Room("MainScene", build);
        Assert.True(hat.enabled);
        Assert.Equal("FireOn", fireCloseup.sprite.name);
        Assert.False(egg.GetComponent<BoxCollider2D>().enabled || campfire.potFilled.enabled);
        Assert.False(potOnFire.enabled);
        NoExceptions();
    }

    // ---- house ground floor ----

    [Fact]
    public void HouseGroundFloorFromTheMainDoorToTheUpperRoomKey()
    {
        // The order in which the medals belong in the sockets and slots, index k for socket k and
        // slot MP(k+1).
        string[] medals = { "MedalSun", "MedalPaw", "MedalDragon", "MedalFire" };
        Hotspot door = null, sack = null, keyhole = null;
        SpriteRenderer[] heads = null;
        Pickable medalSun = null, pouch = null, bedroomKey = null, upperKey = null;
        ShowMedal[] sockets = null;
        SliderJoint2D[] sliders = null;
        Hotspot[] slots = null;
        Action hall = () =>
        {
            Sprite[] faces = { new Sprite("Lion"), new Sprite("Owl"), new Sprite("Ram") };
            CheckPuzzleStatue statue = Obj<CheckPuzzleStatue>("Statue");
            // Four heads at x = 0, 2, 4, 6 and y = -3, each clickable through its own box
            // collider.
            heads = Enumerable.Range(0, 4).Select(k => Obj<SpriteRenderer>("Head" + k, k * 2, -3, typeof(BoxCollider2D))).ToArray();
            foreach (SpriteRenderer head in heads)
            {
                SpriteIndexAnimator turn = head.gameObject.AddComponent<SpriteIndexAnimator>();
                (turn.heads, turn.checkpuzzle) = (faces, statue);
            }
            statue.go = heads.Select(h => h.GetComponent<BoxCollider2D>()).ToArray();
            // The faces the heads must show, head 0 to 3: ram, lion, owl, ram.
            statue.sp = new[] { faces[2], faces[0], faces[1], faces[2] };
            MoveSprite open = Obj<MoveSprite>("OpenStatue");
            statue.interaction = open;
            open.lid = new GameObject("Lid") { tag = "SP-lid" };
            open.target = Obj<Marker>("LidMarker", 0, -6, typeof(SpriteRenderer));
            open.target.tag = "Lid-Marker";
            pouch = Lying("Pouch", 10, -3, true);
            (open.pouch, open.pouchCol) = (pouch.GetComponent<SpriteRenderer>(), pouch.GetComponent<BoxCollider2D>());

            medalSun = Lying("MedalSun", 10, 3);
            sockets = medals.Select((m, k) =>
            {
                Hotspot h = Spot("Socket" + k, k * 2, 3);
                h.gameObject.AddComponent<SpriteRenderer>();
                h.gameObject.AddComponent<CircleCollider2D>().enabled = false;
                ShowMedal socket = On<ShowMedal>(h);
                (socket.hs, socket.medalName, socket.medalTrue, socket.medalTrueRaw) = (h, m, m + "Placed", m + "Raw");
                // The icons go in the order Sun, Dragon, Paw, Fire, not the medals order, so index
                // 1 is the dragon's icon and index 2 the paw's.
                socket.sprites = new[] { "MedalSun", "MedalDragon", "MedalPaw", "MedalFire" }.Select(n => GameManager.GetInvItem(n).icon).ToArray();
                return socket;
            }).ToArray();
            PuzzleCheckMedalian medallion = Obj<PuzzleCheckMedalian>("MedalsCheck");
            // The same four socket objects are the ones the medal check looks at, and they are
            // handed to every socket below.
            GameObject[] g = medallion.GO = sockets.Select(x => x.gameObject).ToArray();
            SceneInt done = Obj<SceneInt>("MedalsDone");
            (done.G_var, done.Scene) = ("AllMedalsPlaced", "MainHall");
            medallion.i = done;
            foreach (ShowMedal socket in sockets) (socket.go1, socket.go2, socket.go3, socket.go4, socket.j) = (g[0], g[1], g[2], g[3], done);
            // sp1 to sp4 take icons 0, 2, 1 and 3, which is Sun, Paw, Dragon, Fire. That matches
            // go1 to go4 in the medals order.
            RoomStartMainHall restore = Obj<RoomStartMainHall>("RoomStartMainHall");
            (restore.go1, restore.go2, restore.go3, restore.go4) = (g[0], g[1], g[2], g[3]);
            (restore.sp1, restore.sp2, restore.sp3, restore.sp4) = (sockets[0].sprites[0], sockets[0].sprites[2], sockets[0].sprites[1], sockets[0].sprites[3]);
            restore.j = Obj<Interaction>("OpenWay");
        };
        Action medallionCloseup = () =>
        {
            slots = medals.Select((m, k) =>
            {
                Hotspot h = Spot("MP" + (k + 1), k * 2);
                h.gameObject.AddComponent<SpriteRenderer>();
                // Each slot's click and item-use scripts are both pointed at the slot's own
                // object. MedalPlace has no itemName, so any held medal reaches it.
                On<MedalDefault>(h).MP = h.gameObject;
                On<MedalPlace>(h, true).MP = h.gameObject;
                return h;
            }).ToArray();
            MedallianPuzzleCheck check = Obj<MedallianPuzzleCheck>("Check");
            (check.MP1, check.MP2, check.MP3, check.MP4) = (slots[0].gameObject, slots[1].gameObject, slots[2].gameObject, slots[3].gameObject);
            Obj<MedallianPuzzleStart>("MedallianPuzzleStart");
        };

        Room("MainScene", () =>
        {
            door = Spot("MainDoor", 0);
            On<intMainDoor>(door).i = Says("Loc.DoorLocked");
            On<MainDoorItemInt>(door, true, "MaindoorKey");
        });
        // hall is given as MainHall's content without entering it, so the load that the key asks
        // for builds it.
        Holds("MainHall", hall);
        Give("MaindoorKey");
        Use("MaindoorKey", door);
        // One more step lets the requested load happen before Scene is read.
        Engine.Step();
        Assert.Equal("MainHall", Scene);
        Assert.True(Flag("MainDoorOpened") && !Has("MaindoorKey"));

        // Statue heads: turned to ram, lion, owl, ram, the lid slides off the pouch.
        foreach (int k in new[] { 1, 1, 2, 2, 2, 3, 0 }) Tap(heads[k]);
        // The seven taps turn head 0 once, head 1 twice, head 2 three times and head 3 once, with
        // head 0 turned last.
        Assert.True(Flag("StatuePuzzleDone"));
        Engine.Wait(1f);
        // The pouch was hidden at first. It can only be tapped after the lid has moved, which the
        // one-second wait allows for.
        Tap(pouch);
        Assert.True(Has("Pouch"));
        // TurnOff (no script calls it; a scene event would) takes a head out of the raycasts.
        heads[0].SendMessage("TurnOff");
        Assert.Equal(NoRay, heads[0].gameObject.layer);

        // One medal in the hall's painting does not finish it; it can be taken back.
        Tap(medalSun);
        // A plain tap places the sun medal, just picked up, in the first socket. A second tap
        // takes it back out and clears the flag.
        Tap(sockets[0]);
        Assert.True(Flag("MedalSunPlaced") && !Flag("AllMedalsPlaced"));
        Assert.Equal("MainHall", Scene);
        Tap(sockets[0]);
        Assert.False(Flag("MedalSunPlaced"));

        // Kitchen: both chest sliders pushed out, the bedroom key inside; the dagger cuts the sack.
        Room("Kitchen", () =>
        {
            // A mask of 1 keeps only bit 0, the Default layer, within the touch module's reach.
            Obj<TouchModule>("TouchModule").mask = 1;
            sliders = new[] { -2, 2 }.Select(x => Obj<SliderJoint2D>("Slider", x, 0, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(TouchDrag))).ToArray();
            // With no connected body the anchor is a world point, so jointTranslation starts at 0
            // and then reads the slider's offset along x (angle 0). Pushed from x = 2 to x = 3, it
            // reads 1.
            foreach (SliderJoint2D s in sliders) s.connectedAnchor = s.transform.position;
            CheckSlidersChest chest = Obj<CheckSlidersChest>("KitchenChest");
            (chest.s1, chest.s2) = (sliders[0], sliders[1]);
            bedroomKey = Lying("BedroomKey", 0, 3);
            bedroomKey.gameObject.layer = NoRay;
            EnableObjects open = Obj<EnableObjects>("OpenChest");
            open.go = new[] { bedroomKey.gameObject };
            chest.i = open;
            sack = Spot("Sack", 5);
            On<SackDagger>(sack, true, "Dagger");
        });
        // The left slider is pulled to the left and the right one to the right, out from the
        // chest's centre.
        Slide(sliders[0], -1);
        Slide(sliders[1], 1, new Vector3(-8, -4, 0));   // another finger rests on empty space
        Engine.Wait(1.1f);
        Assert.True(Flag("KitchenChestOpened"));
        Tap(bedroomKey);
        Assert.True(Has("BedroomKey"));
        Give("Dagger");
        Use("Dagger", sack);
        Assert.True(Flag("DaggerUsedOnSack"));

        Room("FirstFloor", () =>
        {
            door = Spot("BedroomDoor", 0);
            On<BedroomDef>(door);
            On<Bedroom>(door, true, "BedroomKey");
        });
        // The bedroom key is used on the door and the load runs on the next step. The key is then
        // gone from the inventory.
        Use("BedroomKey", door);
        Engine.Step();
        Assert.Equal("Bedroom", Scene);
        Assert.True(Flag("BedroomOpened") && !Has("BedroomKey"));

        // The medallion: a medal left in a slot comes back on the next visit, even by the hall.
        Give("MedalPaw", "MedalDragon", "MedalFire");
        Room("MedallianPuzzle", medallionCloseup);
        Use("MedalPaw", slots[0]);
        // The paw medal leaves the inventory while it sits in the first slot.
        Assert.False(Has("MedalPaw"));
        Room("MainHall", hall);
        Room("MedallianPuzzle", medallionCloseup);
        Assert.True(Has("MedalPaw"));
        Use("MedalSun", slots[1]);
        // The sun medal is placed in the second slot and then tapped out. The 0.3 s wait gives it
        // time to come back into the inventory.
        Tap(slots[1]);
        Engine.Wait(0.3f);
        Assert.True(Has("MedalSun"));
        // Each medal goes into its own slot, Sun to MP1 through Fire to MP4.
        for (int k = 0; k < 4; k++) Use(medals[k], slots[k]);
        // Two steps: the check finishes the puzzle, then the load to MainHall it asks for happens.
        Engine.Step(2);
        Assert.True(Flag("AllMedalsPlaced"));
        Assert.Equal("MainHall", Scene);
        // Back in the hall, each socket shows its medal's icon in the medals order. The test
        // expects each icon to be named after its medal.
        Assert.Equal(medals, sockets.Select(x => x.GetComponent<SpriteRenderer>().sprite.name));

        // The keyhole on the hallway gives up the upper room key.
        Room("HallWay", () =>
        {
            keyhole = Spot("HSkeyhole", 0);
            KeyHole push = On<KeyHole>(keyhole);
            upperKey = Obj<Pickable>("UpperRoomKey", 3, 0, typeof(SpriteRenderer), typeof(CircleCollider2D));
            upperKey.itemName = "UpperRoomKey";
            (upperKey.GetComponent<SpriteRenderer>().enabled, upperKey.GetComponent<CircleCollider2D>().enabled) = (false, false);
            (push.upperRoomkey, push.HSkeyhole) = (upperKey.gameObject, keyhole);
        });
        // The keyhole reveals the upper room key, which was built hidden and unclickable, so the
        // next tap can pick it up.
        Tap(keyhole);
        Tap(upperKey);
        Assert.True(Flag("KeyHoleKeyDone") && Has("UpperRoomKey"));
        NoExceptions();
    }

    // ---- upstairs and attic ----

    [Fact]
    public void UpstairsLadderClothAndRollerOpenTheAtticWhereChestBoxAndDrawerGiveUpTheirSecrets()
    {
        Hotspot ladder = null, cloth = null, lid = null, trapdoor = null;
        Room("Store", () =>
        {
            ladder = Spot("HSplaceladder", 0);
            PlaceLadder place = On<PlaceLadder>(ladder, true, "Ladder");
            (place.Ladder, place.Hs) = (Sprite("Ladder"), ladder);
            // No field holds these three sprites; only their tags tie them to the room.
            cloth = Spot("Cloth", 3, 0, "HSattic");
            On<CielingCloth>(cloth, true, "Dagger");
            Sprite("TornCloth", false, "TornCloth");
            Sprite("CompleteCloth", true, "CompleteCloth");
            Sprite("CielingLid", false, "CielingLid");
            lid = Spot("Lid", 6, 0, "HSlid");
            lid.gameObject.layer = NoRay;
            On<Roller>(lid, true, "Roller");
            trapdoor = Spot("Trapdoor", 9);
            On<Trapdoor_int>(trapdoor);
            // The trapdoor has a click interaction and an item interaction; its item side has no
            // itemName and shows the door sprite.
            On<Trapdoor_inv_Int>(trapdoor, true).doorSR = Sprite("Trapdoor", true);
        });
        Give("Ladder", "Dagger", "Roller");
        Use("Ladder", ladder);
        Use("Dagger", cloth);
        Assert.True(Flag("TrapdoorLadderPlaced") && Flag("DaggerUsedOnCloth"));
        Use("Roller", lid);
        Use("Roller", trapdoor);
        Assert.True(Flag("LidOpened") && Flag("TrapdoorOpened"));
        // Ladder, cloth, lid and trapdoor together move the game to House_AttickOpened, and a tap
        // on the open trapdoor leads to the attic.
        Assert.Equal(GameState.House_AttickOpened, State);
        Tap(trapdoor);
        Assert.Equal("Attic", Scene);

        // Attic chest: the three dials turned upright; then the box, the pot and the spider.
        Rigidbody2D[] dials = null;
        Hotspot boxClosed = null, boxOpen = null, close = null, reopen = null;
        Pickable spider = null;
        Room("ChestPuzzle", () =>
        {
            CheckChestPuzzle chest = Obj<CheckChestPuzzle>("Chest");
            // Three dials at x = 0, 3, 6 and y = 3. Each is a body with a round collider, turned
            // by RotateWithMouse and reported to the chest by PuzzlePieces.
            dials = Enumerable.Range(0, 3).Select(k => Obj<Rigidbody2D>("Dial" + k, k * 3, 3, typeof(CircleCollider2D), typeof(RotateWithMouse), typeof(PuzzlePieces))).ToArray();
            foreach (Rigidbody2D d in dials) d.GetComponent<PuzzlePieces>().puzzleCheck = chest;
            // A snap of 1 degree lets the first dial stop at 358 degrees, where a coarser snap
            // would round it.
            dials[0].GetComponent<RotateWithMouse>().angleSnape = 1;
            // Only the middle dial plays a sound while it turns, so soundsPlayed shows that its
            // drag made it turn.
            DragNRotSound turning = dials[1].gameObject.AddComponent<DragNRotSound>();
            (turning.aClip, turning.value1, turning.value2) = (new AudioClip("DialTurn"), 0.001f, -0.001f);
            (chest.tr1, chest.tr2, chest.tr3) = (dials[0].transform, dials[1].transform, dials[2].transform);
            boxClosed = Spot("BoxClosed", 0, 0, "HSdayaClosed");
            boxClosed.gameObject.layer = NoRay;
            EnableObjects open = Obj<EnableObjects>("OpenChest");
            (open.go, chest.interaction) = (new[] { boxClosed.gameObject }, open);
            boxOpen = Spot("BoxOpen", 3);
            close = Spot("CloseBox", 6, 0, "HScloseTheDaya");
            On<CloseTheDaya>(close);
            reopen = Spot("OpenBox", 9, 0, "HSopenTheDaya");
            reopen.gameObject.layer = NoRay;
            On<FinalDayaOpened>(reopen);
            spider = Lying("Spider", 12, 0, true);
            spider.tag = "SpiderReady";
            DayaClosed opens = On<DayaClosed>(boxClosed);
            (opens.spiderReady, opens.spiderRaw, opens.HSdayaopened) = (spider.gameObject, Sprite("SpiderRaw", false, "SpiderRaw"), boxOpen);
            On<DayaOpen>(boxOpen, true).spiderRaw = opens.spiderRaw;
        });
        // Each dial grabbed along its pointer and dragged round until it points right (0 degrees); the
        // first, with a finer snap, stops at 358 degrees, which counts as upright too.
        foreach (Transform d in dials.Select(x => x.transform))
            Drag(d.position + d.right * 0.4f, d.position + Quaternion.Euler(0, 0, d == dials[0].transform ? -2 : 0) * Vector3.right * 0.4f, 60);
        // -2 degrees reads back through eulerAngles as 358, checked to three decimals.
        Assert.Equal(358, dials[0].transform.eulerAngles.z, 3);
        Assert.Contains("DialTurn", Engine.soundsPlayed);
        Assert.True(Flag("ChestPuzzleAttic"));
        Engine.Wait(1.1f);
        // The wait lets the chest finish opening before the closed box is tapped. The filled pot,
        // then closing and reopening the box, lead to OlsenGame.
        Tap(boxClosed);
        Give("FilledPot");
        Use("FilledPot", boxOpen);
        Tap(close);
        Tap(reopen);
        Assert.True(Flag("DayaOpened") && Flag("FilledPotUsed") && Flag("CloseTheDaya") && Flag("FinalDayaOpened"));
        Assert.Equal(GameState.OlsenGame, State);
        Tap(spider);
        Assert.True(Has("Spider"));

        // Dial drawer: the turning dial pushes up each of the twelve pins.
        DialScript drawerDial = null;
        SpriteRenderer drawer = null;
        Room("DialPuzzleDrawer", () =>
        {
            // The pin is made as a prefab asset with its tag, collider and script. InitPins is
            // given it to lay out the pins, and the next check finds twelve by tag.
            GameObject pin = Engine.CreatePrefab("Pin");
            pin.tag = "Pin";
            pin.AddComponent<CircleCollider2D>();
            pin.AddComponent<PinScript>();
            Obj<InitPins>("Pins").gameobj = pin;
            drawerDial = Obj<DialScript>("Dial", 0, 0, typeof(CircleCollider2D));
            SpriteDisable opening = Obj<SpriteDisable>("OpenDrawer");
            opening.sprites = new[] { drawer = Sprite("DrawerClosed", true) };
            (drawerDial.interaction, drawerDial.j) = (opening, opening);
        });
        GameObject[] pins = GameObject.FindGameObjectsWithTag("Pin");
        Assert.Equal(12, pins.Length);
        // Each pin is handed to the dial as a trigger contact, as if the turning dial had passed
        // over it.
        foreach (GameObject p in pins) drawerDial.SendMessage("OnTriggerEnter2D", p.GetComponent<Collider2D>());
        Engine.Wait(0.6f);
        Assert.True(Flag("DialPuzzleDone"));
        Assert.False(drawer.enabled);
        NoExceptions();
    }

    // ---- spider gate ----

    [Fact]
    public void SpiderGateSixSymbolsTurnedIntoPlaceOpenTheWayToTheJungle()
    {
        Hotspot gate = null;
        RotateWithMouse rotator = null;
        MouseUp[] symbols = null;
        CheckSymbol[] slots = null;
        Room("MainScene", () =>
        {
            rotator = Obj<RotateWithMouse>("Rotator", 0, 4, typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(RotationalVelocity), typeof(CheckRotator), typeof(TriggerObject));
            // The ring snaps in steps of 60 degrees, a sixth of a turn. Its collider is off until
            // the spider is placed on the gate.
            rotator.angleSnape = 60;
            rotator.GetComponent<CircleCollider2D>().radius = 3;
            rotator.GetComponent<CircleCollider2D>().enabled = false;
            // Six symbols on a circle of radius 2 round the ring's centre at (0, 4), at k radians.
            // For example, k = 1 gives about (1.08, 5.68).
            symbols = Enumerable.Range(1, 6).Select(k => Obj<MouseUp>("symbol-" + k, 2 * Mathf.Cos(k), 4 + 2 * Mathf.Sin(k), typeof(CircleCollider2D))).ToArray();
            // The slots sit at the same angles on a circle of radius 5; for example, k = 1 gives
            // about (2.70, 8.21).
            slots = Enumerable.Range(1, 6).Select(k => Obj<CheckSymbol>("Slot" + k, 5 * Mathf.Cos(k), 4 + 5 * Mathf.Sin(k), typeof(CircleCollider2D))).ToArray();
            GameObject[] g = symbols.Select(x => x.gameObject).ToArray();
            for (int k = 0; k < 6; k++)
            {
                MouseUp m = symbols[k];
                // Parenting keeps each symbol where it is in the world, and from then on it turns
                // with the ring.
                m.transform.SetParent(rotator.transform);
                m.GetComponent<CircleCollider2D>().enabled = false;
                (m.rotator, m.symbol) = (rotator.gameObject, slots[k].gameObject);
                (m.symbol1, m.symbol2, m.symbol3, m.symbol4, m.symbol5, m.symbol6) = (g[0], g[1], g[2], g[3], g[4], g[5]);
                (slots[k].symbolName, slots[k].targetName) = (m.name, m.name + (k + 1));
                // A marker at slot k's position, named after the symbol and its index (symbol-3
                // gives symbol-33). The loop below expects the placed symbol to sit exactly on it.
                Obj<Transform>(m.name + (k + 1), slots[k].transform.position.x, slots[k].transform.position.y);
            }
            gate = Spot("HSspider", 0, -3, "HSspider");
            Spider place = On<Spider>(gate, true, "Spider");
            (place.hotspot, place.spider, place.rotator) = (gate, Sprite("Spider"), rotator.GetComponent<CircleCollider2D>());
            CircleCollider2D[] c = symbols.Select(x => x.GetComponent<CircleCollider2D>()).ToArray();
            (place.s1, place.s2, place.s3, place.s4, place.s5, place.s6) = (c[0], c[1], c[2], c[3], c[4], c[5]);
        });
        Give("Spider");
        Use("Spider", gate);
        Assert.True(Flag("SpiderUsedOnGate"));
        Assert.True(rotator.GetComponent<CircleCollider2D>().enabled);

        // Each turn of the ring carries one symbol into its own slot, where it stays.
        for (int k = 0; k < 6; k++)
        {
            Assert.False(Flag("SpiderPuzzleDone"));
            // The slot gets the trigger message as if this turn of the ring had carried symbol k
            // into it.
            Drag(rotator.transform.position, rotator.transform.position, 1, () => slots[k].SendMessage("OnTriggerEnter2D", symbols[k].GetComponent<Collider2D>()));
            Assert.True(symbols[k].placed);
            Assert.Equal(GameObject.Find("symbol-" + (k + 1) + (k + 1)).transform.position, symbols[k].transform.position);
        }
        Assert.True(Flag("SpiderPuzzleDone"));
        // Once all six symbols are placed, the ring's collider is turned off again, and after 0.6
        // s the scene moves on to the jungle.
        Assert.False(rotator.GetComponent<CircleCollider2D>().enabled);
        Engine.Wait(0.6f);
        Assert.Equal("JungleTransition", Scene);
        NoExceptions();
    }
}
