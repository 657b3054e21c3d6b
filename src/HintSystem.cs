/*
 * Picks one localized hint line that matches the player's progress and writes it into the shared
 * hint text component. CalculateHint reads the current GameState from GameManager.VarManager and
 * hands off to one helper per state. Each helper walks a nested tree of inventory checks and saved
 * boolean flags, and the first branch that matches looks up a SmartLocalization key and passes the
 * string to GameManager.hintText.SetText. Nothing is returned, so a branch that sets nothing
 * leaves the previous hint on screen. Helpers also call each other, which lets the mute-gate state
 * fall through to the house hints once the main door is open.
 */
using UnityEngine;
using SmartLocalization;

public class HintSystem
{
    public static bool hint = true;

    /// <summary>
    /// Every working member is static and reads shared GameManager state, so an instance carries
    /// nothing of its own.
    /// </summary>
    public HintSystem()
    { }
    /// <summary>
    /// Expects GameManager.VarManager, GameManager.inventory and GameManager.hintText to be ready,
    /// since every branch reads them directly. It can be called again at any time to refresh the
    /// hint, because each call recomputes the hint from current flags and inventory alone.
    /// </summary>
    public static void CalculateHint()
    {
        switch (GameManager.VarManager.state)
        {
            case GameState.BoatScene:
                GetBoatSceneHint();
                break;
            case GameState.MuteGate_NoScareCrow:
                GetMuteGateHintNoScarecrow();
                break;
            case GameState.House_UpperRoomLocked:
                GetHouseUpperRoomLockedHint();
                break;
            // The attic-locked state is routed to the upper-room-opened helper, so it shares the
            // ladder, dagger and trapdoor hints.
            case GameState.House_AtticLocked:
                GetHouseUpperRoomOpenedHint();
                break;
            case GameState.House_AttickOpened:
                GetAtticOpendHint();
                break;
            case GameState.ScareCrowDone_SpiderNotDone:
                ScareCrowDone_SpiderNotDoneHint();
                break;
            case GameState.OlsenGame:
                GetOlsonHint();
                break;
            case GameState.Devilwood:
                GetDevilwoodHint();
                break;
            // Any state without a case here leaves the current hint text untouched.
            default:
                break;
        }
    }

    /// <summary>
    /// Order decides the result. Holding BambooStick, BrokenOar and BoatRope together gives the
    /// NeedBamboo key even if CombinedOar is also held. CombinedOar alone gives Ready.
    /// CabinPuzzleDone is tested only when neither of those applies, and LockCode is the fallback.
    /// </summary>
    private static void GetBoatSceneHint()
    {
        if (GameManager.inventory.Contains("BambooStick") && GameManager.inventory.Contains("BrokenOar") && GameManager.inventory.Contains("BoatRope"))
        {
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Boat.NeedBamboo"));
        }
        else if (GameManager.inventory.Contains("CombinedOar"))
        {
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Boat.Ready"));
        }
        else if (GameManager.VarManager.GetBool("CabinPuzzleDone"))
        {
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Boat.Nothing"));
        }
        else
        {
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Boat.LockCode"));
        }
    }

    #region BambooMuteHint

    /// <summary>
    /// Until MainDoorOpened is set, the hint is only about the key. After that it reuses the house
    /// helpers, choosing one by the UpperRoomOpened and TrapdoorOpened flags.
    /// </summary>
    private static void GetMuteGateHintNoScarecrow()
    {
        if (!GameManager.VarManager.GetBool("MainDoorOpened"))
        {
            if (GameManager.inventory.Contains("MaindoorKey"))
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.MuteGateNS.KeyIHave"));
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.MuteGateNS.NeedKey"));
            }
        }
        else
        {
            // A TrapdoorOpened flag is only consulted once UpperRoomOpened is true, so an opened
            // trapdoor with a locked upper room still yields the locked-room hints.
            if (GameManager.VarManager.GetBool("UpperRoomOpened"))
            {
                if (GameManager.VarManager.GetBool("TrapdoorOpened"))
                {
                    GetAtticOpendHint();
                }
                else
                {
                    GetHouseUpperRoomOpenedHint();
                }
            }
            else
            {
                GetHouseUpperRoomLockedHint();
            }
        }
    }

    #endregion

    #region HouseHint

    /// <summary>
    /// The first test that holds wins. The order is bedroom not yet open, then all medals placed,
    /// then all four medals held, then statue puzzle done, with OpenStatue as the fallback. So
    /// holding MedalPaw, MedalSun, MedalFire and MedalDragon gives SeePainting whether or not
    /// StatuePuzzleDone is set.
    /// </summary>
    private static void GetHouseUpperRoomLockedHint()
    {
        if (!GameManager.VarManager.GetBool("BedroomOpened"))
        {
            if (GameManager.VarManager.GetBool("KitchenChestOpened"))
            {
                if (GameManager.inventory.Contains("BedroomKey"))
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.CheckFF"));
                }
                else
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.ExamineTrunk"));
                }
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.NeedTrunkOpen"));
            }
        }
        else if (GameManager.VarManager.GetBool("AllMedalsPlaced")) 
        {
            // Reached only with BedroomOpened and AllMedalsPlaced both true. Holding UpperRoomKey
            // takes priority, then KeyHoleKeyDone chooses between CheckTable and TurnKey.
            if (GameManager.inventory.Contains("UpperRoomKey"))
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.KeyIHave"));
            }
            else if (!GameManager.VarManager.GetBool("KeyHoleKeyDone"))
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.CheckTable"));
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.TurnKey"));
            }
            
        }
        else if (GameManager.inventory.Contains("MedalPaw") && GameManager.inventory.Contains("MedalSun") && GameManager.inventory.Contains("MedalFire") && GameManager.inventory.Contains("MedalDragon"))
        {
            // This test runs before StatuePuzzleDone is checked, so collecting every medal
            // overrides the statue hints.
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.SeePainting"));
        }
        else if (GameManager.VarManager.GetBool("StatuePuzzleDone"))
        {
            // With MedalDragon missing and no Pouch in the inventory, neither inner branch sets
            // text, so the previous hint stays visible.
            if (!GameManager.inventory.Contains("MedalDragon"))
            {
                if (GameManager.inventory.Contains("Pouch"))
                {
                    // A Pouch without a Dagger gives PickDagger. Holding both gives OpenPouch.
                    if (GameManager.inventory.Contains("Dagger"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.OpenPouch"));
                    }
                    else
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.PickDagger"));
                    }
                }
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.LocMedal"));
            }
        }
        else
        {
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseURLocked.OpenStatue"));
        }
    }

    /// <summary>
    /// TrapdoorLadderPlaced splits the hints. Once the ladder is placed, DaggerUsedOnCloth decides
    /// between UseDagger and TrapdoorJam. Before that, holding a Ladder decides between UseLadder
    /// and GetLadder.
    /// </summary>
    private static void GetHouseUpperRoomOpenedHint()
    {
        if (GameManager.VarManager.GetBool("TrapdoorLadderPlaced"))
        {
            if (GameManager.VarManager.GetBool("DaggerUsedOnCloth"))
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseUROpen.TrapdoorJam"));
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseUROpen.UseDagger"));
            }
        }
        else
        {
            if (GameManager.inventory.Contains("Ladder"))
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseUROpen.UseLadder"));
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.HouseUROpen.GetLadder"));
            }
        }
    }


    /// <summary>
    /// Holding ScarecrowChest and having the ChestDone flag lead to the same two checks. Example:
    /// with Helm and Hat held but not Gloves, and HelmDone false, the result is GetItems. With
    /// Helm, Hat and Gloves all held, the result is ScareCrow.
    /// </summary>
    private static void GetAtticOpendHint()
    {
        if (GameManager.inventory.Contains("ScarecrowChest"))
        {
            if (GameManager.inventory.Contains("Helm") && GameManager.inventory.Contains("Hat") && GameManager.inventory.Contains("Gloves"))
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.ScareCrow"));
            }
            else
            {
                // If any of the three items is missing from the inventory but HelmDone, HatDone
                // and GlovesDone are all true, no text is set and the old hint remains.
                if (!GameManager.VarManager.GetBool("HelmDone") || !GameManager.VarManager.GetBool("HatDone") || !GameManager.VarManager.GetBool("GlovesDone"))
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.GetItems"));
                }
            }
        }
        else
        {
            // Without the chest in the inventory, the ChestDone flag stands in for it and the same
            // item checks follow.
            if (GameManager.VarManager.GetBool("ChestDone"))
            {
                if (GameManager.inventory.Contains("Helm") && GameManager.inventory.Contains("Hat") && GameManager.inventory.Contains("Gloves"))
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.ScareCrow"));
                }
                else 
                {
                    if (!GameManager.VarManager.GetBool("HelmDone") || !GameManager.VarManager.GetBool("HatDone") || !GameManager.VarManager.GetBool("GlovesDone"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.GetItems"));
                    }
                }
            }
            else
            {
                // A TornSack is checked before a Sack, so holding both gives CombineTornSack.
                // Straw only matters once a Sack is held.
                if (GameManager.inventory.Contains("TornSack"))
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.CombineTornSack"));
                }
                else
                {
                    if (GameManager.inventory.Contains("Sack"))
                    {
                        if (GameManager.inventory.Contains("Straw"))
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.StuffHey"));
                        }
                        else
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.PickHey"));
                        }
                    }
                    else
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.AtticOpen.PickSack"));
                    }
                }
            }
        }

    }
    #endregion

    #region ScareCrowSpider

    /// <summary>
    /// SpiderUsedOnGate overrides everything else and gives SolveSpider. Otherwise the steps follow
    /// the chain of firewood, then pot, then the items placed in the pot, each gated by its own
    /// flag.
    /// </summary>
    private static void ScareCrowDone_SpiderNotDoneHint()
    {
        if (GameManager.VarManager.GetBool("SpiderUsedOnGate"))
        {
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.SolveSpider"));
        }
        else
        {
            if (GameManager.VarManager.GetBool("FirewoodUsed"))
            {
                if (GameManager.VarManager.GetBool("PotUsed"))
                {
                    // Inventory is checked before progress flags, in the order Egg, FilledPot,
                    // Spider. So holding an Egg gives PutEgg even if EggUsed is already true.
                    if (GameManager.inventory.Contains("Egg"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PutEgg"));
                    }
                    else if (GameManager.inventory.Contains("FilledPot"))
                    {
                        // ChestPuzzleAttic decides whether the filled pot can be placed now
                        // (PutMelted) or the chest puzzle comes first (PuzzleChest).
                        if (GameManager.VarManager.GetBool("ChestPuzzleAttic"))
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PutMelted"));
                        }
                        else
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PuzzleChest"));
                        }
                    }
                    else if (GameManager.inventory.Contains("Spider"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PutSpider"));
                    }
                    else if (GameManager.VarManager.GetBool("EggUsed"))
                    {
                        // Reached with no Egg, FilledPot or Spider held. With EggUsed and
                        // FilledPotUsed both true the hint is PickSpider. With only EggUsed the
                        // hint is PickMelted.
                        if (GameManager.VarManager.GetBool("FilledPotUsed"))
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PickSpider"));
                        }
                        else
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PickMelted"));
                        }
                    }
                    else
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PickEgg"));
                    }
                }
                else
                {
                    // PotUsed is false here, so the hint is either to place a held Pot or to fetch
                    // one.
                    if (GameManager.inventory.Contains("Pot"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PlacePot"));
                    }
                    else
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.Getpot"));
                    }
                }
            }
            else
            {
                // FiredWood outranks Wood, so holding both gives StartFire. Neither gives
                // PickWood.
                if (GameManager.inventory.Contains("FiredWood"))
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.StartFire"));
                }
                else
                {
                    if (GameManager.inventory.Contains("Wood"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.GetFire"));
                    }
                    else
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.SCDone.PickWood"));
                    }
                }
            }

        }
    }
    #endregion

    #region Olson
    /// <summary>
    /// EdgeDoorOpened splits the Olsen hints into before-door and after-door. Before the door
    /// opens, StorePuzzleDone and holding EdgeDoorKey decide the hint. After it opens,
    /// EdgeChestPuzzleDone, LadderRope and RopeLadderDone decide it.
    /// </summary>
    private static void GetOlsonHint()
    {
        if (GameManager.VarManager.GetBool("EdgeDoorOpened"))
        {
            if (GameManager.VarManager.GetBool("EdgeChestPuzzleDone"))
            {
                // Holding LadderRope wins over RopeLadderDone. Only once the rope is gone from the
                // inventory does the flag choose between ClimbDown and CheckChest.
                if (GameManager.inventory.Contains("LadderRope"))
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Olson.RopeLadder"));
                }
                else
                {
                    if(GameManager.VarManager.GetBool("RopeLadderDone"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Olson.ClimbDown"));
                    }
                    else
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Olson.CheckChest"));
                    }
                }
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Olson.PlayChest"));
            }
           
        }
        else
        {
            // The door is still closed. Without StorePuzzleDone the hint is CabinetAndPainting.
            // With it, holding EdgeDoorKey gives KeyHave, and otherwise CheckCabinet.
            if (GameManager.VarManager.GetBool("StorePuzzleDone"))
            {
                if (GameManager.inventory.Contains("EdgeDoorKey"))
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Olson.KeyHave"));
                }
                else
                {
                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Olson.CheckCabinet"));
                }
            }
            else
            {
                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Olson.CabinetAndPainting"));
            }
        }

        
    }
    #endregion

    #region Devilwood
    /// <summary>
    /// The tree gates on jewels first. Jewel2Picked and Jewel3Picked must both be true, or the hint
    /// is PickJungleJewel. Jewel1Picked then splits between the corn-seed chain and the bottle
    /// chain, and AllBottlesUsed leads into the coloured-jewel and symbol hints.
    /// </summary>
    private static void GetDevilwoodHint()
    {
        if (GameManager.VarManager.GetBool("Jewel2Picked") && GameManager.VarManager.GetBool("Jewel3Picked"))
        {
            if (GameManager.VarManager.GetBool("Jewel1Picked"))
            {
                if (GameManager.VarManager.GetBool("AllBottlesUsed"))
                {
                    // Holding all three coloured jewels is tested before any placed flags, so
                    // SymbolsDecoded alone then picks PlaceJewel or DecodeSymbols.
                    if (GameManager.VarManager.GetBool("PinkJewelPicked") && GameManager.VarManager.GetBool("PurpleJewelPicked")
                && GameManager.VarManager.GetBool("BrownJewelPicked"))
                    {
                        if (GameManager.VarManager.GetBool("SymbolsDecoded"))
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.PlaceJewel"));
                        }
                        else
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.DecodeSymbols"));
                        }
                    }
                    else if (GameManager.VarManager.GetBool("PurpleJewelPlaced") && GameManager.VarManager.GetBool("BrownJewelPlaced")
                         && GameManager.VarManager.GetBool("PinkJewelPlaced"))
                    {
                        // Reached when not all three jewels are flagged as picked but all three
                        // are flagged as placed, which gives SolvePuzzle.
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.SolvePuzzle"));
                    }
                    else
                    {
                        // Any other mix of picked and placed jewels lands here. SymbolsDecoded
                        // gives ColorizeJewels. Without it, the lens and then the mailbox, house
                        // and cabinet flags choose the hint.
                        if (GameManager.VarManager.GetBool("SymbolsDecoded"))
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.ColorizeJewels"));
                        }
                        else
                        {
                            // Holding the lens while undecoded gives the same decode hint as holding
                            // all three jewels does above.
                            if (GameManager.inventory.Contains("Lense"))
                            {
                                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.DecodeSymbols"));
                            }
                            else
                            {
                                // The mailbox, house and cabinet chain here matches the chain under
                                // //CabinetHints below. A change to one should go to both.
                                if (GameManager.VarManager.GetBool("MailBoxOpened"))
                                {
                                    if (GameManager.VarManager.GetBool("MaxHouseOpened"))
                                    {
                                        if (GameManager.VarManager.GetBool("CabPuzzleDone"))
                                        {
                                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.OldmanHead"));
                                        }
                                        else
                                        {
                                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.CombineSeeds"));
                                        }
                                    }
                                    else
                                    {
                                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.KeyIHave"));
                                    }
                                }
                                else
                                {
                                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.Mailbox"));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With AllBottlesUsed false, four held powders give WaterNeeded before bottles
                    // are considered. Four held bottles give ExamineLab. Only when all four
                    // per-colour used flags are true does the cabinet chain apply.
                    if (GameManager.inventory.Contains("RedPowder") && GameManager.inventory.Contains("BluePowder") &&
                        GameManager.inventory.Contains("WhitePowder") && GameManager.inventory.Contains("GreenPowder"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.WaterNeeded"));
                    }
                    else if (GameManager.inventory.Contains("RedBottle") && GameManager.inventory.Contains("BlueBottle") &&
                        GameManager.inventory.Contains("WhiteBottle") && GameManager.inventory.Contains("GreenBottle"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.ExamineLab"));
                    }
                    else if (GameManager.VarManager.GetBool("RedBottleUsed") && GameManager.VarManager.GetBool("BlueBottleUsed") &&
                        GameManager.VarManager.GetBool("WhiteBottleUsed") && GameManager.VarManager.GetBool("GreenBottleUsed"))
                    {
                        //CabinetHints

                        if (GameManager.VarManager.GetBool("MailBoxOpened"))
                        {
                            if (GameManager.VarManager.GetBool("MaxHouseOpened"))
                            {
                                if (GameManager.VarManager.GetBool("CabPuzzleDone"))
                                {
                                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.OldmanHead"));
                                }
                                else
                                {
                                    GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.CombineSeeds"));
                                }
                            }
                            else
                            {
                                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.KeyIHave"));
                            }
                        }
                        else
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.Mailbox"));
                        }
                    }
                    else
                    {
                        // Fallback when no full set matches. For example, holding only RedPowder
                        // and BluePowder with no bottles and no used flags gives PickPowsers.
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.PickPowsers"));
                    }
                }

            }
            else
            {
                // Jewel1Picked is false here. Raw seeds with Honey give CombineCornSeeds. Raw
                // seeds without Honey use CabinetPuzzleBD to choose between checking and opening
                // that cabinet.
                if (GameManager.inventory.Contains("CornSeedsRaw"))
                {
                    if (GameManager.inventory.Contains("Honey"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.CombineCornSeeds"));
                    }
                    else
                    {
                        if (GameManager.VarManager.GetBool("CabinetPuzzleBD"))
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.CheckCabinetBD"));
                        }
                        else
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.OpenCabinetBD"));
                        }
                    }
                }
                else
                {
                    // Prepared CornSeeds outrank the SeedsUsed flag, so they give PutInFeeder
                    // whenever they are held.
                    if (GameManager.inventory.Contains("CornSeeds"))
                    {
                        GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.PutInFeeder"));
                    }
                    else
                    {
                        if (GameManager.VarManager.GetBool("SeedsUsed"))
                        {
                            // After the seeds are used, the HallWay scene gets its own hint. This
                            // literal must match the scene name CurrentScene returns.
                            if (GameManager.CurrentScene() == "HallWay")
                            {
                                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.GoOutIn"));
                            }
                            else
                            {
                                GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.CheckBirdFeeder"));
                            }
                        }
                        else
                        {
                            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.CornSeedSack"));
                        }
                    }
                }
            }

        }
        else
        {
            GameManager.hintText.SetText(LanguageManager.Instance.GetTextValue("Hint.Devilwood.PickJungleJewel"));
        }
    }
    #endregion


    #region LastStage
    private static void GetLastStageHint()
    {

    }
    #endregion

}
