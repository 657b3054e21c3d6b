/*
 * Serializable save record holding variables, three item lists, game state, current scene name,
 * coins and the hint flag.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class GameData
{
    public List<Variable> vars;

    public List<Item> inv;
    public List<Item> newInv;
    public List<Item> dataInv;

    public GameState state;
    public string curretScene;

    public List<Coin> coins;

    public bool hint;
}
