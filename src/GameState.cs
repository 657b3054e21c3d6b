/*
 * Declares two serializable enums: story progress stages in GameState, and a Normal or Paused run
 * mode in States.
 */
using UnityEngine;

[System.Serializable]
public enum GameState { BoatScene, MuteGate_NoScareCrow, House_UpperRoomLocked, House_AtticLocked, House_AttickOpened, ScareCrowDone_SpiderNotDone, OlsenGame, Devilwood, FinalStage }
[System.Serializable]
public enum States { Normal, Paused }
