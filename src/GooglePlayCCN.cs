/// <summary>
/// String constants for Google Play Games: ids for five mission achievements and one leaderboard,
/// plus the Android package name, so that callers use these names instead of repeating the strings.
/// </summary>
public static class GooglePlayCCN
{
    public const string achievement_mission1 = "ACHIEVEMENT_MISSION1_ID";
    public const string achievement_mission2 = "ACHIEVEMENT_MISSION2_ID";
    public const string achievement_mission3 = "ACHIEVEMENT_MISSION3_ID";
    public const string achievement_mission4 = "ACHIEVEMENT_MISSION4_ID";
    public const string achievement_mission5 = "ACHIEVEMENT_MISSION5_ID";
    public const string package_name = "com.gardeto.daikonandmoletc";
    public const string leaderboard_the_best = "LEADERBOARD_THE_BEST_ID";
}
