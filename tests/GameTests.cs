/*
 * Covers the game scene from start to end: saving and resuming, a reset from the menu, sandbox
 * mode and the day counter. It also checks the per-tick drain and charge of electricity and tanks,
 * the options panel, the endings, and the camera and billboard over frames. Scene 0 is the menu, 1
 * the game and 2 the loading screen.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game scene's jobs: saved, reset and sandbox games, the tick, options and the end.</summary>
public class GameTests : PlayTest
{
    [Fact]
    public void SavedGameResumesWhereItWasSaved()
    {
        StartGame();
        Ticks(1);
        // The first tick raises the tutorial question, and answering No clears it before the
        // repair starts.
        Run("click PnlMessageBtnNo", "click BtnPowerPlant1", "click PnlDetailBtnTab2", "click PnlDetailCostBtn");
        // After three ticks the 12-tick repair is still running when the game is saved, so the
        // resumed game must show it in progress.
        Ticks(3);
        string day = Text("TxtMissionDay");
        Run("key escape", "click BtnSave", "key escape", "click BtnOptionBackTo", "click BtnPlay", "click BtnStart", "frames 1");
        Assert.Equal(day, Text("TxtMissionDay"));
        // A fresh game shows 2012 points, so a value under 2000 shows the resumed game did not
        // start over.
        Assert.True(int.Parse(Text("TxtPoint")) < 2000);
        Run("click BtnPowerPlant1", "click PnlDetailBtnTab2");
        Assert.Equal("Repair procedure is in progress...", Text("PnlDetailProgTitle"));
    }

    [Fact]
    public void ResetFromTheMenuStartsFromTheDefaults()
    {
        StartSavedGame(("MISSION_DAY", 7), ("RESOURCE_COMPONENT", 5));
        Assert.Contains("DAY: 7", Text("TxtMissionDay"));
        // After BtnReset the next start shows day 1 and 1000 components, despite the saved day 7
        // and 5 components.
        Run("key escape", "click BtnOptionBackTo", "click BtnOptions", "click BtnReset", "click BtnPlay", "click BtnStart", "frames 1");
        Assert.Equal("SCORE: 0 - DAY: 1 (44)", Text("TxtMissionDay"));
        Assert.Equal("1000", Text("TxtComponent"));
    }

    [Fact]
    public void SandboxHoldsResourcesAndSavesNothing()
    {
        Player.Start();
        Run("click BtnSandbox", "click BtnStart", "frames 1");
        Ticks(1);
        // In sandbox, the 9999 components stay at 9999 after an upgrade is paid for. Saving sets
        // no SAVED_GAME flag, and the leaderboard button reports nothing.
        Run("click PnlMessageBtnNo", "click BtnPowerPlant2", "click PnlDetailCostBtn");
        Assert.Equal("Upgrading to level 2", Text("PnlDetailProgTitle"));
        Assert.Equal("SANDBOX MODE", Text("TxtMissionDay"));
        Assert.True(int.Parse(Text("TxtPoint")) >= 9999);
        Assert.Equal("9999", Text("TxtComponent"));
        Run("key escape", "click BtnSave", "key escape", "click BtnOptionBackTo", "click BtnLeader");
        Assert.Equal(0, PlayerPrefs.GetInt("SAVED_GAME"));
        Assert.DoesNotContain("leaderboard:", Out);
    }

    [Fact]
    public void MissionDayPassesAfter121Ticks()
    {
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("POWERDIST_POWER", 1), ("POWERDIST_RELIABILITY", 100));
        // The day is still 1 after 120 ticks, and the 121st tick turns it and opens the
        // announcement panel. The trailing space in "DAY: 1 " keeps day 1 from matching day 10 and
        // up.
        Ticks(120);
        Assert.Contains("DAY: 1 ", Text("TxtMissionDay"));
        Assert.False(Active("PanelAnn"));
        Ticks(1);
        Assert.Contains("DAY: 2 ", Text("TxtMissionDay"));
        Assert.True(Active("PanelAnn"));
    }

    [Fact]
    public void TickDrainsTheBatteriesAndMovesTheTanks()
    {
        // With no saved power values the plants are down, so generation is negative and one tick
        // lowers the stored electricity by exactly that amount.
        StartSavedGame();
        Run("click BtnTankMonitor");
        int electricity = int.Parse(Text("TxtElectricity"));
        int generation = int.Parse(Text("TxtElectricityGen"));
        Ticks(1);
        Assert.True(generation < 0);
        Assert.Equal(electricity + generation, int.Parse(Text("TxtElectricity")));
        // Tank readings after one tick. Tank 4 shows 80.00% at the start, as PanelTests reads it,
        // so it has risen to 80.04% here.
        Assert.Equal("20.70%", Text("PnlDetailTankMonitorTxt1"));
        Assert.Equal("69.98%", Text("PnlDetailTankMonitorTxt2"));
        Assert.Equal("0.02%", Text("PnlDetailTankMonitorTxt3"));
        Assert.Equal("80.04%", Text("PnlDetailTankMonitorTxt4"));
        Assert.Equal("59.94%", Text("PnlDetailTankMonitorTxt5"));
    }

    [Fact]
    public void PositiveGenerationChargesTheBatteries()
    {
        // The running plant, distribution and storage, with fuel cell 1 on, make generation
        // positive.
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("POWERDIST_POWER", 1),
            ("POWERDIST_RELIABILITY", 100), ("STORAGE_POWER", 1), ("STORAGE_RELIABILITY", 100),
            ("FUELCELLMONITOR_CELL1", 1), ("BATTERY3_STORED", 1000));
        int electricity = int.Parse(Text("TxtElectricity"));
        int generation = int.Parse(Text("TxtElectricityGen"));
        Ticks(1);
        Assert.True(generation > 0);
        Assert.Equal(electricity + generation, int.Parse(Text("TxtElectricity")));
    }

    [Fact]
    public void OptionsChangeTheSoundLevelsAndLeadBackToTheMenu()
    {
        StartGame();
        Run("key escape");
        Assert.True(Active("PanelOption"));
        Run("slide SliderSound 0.2", "slide SliderMusic 0.3");
        Assert.Equal(0.2f, SoundManager.instance.levelSound);
        Assert.Equal(0.3f, SoundManager.instance.audioAmbient.volume);
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("LEVEL_SOUND"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("LEVEL_MUSIC"));
        Run("click BtnOptionClose");
        Assert.False(Active("PanelOption"));
        Run("key escape", "click BtnOptionBackTo");
        Assert.Equal(0, Host.Scene);
    }

    [Theory]
    [InlineData("ENG", "CRYOCHAMBER1_HEALTH=0.0 RESOURCE_FOOD=0.0", "Daniel Collins died in cryo-sleep")]
    [InlineData("ENG", "BATTERY1_STORED=0 BATTERY2_STORED=0 BATTERY3_STORED=0", "Your electricity ran out")]
    [InlineData("TUR", "RESOURCE_OXYGEN=500.0", "Havasızlıktan öldünüz")]
    [InlineData("TUR", "RESOURCE_CARBONDIOXIDE=1600.0", "Karbondioksit zehirlenmesinden öldünüz")]
    public void GameEndsWithItsMessage(string language, string saved, string message)
    {
        PlayerPrefs.SetString("LANGUAGE", language);
        // Parses "KEY=value" pairs: a value containing a dot becomes a float and any other an int,
        // so StartSavedGame stores it with SetFloat or SetInt. For example,
        // "RESOURCE_OXYGEN=500.0" gives ("RESOURCE_OXYGEN", 500f). The invariant culture keeps the
        // dot a decimal point under any locale.
        StartSavedGame(saved.Split(' ').Select(pair => pair.Split('='))
            .Select(p => (p[0], p[1].Contains('.') ? float.Parse(p[1], CultureInfo.InvariantCulture) : (object)int.Parse(p[1]))).ToArray());
        Ticks(1);
        Assert.True(Active("PanelOver"));
        Assert.Equal("GAME OVER!", Text("PnlOverTxtTitle"));
        Assert.Contains(message, Text("PnlOverTxtDesc"));
        Run("click BtnOver");
        Assert.Equal(0, Host.Scene);
    }

    [Fact]
    public void ReachingTheLastDayWinsAndRestartContinuesInEndlessMode()
    {
        // A saved counter of 120 leaves the game one tick before the next day, so day 43 turns
        // over at once and the game is won. Endless mode then resumes on day 45.
        StartSavedGame(("MISSION_DAY", 43), ("MISSION_COUNTER", 120));
        Ticks(1);
        Assert.Equal("CONGRATULATIONS!", Text("PnlOverTxtTitle"));
        Assert.Equal("ENDLESS MODE", Text("BtnRestartTxt"));
        Run("click BtnRestart", "click BtnStart", "frames 1");
        Assert.Equal(1, Host.Scene);
        Assert.Contains("DAY: 45 ", Text("TxtMissionDay"));
    }

    [Theory]
    [InlineData(1024, 768, 0f, 0.125f, 1f, 0.75f)]
    [InlineData(2520, 1080, 0.119f, 0f, 0.762f, 1f)]
    public void CameraIsLetterboxedTo16By9(int width, int height, float x, float y, float w, float h)
    {
        // 1024x768 is 4:3, narrower than 16:9, so height is (4/3)/(16/9) = 0.75 and y = (1-0.75)/2
        // = 0.125. 2520x1080 is wider, so width is (16/9)/(2520/1080) ≈ 0.762 and x ≈ 0.119.
        Screen.width = width;
        Screen.height = height;
        StartGame();
        Rect rect = Camera.main.rect;
        Assert.Equal(x, rect.x, 3);
        Assert.Equal(y, rect.y, 3);
        Assert.Equal(w, rect.width, 3);
        Assert.Equal(h, rect.height, 3);
    }

    [Fact]
    public void BillBoardTakesTheCameraRotation()
    {
        StartGame();
        // A quarter turn about the y axis, which the billboard must copy after one frame.
        Quaternion turned = new Quaternion(0, 0.7071f, 0, 0.7071f);
        Camera.main.transform.rotation = turned;
        Run("frames 1");
        Assert.Equal(turned, Get<BillBoard>("BillBoard").transform.rotation);
    }
}
