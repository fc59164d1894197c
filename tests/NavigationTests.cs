/*
 * Checks navigation: module buttons swap which module panel is active, and an alarm lamp and its
 * sound follow a module fault. The alarm help panel must pause the game until closed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>NavigationManager: module screens, alarm lamps with their sound, alarm help.</summary>
public class NavigationTests : PlayTest
{
    [Fact]
    public void ModuleButtonShowsItsScreen()
    {
        StartGame();
        Assert.True(Active("PanelModule0"));
        Run("click BtnModule4");
        Assert.True(Active("PanelModule4"));
        Assert.False(Active("PanelModule0"));
        Assert.Equal(4, NavigationManager.instance.currentModuleIndex);
    }

    [Fact]
    public void AlarmLampSoundsUntilNoLampIsLit()
    {
        // The distribution has reliability but no saved power, so it is off and lights the first
        // alarm after one tick. Restarting it through its third tab clears both lamp and sound.
        StartSavedGame(("POWERPLANT1_POWER", 1), ("POWERPLANT1_RELIABILITY", 100), ("POWERDIST_RELIABILITY", 100));
        Ticks(1);
        Assert.True(Get<Image>("ImgAlarm1").enabled);
        Assert.True(SoundManager.instance.alarm1On);
        Assert.Contains("sound: alarm1", Out);
        Run("click BtnPowerDist", "click PnlDetailBtnTab3", "click PnlDetailCostBtn");
        Ticks(12);
        Assert.Equal("R+100%", Text("PowerDistTxt0"));
        Assert.False(Get<Image>("ImgAlarm1").enabled);
        Assert.False(SoundManager.instance.alarm1On);
    }

    [Fact]
    public void AlarmHelpPausesTheGameUntilClosed()
    {
        StartGame();
        Run("click BtnAlarmHelp");
        Assert.True(Active("PanelHelp"));
        Assert.Equal("ALARMS", Text("PnlHelpTitle"));
        string points = Text("TxtPoint");
        // Points stay the same over two ticks while help is open and change in the tick after it
        // closes.
        Ticks(2);
        Assert.Equal(points, Text("TxtPoint"));
        Run("click PnlHelpBtn");
        Ticks(1);
        Assert.False(Active("PanelHelp"));
        Assert.NotEqual(points, Text("TxtPoint"));
    }
}
