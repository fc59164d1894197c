/*
 * Damages the hull's fifth module and checks that oxygen leaks each tick until the hull monitor's
 * repair button mends it. After the first repair click the leak goes on, 20.70% falling to 20.62%
 * in one tick. A second click brings health to 5000, after which two ticks leave oxygen unchanged.
 */
using Xunit;

/// <summary>Hull damage, its repair button and the oxygen it costs.</summary>
public class HullTests : PlayTest
{
    [Fact]
    public void DamagedHullLeaksOxygenUntilRepaired()
    {
        StartSavedGame(("HULLMONITOR_MODULE5_HEALTH", 4950), ("HULLMONITOR_REPAIR_POINT", 94));
        Run("click BtnHullMonitor", "click PnlDetailHullMonitorBtn", "click PnlDetailBtnClose", "click BtnTankMonitor");
        Assert.Equal("20.70%", Text("PnlDetailTankMonitorTxt1"));
        Ticks(1);
        Assert.Equal("20.62%", Text("PnlDetailTankMonitorTxt1"));
        Run("click PnlDetailBtnClose", "click BtnHullMonitor", "click PnlDetailHullMonitorBtn", "click PnlDetailBtnClose", "click BtnHullMonitor");
        Assert.Equal("H+5000", Text("PnlDetailHullMonitorTxt5"));
        Run("click PnlDetailBtnClose", "click BtnTankMonitor");
        string oxygen = Text("PnlDetailTankMonitorTxt1");
        Ticks(2);
        Assert.Equal(oxygen, Text("PnlDetailTankMonitorTxt1"));
    }
}
