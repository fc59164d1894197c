/*
 * Reads the detail window's special panels straight after opening them, each built from saved
 * values. It covers power distribution and storage, the announcements, the bio, tank and life
 * support monitors, a cryo chamber, and the greenhouse sliders after one tick.
 */
using UnityEngine.UI;
using Xunit;

/// <summary>The special panels of the detail window, showing live values.</summary>
public class PanelTests : PlayTest
{
    [Fact]
    public void PowerDistributionAndStoragePanels()
    {
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("POWERDIST_POWER", 1),
            ("POWERDIST_RELIABILITY", 90), ("STORAGE_POWER", 1), ("STORAGE_RELIABILITY", 100), ("BATTERY2_STORED", 5000));
        Run("click BtnPowerDist");
        // The distribution's saved 90% reliability shows as R+90%.
        Assert.Equal("R+90%", Text("PowerDistTxt0"));
        Assert.Equal("+364", Text("PowerDistTxt11"));
        Assert.Equal(UnityEngine.Color.green, Get<Image>("PowerDistImg1").color);
        Run("click PnlDetailBtnClose", "click BtnStorageControl");
        Assert.Equal("33000", Text("DetailStorageTxtX"));
        Assert.Equal("R+100%", Text("DetailStorageTxt1"));
        Assert.Equal("detail_scheme_icon10", Get<Image>("DetailStorageImg1").overrideSprite.name);
        Assert.Equal("detail_scheme_icon05", Get<Image>("DetailStorageImg2").overrideSprite.name);
    }

    [Fact]
    public void MonitorPanelsShowLiveValues()
    {
        // A cryo chamber at 50 health reads 50 with a half-filled bar on the life support panel,
        // and 50% with a yellow image in its own window.
        StartSavedGame(("CRYOCHAMBER2_HEALTH", 50f));
        Run("click BtnAnn");
        Assert.Equal("2.00", Text("PnlDetailAnnTxt042"));
        Assert.Equal("3.50", Text("PnlDetailAnnTxt172"));
        Run("click PnlDetailBtnClose", "click BtnBioMonitor");
        Assert.Equal("20.70%", Text("DetailBioMonitorOxygenTxt"));
        Assert.Equal("R+100%", Text("DetailBioMonitorTxt1"));
        Run("click PnlDetailBtnClose", "click BtnTankMonitor");
        Assert.Equal("80.00%", Text("PnlDetailTankMonitorTxt4"));
        Run("click PnlDetailBtnClose", "click BtnLifeSupport");
        Assert.Equal("50", Text("DetailSupportCryo2Txt"));
        Assert.Equal(0.5f, Get<Image>("DetailSupportCryo2Img").fillAmount);
        Run("click PnlDetailBtnClose", "click BtnCryoChamber2");
        Assert.Equal("50%", Text("PnlDetailCryoTxt1"));
        Assert.Equal("GOOD", Text("PnlDetailCryoTxt2"));
        Assert.Equal(UnityEngine.Color.yellow, Get<Image>("PnlDetailCryoImg1").color);
    }

    [Fact]
    public void GreenhouseSlidersSetTheirOutput()
    {
        StartSavedGame(("CO2RECLAIMER_POWER", 1), ("CO2RECLAIMER_RELIABILITY", 100));
        // The O2 generator is set to half and the CO2 reclaimer to zero. After one tick the
        // reclaimer reads HIGH, and oxygen stands at 20.72%, up from the 20.70% at start.
        Run("click BtnO2Generator", "slide PnlDetailO2GeneratorSlider 0.5", "click PnlDetailBtnClose", "click BtnCO2Reclaimer", "slide PnlDetailCO2ReclaimerSlider 0");
        Ticks(1);
        Assert.Equal("HIGH", Text("PnlDetailCO2ReclaimerTxt1"));
        Run("click PnlDetailBtnClose", "click BtnTankMonitor");
        Assert.Equal("20.72%", Text("PnlDetailTankMonitorTxt1"));
    }
}
