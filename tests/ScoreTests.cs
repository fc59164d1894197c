/*
 * Checks how the score is reported. A saved game sends its leaderboard score and the survival
 * achievements its day has reached. The high score keeps its peak after a breakdown lowers the
 * current score.
 */
using UnityEngine;
using Xunit;

/// <summary>The score: leaderboard, achievements and the high score.</summary>
public class ScoreTests : PlayTest
{
    [Fact]
    public void SavedGameReportsItsScoreAndReachedAchievements()
    {
        // Day 12 reaches the 5- and 10-day achievements but not the 20-day one.
        StartSavedGame(("MISSION_DAY", 12), ("CURRENT_SCORE1", 11));
        Run("key escape", "click BtnSave", "key escape", "click BtnOptionBackTo", "click BtnLeader", "click BtnShowAch");
        Assert.Contains("leaderboard: YOUR_LEADERBOARD_ID 3410", Out);
        Assert.Contains("achievement: YOUR_ACHIEVEMENT_ID_SURVIVED_5_DAYS 100", Out);
        Assert.Contains("achievement: YOUR_ACHIEVEMENT_ID_SURVIVED_10_DAYS 100", Out);
        Assert.DoesNotContain("SURVIVED_20_DAYS", Out);
    }

    [Fact]
    public void HighScoreStaysAfterABreakdownLowersTheScore()
    {
        StartSavedGame(("CURRENT_SCORE1", 2), ("POWERPLANT2_RELIABILITY", 1), ("BATTERY1_RELIABILITY", 1),
            ("BATTERY2_RELIABILITY", 1), ("BATTERY3_RELIABILITY", 1), ("BIOMONITOR_RELIABILITY", 1),
            ("LIFESUPPORT_RELIABILITY", 1), ("O2GENERATOR_RELIABILITY", 1));
        // With these modules at 1% reliability, 100 ticks bring a breakdown message. The score
        // falls to 415, while the menu keeps the 620 high score.
        Ticks(100);
        Assert.Contains("has broken down", Text("PnlMessageTxt"));
        Assert.StartsWith("SCORE: 415", Text("TxtMissionDay"));
        Run("click PnlMessageBtnOk", "key escape", "click BtnOptionBackTo", "frames 1");
        Assert.Equal("HIGH SCORE: 620", Text("TxtScore"));
    }
}
