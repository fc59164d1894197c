/*
 * Checks the greenhouse and fuel cell modules. A new game's plantation is broken while its O2
 * generator runs, and switching on a fuel cell raises generation. The plantation slider and the
 * fuel cell states must survive a save and reload.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The greenhouse modules and the fuel cell monitor, as GameManager builds them.</summary>
public class ModuleTests : PlayTest
{
    [Fact]
    public void NewGameHasThePlantationBrokenAndTheO2GeneratorRunning()
    {
        StartGame();
        Run("click BtnPlantation");
        Assert.Equal("--%", Text("PnlDetailTxtRel"));
        Run("click PnlDetailBtnTab2");
        Assert.Equal("Cost of system repair", Text("PnlDetailCostTitle"));
        Run("click PnlDetailBtnClose", "click BtnO2Generator");
        Assert.Equal("100%", Text("PnlDetailTxtRel"));
        Assert.Equal("R+100%", Text("PnlDetailO2GeneratorTxt0"));
    }

    [Fact]
    public void FuelCellRaisesTheElectricityGeneration()
    {
        StartSavedGame(("POWERDIST_POWER", 1), ("POWERDIST_RELIABILITY", 100));
        int before = int.Parse(Text("TxtElectricityGen"));
        Run("click BtnFuelCellMonitor", "click PnlDetailFuelCellMonitorBtn1");
        // Fuel cell 1 adds 80 to the electricity generation.
        Assert.Equal(before + 80, int.Parse(Text("TxtElectricityGen")));
    }

    [Fact]
    public void PlantationMultiplierAndCellsAreSavedAndLoaded()
    {
        StartSavedGame();
        Run("click BtnPlantation", "slide PnlDetailPlantationSlider 0.6", "click PnlDetailBtnClose",
            "click BtnFuelCellMonitor", "click PnlDetailFuelCellMonitorBtn2", "click PnlDetailBtnClose",
            "key escape", "click BtnSave", "key escape", "click BtnOptionBackTo",
            "click BtnPlay", "click BtnStart", "frames 1", "click BtnPlantation");
        // The slider's 0.6 is saved as the whole number 60.
        Assert.Equal(0.6f, Get<Slider>("PnlDetailPlantationSlider").value, 3);
        Assert.Equal(60, PlayerPrefs.GetInt("PLANTATION_MULTIPLIER"));
        Run("click PnlDetailBtnClose", "click BtnFuelCellMonitor");
        // A switched-on cell shows green and one left off shows red; only cell 2 was switched on.
        Assert.Equal(Color.red, Get<Image>("PnlDetailFuelCellMonitorBtn1").color);
        Assert.Equal(Color.green, Get<Image>("PnlDetailFuelCellMonitorBtn2").color);
    }
}
