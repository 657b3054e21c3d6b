/*
 * Plays the story puzzles from Olson's house to the ending as integration tests, acting only
 * through simulated input: clicks, item use, dial turns and drags. Each test builds its scenes in
 * setup lambdas given to Room or Holds, then checks flags, speech, inventory and the current
 * scene. The static helpers build the pieces. Obj places a component; Spot wraps an Interaction in
 * a tagged Hotspot; Dial and Turn make and rotate a mouse-driven dial. Within a test, later steps
 * rely on the items, flags and GameManager state left by earlier ones, so the order of steps
 * matters.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Story puzzles from Olson's house to the ending, each played through its own scripts by the
/// player's moves.
/// </summary>
public class OlsonToEndingPuzzleTests : GameTest
{
    /// <summary>
    /// Every helper position is built on the z = 0 plane, so P(3, 0) is (3, 0, 0).
    /// </summary>
    static Vector3 P(float x, float y) => new Vector3(x, y, 0);

    /// <summary>An object at pos with components T and extra (a sprite, a sound source, a box collider by default).</summary>
    static T Obj<T>(Vector3 pos, params Type[] extra) where T : Component
    {
        // Passing any extra types replaces the default sprite, audio source and box collider
        // instead of adding to them, which is why several callers list BoxCollider2D again
        // themselves.
        T c = GameScenes.Add<T>(typeof(T).Name, extra.Length > 0 ? extra : new[] { typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D) });
        c.transform.position = pos;
        return c;
    }

    /// <summary>A hotspot at pos whose click (or, with item, item use) runs a T on it; takes names the one item it takes.</summary>
    static T Spot<T>(Vector3 pos, bool item = false, string takes = null) where T : Interaction
    {
        // The hotspot gets only a sprite renderer and an audio source, because the explicit extras
        // suppress Obj's default box collider.
        Hotspot h = Obj<Hotspot>(pos, typeof(SpriteRenderer), typeof(AudioSource));
        h.tag = "Hotspot";
        T t = h.gameObject.AddComponent<T>();
        // Exactly one slot is filled. With item set, the interaction becomes itemInteraction and
        // itemName is takes, which stays null when no name is passed. Otherwise it becomes the
        // plain click interaction.
        if (item) (h.itemInteraction, h.itemName) = (t, takes); else h.interaction = t;
        return t;
    }

    /// <summary>The item held by a long press on its slot, released over pos.</summary>
    static void Use(string item, Vector3 pos)
    {
        // Setting currentItem directly and enabling the cursor replaces the press on the inventory
        // slot; the click at pos then acts as the release.
        GameManager.currentItem = GameManager.GetInvItem(item);
        CursorUI.EnableCursor();
        Engine.ClickWorld(pos);
    }

    static SpriteRenderer Sprite(string tag = "Untagged")
    {
        // The GameObject is named after its tag, so tagged sprites can later be found with
        // FindGameObjectWithTag, as the well and cabinet checks do.
        SpriteRenderer sr = new GameObject(tag).AddComponent<SpriteRenderer>();
        sr.tag = tag;
        return sr;
    }

    /// <summary>
    /// A dial the player turns with the mouse (RotateWithMouse on a body with a polygon collider).
    /// </summary>
    static GameObject Dial(Vector3 pos, bool colliderOn)
    {
        // The explicit extras leave the dial with no box collider and no audio source; the polygon
        // collider is its only collider.
        RotateWithMouse dial = Obj<RotateWithMouse>(pos, typeof(SpriteRenderer), typeof(PolygonCollider2D));
        // A 4 by 4 square centred on the dial, so Turn's press one unit right of the centre lands
        // inside it.
        dial.GetComponent<PolygonCollider2D>().points = new[] { new Vector2(-2, -2), new Vector2(2, -2), new Vector2(2, 2), new Vector2(-2, 2) };
        // The first colorizer's dial starts with this collider off, and the second one's and the
        // mailbox ring's start with it on.
        dial.GetComponent<PolygonCollider2D>().enabled = colliderOn;
        return dial.gameObject;
    }

    /// <summary>Presses on the dial one unit right of its centre and circles the mouse degrees round it.</summary>
    static void Turn(GameObject dial, float degrees)
    {
        Vector3 c = dial.transform.position;
        // The angle moves in 5 degree steps signed like degrees, and the end point is included
        // when it is a multiple of 5. Turn(dial, 210) visits 0, 5, …, 210: 43 mouse positions.
        for (float a = 0; Math.Abs(a) <= Math.Abs(degrees); a += Math.Sign(degrees) * 5)
        {
            // Each sample sits on the unit circle round the dial's centre and is converted to
            // screen space through the main camera.
            Engine.mousePosition = Camera.main.WorldToScreenPoint(c + new Vector3(Mathf.Cos(a * Mathf.Deg2Rad), Mathf.Sin(a * Mathf.Deg2Rad)));
            Engine.mouseButton = true;
            // The first sample gets one frame and every later one gets ten. A 210 degree turn
            // therefore runs 1 + 42 × 10 = 421 frames with the button held.
            Engine.Step(a == 0 ? 1 : 10);
        }
        // The button is released only after the whole arc, so the turn is one continuous press.
        Engine.mouseButton = false;
        Engine.Step();
    }

    [Fact]
    public void OlsonHouseSafeDoorChestAndChapterMoves()
    {
        // Chapter move: the items go to newItems, the menus hide, Olson's bedroom 3 s later.
        Room("Attic");
        // The spider is held before the chapter move so the test can see it moved from items to
        // newItems.
        GameManager.inventory.AddItem("Spider");
        // The transition scene is set up here but entered through SceneManager.LoadScene directly,
        // not through Room.
        Holds("JungleTransition", () => Obj<JungleTransitionStart>(P(0, 0), typeof(SpriteRenderer)));
        SceneManager.LoadScene("JungleTransition");
        // Waiting 2.9 s stays just short of the 3 s move, so the scene is still JungleTransition.
        // The further 0.2 s (3.1 s in all) passes it.
        Engine.Wait(2.9f);
        Assert.Empty(GameManager.inventory.items);
        Assert.Equal("Spider", GameManager.inventory.newItems.Single().name);
        Assert.False(GameManager.GetMenu("Inventory").GetComponent<Canvas>().enabled);
        Assert.Equal("JungleTransition", Scene);
        Engine.Wait(0.2f);
        Assert.Equal("OlsonBedroomSceneDialogues", Scene);

        // Store safe: four knobs turned to 135, 90, 0, 45 open it; the key shows and is taken.
        Rotateknob[] knobs = new Rotateknob[4];
        // Filled inside the setup lambda, so the key is only known once the room is built.
        AddInv key = null;
        Room("OlsonStore", () =>
        {
            // The four knobs sit at x = -3, -1, 1, 3 (2k - 3).
            for (int k = 0; k < 4; k++) knobs[k] = Obj<Rotateknob>(P(2 * k - 3, 0));
            CheckSafePuzzle safe = Obj<CheckSafePuzzle>(P(0, 4), typeof(EnableObjects));
            (safe.knob1, safe.knob2, safe.knob3, safe.knob4) = (knobs[0].gameObject, knobs[1].gameObject, knobs[2].gameObject, knobs[3].gameObject);
            key = Spot<AddInv>(P(0, -3));
            key.itemname = new[] { "EdgeDoorKey" };
            // The key starts on the Ignore Raycast layer, and the test expects a click before the
            // delay at the next assertions to take nothing.
            key.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
            // The puzzle's EnableObjects is the one that shows the key.
            safe.i = safe.GetComponent<EnableObjects>();
            safe.GetComponent<EnableObjects>().go = new[] { key.gameObject };
        });
        // The target value of each knob, in knob order.
        int[] code = { 135, 90, 0, 45 };
        for (int k = 0; k < 4; k++)
            for (int n = 0; n < 8 && knobs[k].i != code[k]; n++) Engine.ClickWorld(knobs[k].transform.position);
        Assert.True(Flag("StorePuzzleDone"));
        Engine.ClickWorld(key.transform.position);   // still hidden
        Assert.False(GameManager.inventory.Contains("EdgeDoorKey"));
        // Half a second after the solve the key is expected to be clickable.
        Engine.Wait(0.5f);
        Engine.ClickWorld(key.transform.position);
        Assert.True(GameManager.inventory.Contains("EdgeDoorKey"));

        // Edge door: locked to a click, opened with the key, on to the terrace.
        Room("OlsonFirstfloor", () =>
        {
            // One hotspot carries both scripts: EdgeDoorDef answers a plain click, and EdgeDoor
            // answers the EdgeDoorKey.
            EdgeDoorDef door = Spot<EdgeDoorDef>(P(3, 0));
            (door.GetComponent<Hotspot>().itemInteraction, door.GetComponent<Hotspot>().itemName) = (door.gameObject.AddComponent<EdgeDoor>(), "EdgeDoorKey");
        });
        Engine.ClickWorld(P(3, 0));
        Assert.Equal("The door is locked.", Speech);
        Use("EdgeDoorKey", P(3, 0));
        Assert.True(Flag("EdgeDoorOpened"));
        Assert.Equal("OlsonEdge", Scene);

        // Terrace chest: its hotspot opens the tile puzzle; fourteen tiles turned upright solve it.
        RotateTile[] tiles = new RotateTile[14];
        // The tile array is filled when the puzzle scene is built, which happens only after the
        // chest hotspot switches to it.
        Holds("TerreceChestPuzzle", () =>
        {
            // Two rows of seven: x = t % 7 × 1.2 - 4 spans -4 to 3.2, and y is 0 or 1.2. Tile 8,
            // for example, sits at (-2.8, 1.2).
            for (int t = 0; t < 14; t++) tiles[t] = Obj<RotateTile>(P(t % 7 * 1.2f - 4, t / 7 * 1.2f));
            Obj<CheckPuzzleEdgeChest>(P(0, 4), typeof(AudioSource)).tiles = tiles.Select(t => t.gameObject).ToArray();
        });
        Room("OlsonEdge", () => Spot<OlsonEdgeChestInteraction>(P(-3, 0)));
        Engine.ClickWorld(P(-3, 0));
        Assert.Equal("TerreceChestPuzzle", Scene);
        // One frame after the scene switch before the tiles are clicked.
        Engine.Step();
        foreach (RotateTile tile in tiles)
            for (int n = 0; n < 4 && !tile.done; n++) { Engine.ClickWorld(tile.transform.position); Engine.Wait(0.05f); }
        Assert.True(Flag("EdgeChestPuzzleDone"));
        // After 0.6 s the puzzle is expected to have returned to the terrace.
        Engine.Wait(0.6f);
        Assert.Equal("OlsonEdge", Scene);

        // Second chapter move: the inventory strip hides, the jungle 3 s later.
        Room("JungleTransition2", () => Obj<JungleTransition2Start>(P(0, 0), typeof(SpriteRenderer)));
        // The inventory strip is expected to be hidden as soon as the room is entered, before any
        // wait.
        Assert.False(GameManager.GetMenu("Inventory").GetComponent<Canvas>().enabled);
        // 3.1 s is just past the 3 s chapter move.
        Engine.Wait(3.1f);
        Assert.Equal("Jungle", Scene);
        Assert.True(Flag("TransitionScene2Done"));
        NoExceptions();
    }

    [Fact]
    public void JungleJewelsWellLabBottlesKnobsAndColorizers()
    {
        // The attic chest (chapter one) is solved by now.
        Room("Jungle");
        // The attic flag is set after a first entry to the Jungle and before the second, so the
        // jewel room is built with it already true.
        GameManager.VarManager.SetBool("ChestPuzzleAttic", true);
        Room("Jungle", () =>
        {
            // The three jewel spots sit at x = -3, 0, 3.
            for (int n = 1; n <= 3; n++)
            {
                CheckVar spot = Spot<CheckVar>(P(3 * n - 6, 0));
                spot.checkvar = "Jewel" + n + "Picked";
                // The Pick child holds the AddInv that gives the jewel and the AllJewelsPickedInt
                // that counts it, keyed by the same variable the spot checks.
                GameObject pick = GameScenes.Child(spot.gameObject, "Pick", typeof(AudioSource), typeof(AddInv), typeof(AllJewelsPickedInt));
                pick.GetComponent<AddInv>().itemname = new[] { "Jewel" + n };
                pick.GetComponent<AllJewelsPickedInt>().jewelvarname = spot.checkvar;
                // Both interaction fields of the CheckVar point at the same AddInv.
                spot.i = spot.j = pick.GetComponent<AddInv>();
            }
        });
        for (int n = 1; n <= 3; n++)
        {
            // Checked before each click, so only the third pick may raise the all-picked flag.
            Assert.False(Flag("AllRawJewelsPicked"));
            Engine.ClickWorld(P(3 * n - 6, 0));
        }
        Assert.True(Flag("Jewel3Picked") && Flag("AllRawJewelsPicked"));
        Assert.True(GameManager.inventory.Contains("Jewel1") && GameManager.inventory.Contains("Jewel3"));

        // The well: rope on the pulley, bucket on the rope, then the two handles fill it.
        GameManager.inventory.AddItem("Rope");
        GameManager.inventory.AddItem("Bucket");
        Room("WizardhouseExterior", () =>
        {
            // The four well sprites start hidden; the final check finds the filled bucket by its
            // tag.
            foreach (string tag in new[] { "WellRope", "WellRope2", "BucketEmptyWithRope", "BucketFilledWithRope" }) Sprite(tag).enabled = false;
            PullyRope pulley = Spot<PullyRope>(P(0, 3), true);
            BucketInAir bucket = Spot<BucketInAir>(P(0, 1), true);
            bucket.tag = "HSbucketEmpty";
            // The bucket's hotspot starts off and is expected to open only after the rope is used.
            bucket.GetComponent<Hotspot>().TurnOff();
            (pulley.wellrope1, pulley.HSpullyrope, pulley.HSbucketinAir) = (Sprite(), pulley.GetComponent<Hotspot>(), bucket.GetComponent<Hotspot>());
            bucket.bucketEmptyInAir = Sprite();
            Spot<WellHandle1>(P(3, 0)).tag = "HSwellHandle1";
            WellHandle2 handle2 = Spot<WellHandle2>(P(3, -2));
            handle2.tag = "HSwellHandle2";
            // Layer 2 is Unity's Ignore Raycast layer, so the second handle and the filled bucket
            // start unclickable. Later the filled bucket is expected back on layer 0.
            handle2.gameObject.layer = 2;
            GameObject filled = Spot<Interaction>(P(0, -3)).gameObject;
            (filled.tag, filled.layer) = ("HSbucketFilled", 2);
        });
        // The handle is clicked before any bucket is hung, and no flag may change.
        Engine.ClickWorld(P(3, 0));   // the handle does nothing without a bucket
        Assert.False(Flag("Handle1Used"));
        // The rope must go on first, since the bucket hotspot is still off until then.
        Use("Rope", P(0, 3));
        Use("Bucket", P(0, 1));
        Assert.True(Flag("RopeUsed") && Flag("BucketUsed"));
        Assert.False(GameManager.inventory.Contains("Bucket"));
        // The handles are used in order, first then second.
        Engine.ClickWorld(P(3, 0));
        Engine.ClickWorld(P(3, -2));
        Assert.True(Flag("Handle1Used") && Flag("Handle2Used"));
        Assert.True(GameObject.FindGameObjectWithTag("BucketFilledWithRope").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0, GameObject.FindGameObjectWithTag("HSbucketFilled").layer);

        // The lab, bottles held: the four bottles poured, then the beaker knobs.
        foreach (string b in new[] { "RedBottle", "BlueBottle", "WhiteBottle", "GreenBottle", "GreenPowder" }) GameManager.inventory.AddItem(b);
        GameObject dial = null, dial2 = null;
        Room("WizardLab", () =>
        {
            GreenBottle green = Spot<GreenBottle>(P(-6, 4), true);
            (green.HSBottle, green.WaterL, green.WaterS) = (green.GetComponent<Hotspot>(), Sprite(), Sprite());
            RedBottle red = Spot<RedBottle>(P(-4, 4), true);
            (red.HSBottle, red.WaterL, red.WaterS) = (red.GetComponent<Hotspot>(), Sprite(), Sprite());
            BlueBottle blue = Spot<BlueBottle>(P(-2, 4), true);
            (blue.HSBottle, blue.WaterL, blue.WaterS) = (blue.GetComponent<Hotspot>(), Sprite(), Sprite());
            WhiteBottle white = Spot<WhiteBottle>(P(0, 4), true);
            (white.HSBottle, white.WaterL, white.WaterS) = (white.GetComponent<Hotspot>(), Sprite(), Sprite());
            Obj<CheckAllBottles>(P(9, 9));
            // The knob order gives red at x = -6, blue at -4, green at -2 and white at 0, all at y
            // = 2.
            string[] colours = { "Red", "Blue", "Green", "White" };
            for (int k = 0; k < 4; k++)
            {
                BekerKnob knob = Obj<BekerKnob>(P(2 * k - 6, 2));
                (knob.varName, knob.varNameTochk) = (colours[k] + "KnobDone", colours[k] + "BottleUsed");
            }
            // The all-knobs hotspot sits at (4, 2) and is clicked once all the beakers are set.
            Spot<AllKnobsDone>(P(4, 2));
            // Colorizer one: the grey jewel on its holder, the dial tints it, the coloured jewel is taken.
            dial = Dial(P(4, -2), false);
            dial.AddComponent<Colorizer>().sr = Sprite();
            IntJewel holder = Spot<IntJewel>(P(-6, -2), true);
            (holder.hSpot, holder.sprt, holder.rotator) = (holder.gameObject, Sprite().gameObject, dial);
            fixedjewel jewel = Obj<fixedjewel>(P(-3, -2));
            (jewel.rotator, jewel.hSpot) = (dial, holder.gameObject);
            // The tinted jewel's collider starts off, so it can only be taken after the holder and
            // dial have done their part.
            jewel.GetComponent<BoxCollider2D>().enabled = false;
            // Colorizer two: the knobs set the tint, half a turn gives the full colour.
            dial2 = Dial(P(4, -6), true);
            JewelDefaultInt take = Spot<JewelDefaultInt>(P(-4, -6));
            (take.s_jewel, take.rotator) = (Sprite(), dial2.transform);
            // The take spot is built without the item flag, so ItemJewelInt is attached here by
            // hand and itemName stays null.
            take.GetComponent<Hotspot>().itemInteraction = take.gameObject.AddComponent<ItemJewelInt>();
            // The item script, the dial's Jewel_Colorizer and the click script share one sprite:
            // the tint the dial sets is the jewel that is taken.
            take.GetComponent<ItemJewelInt>().s_jewel = dial2.AddComponent<Jewel_Colorizer>().s_jewel = take.s_jewel;
        });
        // The red knob is clicked before any bottle is poured.
        Engine.ClickWorld(P(-6, 2));
        Assert.Equal("I need to fill the beaker first.", Speech);
        // The powder on the green bottle only draws speech. The bottle is not used, as the next
        // flag check confirms.
        Use("GreenPowder", P(-6, 4));
        Assert.Equal("The powder alone won't do. It needs water.", Speech);
        Use("RedBottle", P(-4, 4));
        Use("BlueBottle", P(-2, 4));
        Use("WhiteBottle", P(0, 4));
        // After three bottles neither the all-bottles flag nor the green one is set.
        Assert.False(Flag("AllBottlesUsed") || Flag("GreenBottleUsed"));
        Use("GreenBottle", P(-6, 4));
        Assert.True(Flag("AllBottlesUsed") && Flag("AllPowderBottlesUsed"));
        Assert.False(GameManager.inventory.Contains("GreenBottle"));
        // Red, blue and green knobs are set; white (x = 0) is left for later.
        for (int k = 0; k < 3; k++) Engine.ClickWorld(P(2 * k - 6, 2));
        // With white unset, the jewel is refused and stays in the inventory.
        Use("Jewel1", P(-6, -2));   // the white beaker is not set yet
        Assert.Equal("I have to adjust the beakers first.", Speech);
        Assert.True(GameManager.inventory.Contains("Jewel1"));
        // The white knob, then the all-knobs hotspot.
        Engine.ClickWorld(P(0, 2));
        Engine.ClickWorld(P(4, 2));
        Assert.True(Flag("AllKnobsDone"));
        Use("Jewel1", P(-6, -2));
        Assert.False(GameManager.inventory.Contains("Jewel1"));
        // Turn the first dial 210 degrees before taking the tinted jewel.
        Turn(dial, 210);
        Engine.ClickWorld(P(-3, -2));
        Assert.True(GameManager.inventory.Contains("PurpleJewel") && GameManager.GetInvItem("PurpleJewel").picked);

        // Colorizer two: green beaker off (red, blue and white tint pink), jewel in, half a turn.
        Engine.Wait(0.5f);
        // A second click on the green knob (x = -2) turns that beaker off again.
        Engine.ClickWorld(P(-2, 2));
        // Jewel2 was picked up at the start of this test.
        Use("Jewel2", P(-4, -6));
        Assert.True(Flag("JewelFixed"));
        // Half a turn: the dial's mouse circles 180 degrees.
        Turn(dial2, 180);
        Engine.ClickWorld(P(-4, -6));
        Assert.True(Flag("PinkJewelPicked") && GameManager.inventory.Contains("PinkJewel"));
        NoExceptions();
    }

    [Fact]
    public void MaxHouseCabinetsFeederMailboxLockRingAndScroll()
    {
        Room("MaxHouse");
        GameManager.VarManager.SetBool("ChestPuzzleAttic", true);   // chapter one is behind

        // Nine-button cabinet: 1, 5, 6 and 9 down shows the honey, which the cabinet then gives.
        Sprite up = new Sprite { name = "Up" }, down = new Sprite { name = "Down" };
        Room("WizardHouseInterior", () =>
        {
            for (int b = 1; b <= 9; b++)
            {
                // Buttons are laid out by b % 3 × 2 - 2 and b / 3 × 2 - 2: b = 1 is (0, -2), 5 is
                // (2, 0), 6 is (-2, 2) and 9 is (-2, 4).
                ButtonToggle button = Obj<ButtonToggle>(P(b % 3 * 2 - 2, b / 3 * 2 - 2));
                (button.btnUp, button.btnDown, button.tag) = (up, down, "Btn" + b);
                button.GetComponent<SpriteRenderer>().sprite = up;
            }
            // Both the cabinet region and the honey sprite start hidden; the honey is found by its
            // tag later.
            Sprite("CabinetRegion").enabled = Sprite("HoneyBottleS").enabled = false;
            // The check compares the buttons against the down sprite.
            CheckButtonPuzzle check = Obj<CheckButtonPuzzle>(P(9, 9), typeof(Interaction));
            (check.buttonDown, check.j) = (down, check.GetComponent<Interaction>());
            CabinetBD cabinet = Spot<CabinetBD>(P(6, 4));
            cabinet.j = cabinet.gameObject.AddComponent<AddInv>();
            cabinet.GetComponent<AddInv>().itemname = new[] { "Honey" };
        });
        // Button 2 is pressed twice, down then up again, so the buttons left down are 1, 5, 6 and
        // 9.
        foreach (int b in new[] { 1, 5, 2, 6, 9, 2 }) Engine.ClickWorld(P(b % 3 * 2 - 2, b / 3 * 2 - 2));
        Assert.True(Flag("CabinetPuzzleBD"));
        // The honey is expected to show half a second after the solve.
        Engine.Wait(0.5f);
        Assert.True(GameObject.FindGameObjectWithTag("HoneyBottleS").GetComponent<SpriteRenderer>().enabled);
        Engine.ClickWorld(P(6, 4));
        Assert.True(GameManager.inventory.Contains("Honey"));

        // Bird feeder: raw seeds are refused, honeyed seeds (combined from the two) are laid out.
        GameManager.inventory.AddItem("CornSeedsRaw");
        SeedsPlate plate = null;
        // The plate is an item hotspot that takes any item name, with a hidden corn sprite it
        // enables.
        Room("WizardhouseExterior", () => { plate = Spot<SeedsPlate>(P(0, 0), true); (plate.corn, plate.HSseedplate) = (Sprite(), plate.GetComponent<Hotspot>()); });
        Use("CornSeedsRaw", P(0, 0));
        Assert.Equal("The seeds need to be mixed with honey first.", Speech);
        // The honeyed seeds are added straight to the inventory here, not combined.
        GameManager.inventory.AddItem("CornSeeds");
        Use("CornSeeds", P(0, 0));
        Assert.True(Flag("SeedsUsed") && plate.corn.enabled);
        Assert.False(GameManager.inventory.Contains("CornSeeds"));

        // Mailbox: turn the ring to each piece's window and slide the piece home; four open it.
        GameObject ring = null;
        Room("MailboxPuzzle", () =>
        {
            // The ring is a mouse-turned dial with its collider on.
            ring = Dial(P(0, 0), true);
            CheckPuzzleMailbox box = Obj<CheckPuzzleMailbox>(P(9, 9), typeof(AudioSource));
            GameObject[] pieces = new GameObject[4];
            for (int k = 0; k < 4; k++)
            {
                // The explicit extras give each piece a box collider, polygon collider, rigidbody,
                // slider joint and drag scripts, and no audio source. The pieces sit at y = 3, 1,
                // -1, -3.
                CheckMailboxRotator piece = Obj<CheckMailboxRotator>(P(-7, 3 - 2 * k), typeof(SpriteRenderer), typeof(BoxCollider2D),
                    typeof(PolygonCollider2D), typeof(Rigidbody2D), typeof(SliderJoint2D), typeof(SimpleDrag), typeof(DragSound));
                (piece.rotator, piece.angleA, piece.angleB) = (ring, 90 * k + 25, 90 * k + 35);
                // Each joint is anchored two units right of its piece at x = -5, with limits -2 to
                // 0, so the drag from x = -7 to -5 spans the full slide.
                SliderJoint2D joint = piece.GetComponent<SliderJoint2D>();
                (joint.connectedAnchor, joint.useLimits, joint.limits) = (new Vector2(-5, 3 - 2 * k), true, new JointTranslationLimits2D { min = -2, max = 0 });
                pieces[k] = piece.gameObject;
            }
            (box.p1, box.p2, box.p3, box.p4) = (pieces[0], pieces[1], pieces[2], pieces[3]);
        });
        for (int k = 0; k < 4; k++)
        {
            // The cumulative turns of 30, 120, 210 and 300 degrees each fall inside piece k's
            // window of 90k + 25 to 90k + 35.
            Turn(ring, k == 0 ? 30 : 90);
            Drag(P(-7, 3 - 2 * k), P(-5, 3 - 2 * k));
        }
        Assert.True(Flag("MailBoxOpened"));
        // After 0.6 s the open mailbox is expected to lead back to MaxHouse.
        Engine.Wait(0.6f);
        Assert.Equal("MaxHouse", Scene);

        // Max's house: the cabinet number lock, the blue jewel and the symbol ring, the ink scroll.
        GameManager.inventory.AddItem("BlueJewel");
        // Both items are held before the room is built so they can be used on its hotspots.
        GameManager.inventory.AddItem("InkBottle");
        NumberPuzzle[] lockDials = new NumberPuzzle[4];
        RotateAround[] parts = new RotateAround[3];
        TextMesh secret = null;
        CheckPiece ringCheck = null;
        Room("MaxHouseInt", () =>
        {
            // Ten faces named 0 to 9 for the number dials.
            Sprite[] faces = Enumerable.Range(0, 10).Select(n => new Sprite { name = n.ToString() }).ToArray();
            CheckNumberPuzzle check = Obj<CheckNumberPuzzle>(P(9, 9), typeof(Interaction));
            check.i = check.GetComponent<Interaction>();
            // Four dials at x = -3, -1, 1, 3, y = 4, with codes 3, 1, 4, 1.
            for (int d = 0; d < 4; d++) (lockDials[d] = Obj<NumberPuzzle>(P(2 * d - 3, 4))).code = new[] { 3, 1, 4, 1 }[d];
            foreach (NumberPuzzle d in lockDials)
                (d.images, d.j, d.obj1, d.obj2, d.obj3, d.obj4) = (faces, check.i, lockDials[0].gameObject, lockDials[1].gameObject, lockDials[2].gameObject, lockDials[3].gameObject);
            (check.obj1, check.obj2, check.obj3, check.obj4) = (lockDials[0].gameObject, lockDials[1].gameObject, lockDials[2].gameObject, lockDials[3].gameObject);

            // The eye takes only BlueJewel; its camera change is a plain Interaction.
            MissingJewel eye = Spot<MissingJewel>(P(-6, 0), true, "BlueJewel");
            (eye.sr, eye.hs, eye.camChange) = (Sprite(), eye.GetComponent<Hotspot>(), eye.gameObject.AddComponent<Interaction>());
            Transform centre = new GameObject("RingCentre").transform;
            centre.position = P(0, -1);
            // The ring check gives the Lense through its own AddInv once the puzzle is done.
            CheckPiece checkPiece = ringCheck = Obj<CheckPiece>(P(0, -1), typeof(AudioSource), typeof(AddInv));
            (checkPiece.doneint, checkPiece.GetComponent<AddInv>().itemname) = (checkPiece.GetComponent<AddInv>(), new[] { "Lense" });
            for (int k = 0; k < 3; k++)
            {
                // The three pieces start at x = 2, 0, -2, y = -3, orbiting the centre at (0, -1)
                // with radius 2.
                parts[k] = Obj<RotateAround>(P(2 - 2 * k, -3), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(PolygonCollider2D), typeof(SliderJoint2D));
                (parts[k].target, parts[k].fRadius, parts[k].name) = (centre, 2, "piece" + k);
                // The polygon colliders stay off until each piece has been dragged.
                parts[k].GetComponent<PolygonCollider2D>().enabled = false;
            }
            (checkPiece.p1, checkPiece.p2, checkPiece.p3) = (parts[0].gameObject, parts[1].gameObject, parts[2].gameObject);

            ScrollInteraction scroll = Spot<ScrollInteraction>(P(6, -3), true, "InkBottle");
            scroll.text = new GameObject("Ink").transform;
            // The ink has two sprite lines under it.
            for (int n = 0; n < 2; n++) GameScenes.Child(scroll.text.gameObject, "Line", typeof(SpriteRenderer));
            secret = Obj<TextTyper>(P(9, -9), typeof(TextMesh), typeof(AudioSource)).GetComponent<TextMesh>();
            // The text is preset, and the test expects it unchanged after the typing finishes.
            secret.text = "Max";
        });
        for (int d = 0; d < 4; d++)
            for (int n = 0; n < lockDials[d].code; n++) Engine.ClickWorld(lockDials[d].transform.position);
        Assert.True(Flag("CabPuzzleDone"));
        Engine.ClickWorld(lockDials[0].transform.position);   // a solved lock stays put
        Assert.True(lockDials[0].done);

        Use("BlueJewel", P(-6, 0));
        Assert.True(Flag("BlueEyeJewelUsed"));
        Assert.False(GameManager.inventory.Contains("BlueJewel"));
        // One second after the jewel is placed, the ring pieces are dragged.
        Engine.Wait(1f);
        // Each piece dragged round the ring leaves the check collider, in order.
        foreach (RotateAround part in parts)
        {
            // The target lies three units left of the centre, past the radius of 2. The test
            // checks only that the piece ends level with the centre, at y = -1, to three places.
            Drag(part.transform.position, P(-3, -1), 20);
            Assert.Equal(-1, part.transform.position.y, 3);
            part.GetComponent<PolygonCollider2D>().enabled = true;
            // The collider is enabled only now, and the exit is delivered by SendMessage, so the
            // check sees the pieces leave one at a time in parts order.
            ringCheck.SendMessage("OnCollisionExit2D", new Collision2D(part.GetComponent<PolygonCollider2D>()));
        }
        // One frame for the check to act before the flag and the Lense are checked.
        Engine.Step();
        Assert.True(Flag("SymbolPuzzleDone"));
        Assert.True(GameManager.inventory.Contains("Lense"));

        Use("InkBottle", P(6, -3));
        Assert.True(Flag("InvisibleInkUsed"));
        // Using the ink pauses the game, and after 5 s the state is expected back to Normal.
        Assert.Equal(States.Paused, GameManager.state);
        Engine.Wait(5f);
        Assert.Equal(States.Normal, GameManager.state);
        Assert.Equal("Max", secret.text);
        Assert.True(Flag("SecretTextWritten"));
        NoExceptions();
    }

    [Fact]
    public void JewelBoardSliderAtItsMiddleStopFreesTheMiddleJewels()
    {
        CheckJewelPosition board = null;
        SimpleDrag[] jewels = null;
        Room("Dungeon", () =>
        {
            board = Obj<CheckJewelPosition>(P(9, -9), typeof(AudioSource));
            // The board is tagged so it can be found by tag.
            board.tag = "CheckJewelPos";
            (board.jewel1, board.jewel2, board.jewel3) = (Obj<CircleCollider2D>(P(9, 9)), Obj<CircleCollider2D>(P(9, 9)), Obj<CircleCollider2D>(P(9, 9)));
            // With the joint anchored at x = 0.5, the start x of -1.001118 gives a translation of
            // -1.001118 - 0.5 = -1.501118, the lower limit: the slider starts at its lower stop.
            board.slider = Obj<SimpleDrag>(P(-1.001118f, 0), typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(SliderJoint2D)).gameObject;
            SliderJoint2D joint = board.slider.GetComponent<SliderJoint2D>();
            (joint.connectedAnchor, joint.useLimits) = (new Vector2(0.5f, 0), true);
            joint.limits = new JointTranslationLimits2D { min = -1.501118f, max = 0.605f };
            // Five parent slots p1 to p5.
            board.Parents = new[] { "p1", "p2", "p3", "p4", "p5" }.Select(n => new GameObject(n)).ToArray();
            // Jewels sit only under p1, p2 and p5 (indices 0, 1, 4), each with a position check
            // and a drag script.
            board.Childs = new[] { 0, 1, 4 }.Select(k => GameScenes.Child(board.Parents[k], "Jewel", typeof(CheckJewelPos), typeof(SimpleDrag))).ToArray();
            jewels = board.Childs.Select(c => c.GetComponent<SimpleDrag>()).ToArray();
        });
        // All three jewels are marked placed before the checks run.
        foreach (string jewel in new[] { "Pink", "Purple", "Brown" }) GameManager.VarManager.SetBool(jewel + "JewelPlacedOnPuzzle", true);
        // Every jewel reports its trigger stay once, and the next Step lets the board apply it.
        foreach (GameObject c in board.Childs) c.SendMessage("OnTriggerStay2D");
        Engine.Step();
        Assert.Equal(new[] { false, false, true }, jewels.Select(j => j.enabled));   // lower stop: p1 and p2 locked

        // Dragged to the middle, the slider snaps to a translation of -0.5, near the stop at -0.45.
        Drag(board.slider.transform.position, P(0, 0));
        // One frame for the board to re-evaluate the locks at the new slider position.
        Engine.Step();
        Assert.Equal(new[] { false, true, false }, jewels.Select(j => j.enabled));   // middle stop: p1 and p5 locked
    }

    [Fact]
    public void FinalBoardSlidersAndEnding()
    {
        Room("WizardLab");
        // Each item is both added and marked picked, as earlier chapters would leave it.
        foreach (string j in new[] { "PinkJewel", "PurpleJewel", "BrownJewel", "Lense" })
        {
            GameManager.inventory.AddItem(j);
            GameManager.GetInvItem(j).picked = true;
        }
        CustomDrag[] pieces = new CustomDrag[5];
        ColliderScript[] slots = new ColliderScript[3];
        GameCamera endCam = null;
        Room("Dungeon", () =>
        {
            PuzzleActivator pa = Obj<PuzzleActivator>(P(9, 9), typeof(BoxCollider2D));
            pa.mainSlider = pa.GetComponent<BoxCollider2D>();
            // The main slider's collider starts off; the test expects the pieces to wake only once
            // the lens is used.
            pa.mainSlider.enabled = false;
            // The jewel slots of the board show only once the jewels are held (CheckJewelPosition).
            CheckJewelPosition board = Obj<CheckJewelPosition>(P(9, -9), typeof(AudioSource));
            board.tag = "CheckJewelPos";
            // dynamic lets one local function set jewlPlacement, hs and pa on the three jewel slot
            // types by name. A type without one of those members fails only at run time.
            Hotspot Slot<T>(float x) where T : Interaction
            {
                dynamic on = Spot<T>(P(x, -3), true);
                (on.jewlPlacement, on.hs, on.pa) = (Sprite(), on.GetComponent<Hotspot>(), pa);
                // Each placement sprite gets an Empty child sprite.
                GameScenes.Child(on.jewlPlacement.gameObject, "Empty", typeof(SpriteRenderer));
                // The slots start off; the board is expected to turn them on once the jewels are
                // held.
                on.hs.TurnOff();
                return on.hs;
            }
            (board.HSjewelPink, board.HSjewelPurple, board.HSjewelBrown) = (Slot<OnPinkJewel>(-4), Slot<OnPurpleJewel>(-2), Slot<OnBrownJewel>(0));
            OnSymbols symbols = Spot<OnSymbols>(P(4, -3), true);
            (symbols.symobols, symbols.symbols, symbols.pa) = (Sprite(), symbols.GetComponent<Hotspot>(), pa);

            // The sliders: five pieces parked at the top, three slots below.
            JewelPuzzleCheck check = Obj<JewelPuzzleCheck>(P(-9, 9), typeof(AudioSource));
            check.mainSlider = pa.mainSlider;
            for (int k = 0; k < 3; k++)
            {
                // The three slots are triggers at x = -1, 0, 1, y = 0.415, each with a rigidbody
                // for the check.
                slots[k] = Obj<ColliderScript>(P(k - 1, 0.415f), typeof(BoxCollider2D), typeof(Rigidbody2D));
                slots[k].GetComponent<BoxCollider2D>().isTrigger = true;
            }
            // The jewel pieces 0 to 2 start at x = -5, 4, 5, and the two other pieces at -3 and 3,
            // all at y = 1.52.
            float[] startX = { -5, 4, 5, -3, 3 };
            for (int k = 0; k < 5; k++)
            {
                pieces[k] = Obj<CustomDrag>(P(startX[k], 1.52f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Rigidbody2D), typeof(SliderJoint2D));
                (pieces[k].mainSlider, pieces[k].blocker, pieces[k].drag) = (pa.mainSlider, pa.mainSlider, true);
            }
            (pa.jewel1, pa.jewel2, pa.jewel3) = (pieces[0].GetComponent<BoxCollider2D>(), pieces[1].GetComponent<BoxCollider2D>(), pieces[2].GetComponent<BoxCollider2D>());
            // The three jewel colliders start off, which the test checks before and after the
            // lens.
            foreach (BoxCollider2D c in new[] { pa.jewel1, pa.jewel2, pa.jewel3 }) c.enabled = false;
            (check.s1, check.s2, check.s3, check.s4, check.s5) = (pieces[0].GetComponent<SliderJoint2D>(), pieces[1].GetComponent<SliderJoint2D>(),
                pieces[2].GetComponent<SliderJoint2D>(), pieces[3].GetComponent<SliderJoint2D>(), pieces[4].GetComponent<SliderJoint2D>());
            (check.b1, check.b2, check.b3) = (slots[0].GetComponent<Rigidbody2D>(), slots[1].GetComponent<Rigidbody2D>(), slots[2].GetComponent<Rigidbody2D>());
        });
        Holds("DungeonInterior", () =>
        {
            // The end camera sits at (2, 1) with an orthographic size of 2, which the main camera
            // is expected to match after the ending.
            endCam = Obj<GameCamera>(P(2, 1), typeof(Camera));
            endCam.GetComponent<Camera>().orthographicSize = 2;
            Obj<FinalCutsene>(P(0, 0), typeof(SpriteRenderer)).targetCam = endCam;
            Obj<DungeonInteriorStart>(P(0, 0), typeof(SpriteRenderer));
            // EndGame is built with ResetGame beside it and is invoked by hand at the end.
            Obj<EndGame>(P(0, 0), typeof(ResetGame));
        });

        // Jewels on their slots, the lens on the symbols: the slider puzzle wakes.
        Use("PinkJewel", P(-4, -3));
        // Each jewel goes on its own slot: pink at x = -4, purple at -2, brown at 0.
        Use("PurpleJewel", P(-2, -3));
        Use("BrownJewel", P(0, -3));
        Assert.True(Flag("AllJewelsPlaced"));
        Assert.False(GameManager.inventory.Contains("BrownJewel"));
        // Placing the jewels alone must not wake the pieces.
        Assert.False(pieces[0].GetComponent<BoxCollider2D>().enabled);
        // The lens on the symbols wakes the puzzle and enables the pieces' colliders.
        Use("Lense", P(4, -3));
        Assert.True(Flag("SymbolsDecoded") && Flag("JewelPuzzleActivated"));
        Assert.True(pieces[0].GetComponent<BoxCollider2D>().enabled);

        // Each jewel slid down into its slot, the two other pieces pushed to -2 and 2.2.
        for (int k = 0; k < 3; k++)
        {
            CustomDrag piece = pieces[k];
            // The press on the piece gets one frame before the mouse moves onto its slot.
            Engine.mousePosition = Camera.main.WorldToScreenPoint(piece.transform.position);
            Engine.mouseButton = true;
            Engine.Step();
            Engine.mousePosition = Camera.main.WorldToScreenPoint(slots[k].transform.position);
            // Forty frames with the button held let the drag reach the slot.
            Engine.Step(40);
            for (int step = 0; step < 2; step++)   // two physics steps over the free slot
                piece.SendMessage("OnTriggerStay2D", slots[k].GetComponent<BoxCollider2D>());
            Engine.mouseButton = false;
            Engine.Step();
            // Each slot is expected to report busy once its piece is released on it.
            Assert.True(slots[k].isBusy);
        }
        // The first of the two other pieces alone does not finish the puzzle; the second completes
        // it.
        Drag(pieces[3].transform.position, P(-2, 1.52f));
        Assert.False(Flag("FinalPuzzleDone"));
        Drag(pieces[4].transform.position, P(2.2f, 1.52f));
        Assert.True(Flag("FinalPuzzleDone"));
        // One second after the solve, the game moves to DungeonInterior.
        Engine.Wait(1f);
        Assert.Equal("DungeonInterior", Scene);

        // The ending: the camera closes in, the end event calls EndGame: menu, progress reset.
        Engine.Wait(20f);
        // After 20 s the main camera is expected at the end camera's x and zoomed to size 2.
        Assert.Equal(endCam.position.x, Camera.main.transform.position.x, 3);
        Assert.Equal(2, Camera.main.orthographicSize, 3);
        // Invoke with a delay of 0 schedules Interact rather than calling it, so one Step follows
        // before the scene is checked.
        UnityEngine.Object.FindObjectOfType<EndGame>().Invoke("Interact", 0);
        Engine.Step();
        Assert.Equal("MenuScene", Scene);
        // The reset clears the story flags, the inventory and the picked marks.
        Assert.False(Flag("FinalPuzzleDone") || Flag("GameFinished"));
        Assert.Empty(GameManager.inventory.items);
        Assert.False(GameManager.GetInvItem("PinkJewel").picked);

        // The save written on the way in is gone: Play begins a new game.
        Engine.Wait(4f);
        // The menu is given 4 s before Play is clicked.
        Engine.ClickWorld(GameObject.Find("Play").transform.position);
        Engine.Step();
        // Play starts from the first scene, with none of the ending's progress.
        Assert.Equal("BoatSceneDialogues", Scene);
        Assert.False(Flag("FinalPuzzleDone") || GameManager.GetInvItem("PinkJewel").picked);
        NoExceptions();
    }
}
