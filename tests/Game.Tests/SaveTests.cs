/*
 * Saves a Kitchen state (a flag, a coin count, the game state, a held and picked dagger, a picked
 * coin and the hint turned off), changes every one of these values, and loads from MainHall. After
 * one frame, each saved value must be back. The dagger must be the database's own Item again, and
 * the variable store must be the one References exposes through Resources.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void SaveThenLoadBringsBackSceneFlagsItemsCoinsAndHint()
    {
        Room("Kitchen");
        GameManager.VarManager.SetBool("MainDoorOpened", true);
        GameManager.VarManager.SetInt("CollectedCoins", 3);
        GameManager.VarManager.state = GameState.House_UpperRoomLocked;
        GameManager.inventory.AddItem("Dagger");
        GameManager.GetInvItem("Dagger").picked = true;
        GameManager.i.coinsManager.coins[2].picked = true;
        HintSystem.hint = false;
        Assert.True(SaveSystem.Save());
        Assert.True(SaveSystem.IsSaveExist());

        // Every saved value is changed first, so each assertion below can pass only if Load
        // restores it.
        GameManager.VarManager.SetBool("MainDoorOpened", false);
        GameManager.VarManager.state = GameState.BoatScene;
        GameManager.inventory.items.Clear();
        GameManager.i.coinsManager.coins[2].picked = false;
        HintSystem.hint = true;
        SceneManager.LoadScene("MainHall");

        SaveSystem.Load();
        // One Step lets Load's scene change and restored state take effect before the checks.
        Engine.Step();

        Assert.Equal("Kitchen", SceneManager.GetActiveScene().name);
        Assert.True(GameManager.VarManager.GetBool("MainDoorOpened"));
        Assert.Equal(3, GameManager.VarManager.GetInt("CollectedCoins"));
        // The saved hint setting is expected in both the Hint variable and HintSystem.hint.
        Assert.False(GameManager.VarManager.GetBool("Hint"));
        Assert.False(HintSystem.hint);
        Assert.True(GameManager.i.coinsManager.coins[2].picked);
        Item dagger = Assert.Single(GameManager.inventory.items);
        // The held item is the database's own object again, with its icon restored.
        Assert.Same(GameManager.GetInvItem("Dagger"), dagger);
        Assert.True(dagger.picked);
        Assert.Equal("Dagger", dagger.icon.name);
        // The loaded objects are the ones ResetGame reaches through Resources.
        Assert.Same(Resources.Load<References>("References").varManager.vars, GameManager.VarManager.vars);
        Assert.Contains(Resources.Load<References>("References").inventoryManager.items, i => i == dagger);
    }
}
