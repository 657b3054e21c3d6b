/// <summary>
/// Menus looked up by value; each value is the menu's name in the UIManager.
/// </summary>
public enum Menu { HelpButton, HUD, Inventory }
