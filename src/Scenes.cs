/// <summary>
/// Scenes switched to by value; each value is the scene's name in the build list.
/// </summary>
public enum Scenes { Attic, DungeonInterior, HowToPlay, Jungle, JungleWay, Kitchen, MailboxPuzzle, MainHall, MaxHouse, MaxHouseInt, MedallianPuzzle, OlsonBedroomSceneDialogues }
