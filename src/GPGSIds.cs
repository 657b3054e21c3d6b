/// <summary>
/// Pass the resource ids into a non-namespaced object to avoid using the
/// generated class.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Same names and values as GPGIds. Each const is copied into its callers at build time, so
    /// callers must be rebuilt after a change here. Keep the two classes matched by hand so that
    /// code using either one gets the same id strings.
    /// </summary>
    public const string achievement_40_hidden_coins = "ACHIEVEMENT_ID_40_HIDDEN_COINS";
    public const string achievement_egg_of_the_dragon = "ACHIEVEMENT_ID_EGG_OF_THE_DRAGON";
    public const string achievement_ring_of_varda = "ACHIEVEMENT_ID_RING_OF_VARDA";
    public const string achievement_head_of_the_totem = "ACHIEVEMENT_ID_HEAD_OF_THE_TOTEM";
    public const string achievement_100_coins = "ACHIEVEMENT_ID_100_COINS";
    public const string achievement_ancient_crown = "ACHIEVEMENT_ID_ANCIENT_CROWN";
    public const string achievement_1st_hidden_coin = "ACHIEVEMENT_ID_1ST_HIDDEN_COIN";
    public const string achievement_10_hidden_coins = "ACHIEVEMENT_ID_10_HIDDEN_COINS";
    public const string leaderboard_shadow_of_devilwood_leadrboard = "LEADERBOARD_ID_PLACEHOLDER";
}
