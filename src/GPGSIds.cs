/// <summary>
/// Holds constant string identifiers for one leaderboard and for achievements for surviving 5, 10,
/// 20, 30 and 40 days and for reaching hydra, each readable anywhere through the static class.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_quaser_leaderboard = "YOUR_LEADERBOARD_ID";
    public const string achievement_survived_20_days = "YOUR_ACHIEVEMENT_ID_SURVIVED_20_DAYS";
    public const string achievement_reached_hydra = "YOUR_ACHIEVEMENT_ID_REACHED_HYDRA";
    public const string achievement_survived_10_days = "YOUR_ACHIEVEMENT_ID_SURVIVED_10_DAYS";
    public const string achievement_survived_5_days = "YOUR_ACHIEVEMENT_ID_SURVIVED_5_DAYS";
    public const string achievement_survived_30_days = "YOUR_ACHIEVEMENT_ID_SURVIVED_30_DAYS";
    public const string achievement_survived_40_days = "YOUR_ACHIEVEMENT_ID_SURVIVED_40_DAYS";
}
