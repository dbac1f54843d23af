/// <summary>
/// Holds compile-time string constants for achievement and leaderboard identifiers plus a package
/// name, so other code can refer to them by field name. Being const, the values are copied into any
/// code that uses them when it is compiled.
/// </summary>
public static class GPGConstantsContainer
{
    /// <summary>
    /// Each value here is the field name in upper case, with ID_ placed after the achievement
    /// prefix.
    /// </summary>
    public const string achievement_drop_1000_in_120_seconds = "ACHIEVEMENT_ID_DROP_1000_IN_120_SECONDS";
    public const string achievement_collect_25_superpowers_in_one_game = "ACHIEVEMENT_ID_COLLECT_25_SUPERPOWERS_IN_ONE_GAME";
    public const string achievement_collect_3000_coins_in_one_game = "ACHIEVEMENT_ID_COLLECT_3000_COINS_IN_ONE_GAME";
    public const string achievement_drop_1000_meters_without_superpowers = "ACHIEVEMENT_ID_DROP_1000_METERS_WITHOUT_SUPERPOWERS";
    public const string achievement_drop_under_3000_meters = "ACHIEVEMENT_ID_DROP_UNDER_3000_METERS";
    public const string achievement_drop_under_1000_meters = "ACHIEVEMENT_ID_DROP_UNDER_1000_METERS";
    public const string achievement_play_more_than_100_games = "ACHIEVEMENT_ID_PLAY_MORE_THAN_100_GAMES";
    public const string achievement_play_more_than_10000_games = "ACHIEVEMENT_ID_PLAY_MORE_THAN_10000_GAMES";
    public const string leaderboard_drop_records = "LEADERBOARD_ID_DROP_RECORDS";

    /// <summary>
    /// Package name in reverse-domain form.
    /// </summary>
    public const string package_name = "com.ZensaRo.TempleDrop";
}
