/*
 * A ScriptableObject asset holding a list of Coin entries. Each entry records only whether that
 * coin was picked.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Coin {
    public bool picked;
}

[CreateAssetMenu(menuName = "Point n Click/Coins Manager")]
public class CoinsManager : ScriptableObject {
    public List<Coin> coins;

}
