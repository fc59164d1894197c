/*
 * Checks the story layer: finishing an objective set shows a message and the next set, the
 * tutorial answers Yes and No, and a diary entry plays its clip. Points are compared against the
 * per-tick gain read from TxtPointGen.
 */
using Xunit;

/// <summary>Objectives, the tutorial and the diary.</summary>
public class StoryTests : PlayTest
{
    [Fact]
    public void CompletedObjectiveSetShowsItsMessageAndUnlocksTheNext()
    {
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("POWERDIST_POWER", 1),
            ("POWERDIST_RELIABILITY", 100), ("STORAGE_POWER", 1), ("STORAGE_RELIABILITY", 100));
        Assert.Equal("Turn on Power Plant 1", Text("PnlObj1Txt"));
        int points = int.Parse(Text("TxtPoint"));
        int generation = int.Parse(Text("TxtPointGen"));
        // The running plant, distribution and storage fulfil the first set, so one tick completes
        // it.
        Ticks(1);
        Assert.StartsWith("Objective Set-1/10 is completed", Text("PnlMessageTxt"));
        Assert.Contains("sound: warning_objective", Out);
        Assert.Equal("Upgrade the Power Distribution to level 2", Text("PnlObj1Txt"));
        Assert.Equal("| Objectives (Set 2/10)", Text("TxtTitleObjectives"));
        Run("click PnlMessageBtnOk");
        Ticks(1);
        // Two ticks have passed since the points were read, each adding the generation, plus 100
        // for the completed set.
        Assert.Equal(points + 100 + 2 * generation, int.Parse(Text("TxtPoint")));
    }

    [Fact]
    public void TutorialYesWalksItsSteps()
    {
        StartGame();
        Ticks(1);
        Assert.True(Active("PnlMessagePnlYN"));
        Assert.StartsWith("Hello, caretaker.", Text("PnlMessageTxt"));
        // Each step needs a tick after the click before its message appears; the repairs take 12
        // ticks and the final upgrade 43.
        Run("click PnlMessageBtnYs");
        Ticks(1);
        Assert.StartsWith("Let's start.", Text("PnlMessageTxt"));
        Run("click PnlMessageBtnOk");
        Ticks(1);
        Assert.StartsWith("This is the power screen.", Text("PnlMessageTxt"));
        Run("click PnlMessageBtnOk", "click BtnPowerPlant1", "click PnlDetailBtnTab2", "click PnlDetailCostBtn");
        Ticks(12);
        Assert.StartsWith("Power Plant 1 is running.", Text("PnlMessageTxt"));
        Run("click PnlMessageBtnOk", "click PnlDetailBtnClose", "click BtnPowerDist", "click PnlDetailBtnTab2", "click PnlDetailCostBtn");
        Ticks(12);
        Assert.StartsWith("Electricity is flowing.", Text("PnlMessageTxt"));
        Run("click PnlMessageBtnOk", "click PnlDetailBtnClose", "click BtnPowerPlant1", "click PnlDetailBtnTab1", "click PnlDetailCostBtn");
        Ticks(43);
        Assert.StartsWith("Well done, the tutorial is over.", Text("PnlMessageTxt"));
    }

    [Fact]
    public void TutorialNoSkipsIt()
    {
        StartGame();
        Ticks(1);
        // Answering No hides the message, and five further ticks bring no new one.
        Run("click PnlMessageBtnNo");
        Assert.False(Active("PanelMessage"));
        Ticks(5);
        Assert.False(Active("PanelMessage"));
    }

    [Fact]
    public void DiaryEntryAddsPointsAndPlaysItsClip()
    {
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("POWERDIST_POWER", 1),
            ("POWERDIST_RELIABILITY", 100), ("MISSION_COUNTER", 120));
        // A counter of 120 makes the first tick a new day, which opens the announcement panel with
        // the diary entry.
        Ticks(1);
        Assert.True(Active("PanelAnn"));
        int points = int.Parse(Text("TxtPoint"));
        int generation = int.Parse(Text("TxtPointGen"));
        Run("click BtnAnnMsg");
        Assert.Equal("I could not sleep tonight. The engines hum like the sea at home.", Text("PnlMessageTxt"));
        Assert.Contains("sound: alison_1", Out);
        Assert.False(Active("PanelAnn"));
        Run("click PnlMessageBtnOk");
        Ticks(1);
        // One tick has passed since the points were read, so the gain is one generation plus 100
        // for the entry.
        Assert.Equal(points + 100 + generation, int.Parse(Text("TxtPoint")));
    }
}
