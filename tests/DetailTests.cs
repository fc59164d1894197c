/*
 * Drives a module's detail window through its four tabs and the timed jobs they start: upgrade,
 * repair, maintenance, shutdown and restart. Each job finishes after a number of ticks and logs a
 * line to the title bar. Further tests cancel a running job, swap the fitted add-on and try to
 * spend more components than the player holds. Most tests start from a saved game with chosen
 * modules powered at full reliability.
 */
using UnityEngine.UI;
using Xunit;

/// <summary>A module's detail window: tabs and timed actions, cancel, add-ons and refusals.</summary>
public class DetailTests : PlayTest
{
    /// <summary>
    /// Saved values that run Power Plant 1 and the power distribution at full reliability. Without
    /// them the plant starts broken, as RepairPowersTheBrokenModuleOn shows.
    /// </summary>
    static readonly (string, object)[] PowerOn =
    {
        ("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("POWERDIST_POWER", 1), ("POWERDIST_RELIABILITY", 100),
    };

    [Fact]
    public void TabsShowTheirPanelsAndDisabledTabsDoNothing()
    {
        StartSavedGame(PowerOn);
        Run("click BtnPowerDist");
        Assert.Equal("Cost of upgrade to level 2", Text("PnlDetailCostTitle"));
        Run("click PnlDetailBtnTab2");
        Assert.Equal("Cost of maintenance check", Text("PnlDetailCostTitle"));
        Run("click PnlDetailBtnTab3");
        Assert.Equal("Cost of systen shutdown", Text("PnlDetailCostTitle"));
        Run("click PnlDetailBtnTab4");
        Assert.True(Active("PnlDetailAddon"));
        Assert.False(Active("PnlDetailDesc"));
        Assert.Equal("Wide lines: +10% capacity per level", Text("PnlDetailAddonOp1Txt"));
        // The announcement window's second tab is disabled: it shows the disabled sprite, and
        // clicking it leaves the first tab's cost title in place.
        Run("click PnlDetailBtnClose", "click BtnAnn", "click PnlDetailBtnTab2");
        Assert.Equal("btn_tab_disabled", Get<Image>("PnlDetailBtnTab2").overrideSprite.name);
        Assert.Equal("Cost of upgrade to level 2", Text("PnlDetailCostTitle"));
    }

    [Fact]
    public void UpgradeCountsDownAndRaisesTheLevel()
    {
        StartSavedGame(PowerOn);
        Run("click BtnPowerPlant1", "click PnlDetailCostBtn");
        Assert.Equal("Upgrading to level 2", Text("PnlDetailProgTitle"));
        // The upgrade takes its cost at once and runs over the following ticks; 42 ticks is enough
        // for it to finish.
        Ticks(42);
        // Components start at 1000, so 925 means the upgrade cost 75.
        Assert.Equal("925", Text("TxtComponent"));
        Assert.Equal("Power Plant 1 Level 2", Text("PnlDetailTitle"));
        Assert.Equal("Power Plant 1 is upgraded |", Text("TxtTitleLog"));
    }

    [Fact]
    public void RepairPowersTheBrokenModuleOn()
    {
        // With no saved power values the plant is broken, so its second tab offers repair instead
        // of maintenance.
        StartSavedGame();
        Run("click BtnPowerPlant1", "click PnlDetailBtnTab2");
        Assert.Equal("Cost of system repair", Text("PnlDetailCostTitle"));
        Run("click PnlDetailCostBtn");
        Ticks(12);
        Assert.Equal("Power Plant 1 is repaired |", Text("TxtTitleLog"));
        Assert.Equal("100%", Text("PnlDetailTxtRel"));
    }

    [Fact]
    public void MaintenanceCheckRestoresReliability()
    {
        // At 60% reliability the maintenance check costs 60 and lasts 40 seconds, both read before
        // the job starts.
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 60));
        Run("click BtnPowerPlant1", "click PnlDetailBtnTab2");
        Assert.Equal("60%", Text("PnlDetailTxtRel"));
        Assert.Equal("-60", Text("PnlDetailCostVal2"));
        Assert.Equal("0 MIN 40 SEC", Text("PnlDetailCostVal4"));
        Run("click PnlDetailCostBtn");
        Ticks(42);
        Assert.Equal("Power Plant 1 maintenance check is done |", Text("TxtTitleLog"));
        Assert.Equal("100%", Text("PnlDetailTxtRel"));
    }

    [Fact]
    public void StopThenStart()
    {
        StartSavedGame(("STORAGE_POWER", 1), ("STORAGE_RELIABILITY", 100));
        Run("click BtnStorageControl", "click PnlDetailBtnTab3", "click PnlDetailCostBtn");
        Ticks(12);
        Assert.Equal("Storage Control is shut down |", Text("TxtTitleLog"));
        // A shut-down module shows "--%" reliability, and its third tab turns into a restart.
        Assert.Equal("--%", Text("PnlDetailTxtRel"));
        Assert.Equal("Cost of system restart", Text("PnlDetailCostTitle"));
        Run("click PnlDetailCostBtn");
        Ticks(12);
        Assert.Equal("Storage Control is restarted |", Text("TxtTitleLog"));
        Assert.Equal("100%", Text("PnlDetailTxtRel"));
    }

    [Fact]
    public void CancelRefundsTheCost()
    {
        StartSavedGame(PowerOn);
        Run("click BtnPowerPlant1", "click PnlDetailCostBtn");
        // One tick into the upgrade, the 75 components are gone (1000 to 925). Cancelling gives
        // them back and returns the window to the upgrade offer with the progress panel hidden.
        Ticks(1);
        Assert.Equal("925", Text("TxtComponent"));
        Run("click PnlDetailProgBtn");
        Ticks(1);
        Assert.Equal("1000", Text("TxtComponent"));
        Assert.Equal("Cost of upgrade to level 2", Text("PnlDetailCostTitle"));
        Assert.False(Active("PnlDetailProg"));
    }

    [Fact]
    public void AddonChoiceReplacesTheFittedOne()
    {
        StartSavedGame(PowerOn);
        Run("click BtnPowerPlant1", "click PnlDetailBtnTab4");
        // The sprite name's last digit follows the fitted add-on: option 1 starts with it, and
        // choosing option 2 moves it there.
        Assert.Equal("addon_POWERPLANT1_11", Get<Image>("PnlDetailAddonOp1Img").overrideSprite.name);
        Run("click PnlDetailAddonOp2Btn");
        Assert.Contains("log: ADDON2", Out);
        Assert.Equal("addon_POWERPLANT1_10", Get<Image>("PnlDetailAddonOp1Img").overrideSprite.name);
        Assert.Equal("addon_POWERPLANT1_21", Get<Image>("PnlDetailAddonOp2Img").overrideSprite.name);
    }

    [Fact]
    public void ShortResourcesAreRefusedAndNothingIsSpent()
    {
        // 10 components is below the 75 the upgrade costs. The click shows a message and a warning
        // sound and leaves the count at 10.
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("RESOURCE_COMPONENT", 10));
        Run("click BtnPowerPlant1", "click PnlDetailCostBtn");
        Assert.True(Active("PanelMessage"));
        Assert.Contains("Not enough components.", Text("PnlMessageTxt"));
        Assert.Contains("sound: warning_negative", Out);
        Assert.Equal("10", Text("TxtComponent"));
        Run("click PnlMessageBtnOk");
        Assert.Equal("Cost of upgrade to level 2", Text("PnlDetailCostTitle"));
    }
}
