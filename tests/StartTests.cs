/*
 * Checks the way into and out of the game. Menu buttons lead to the loading screen with the
 * sandbox flag set, and its Start loads the game with default values. Escape goes back or quits,
 * and a menu round trip must leave one active GameManager and one SoundManager.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The start: the menu, the loading screen and the game as the player builds them.</summary>
public class StartTests : PlayTest
{
    [Theory]
    [InlineData("BtnPlay", 0)]
    [InlineData("BtnSandbox", 1)]
    public void MenuButtonsLeadToTheLoadingScreenInTheirMode(string button, int sandbox)
    {
        Player.Start();
        Run("click " + button);
        Assert.Equal(2, Host.Scene);
        Assert.Equal(sandbox, PlayerPrefs.GetInt("SANDBOX"));
    }

    [Fact]
    public void LoadingScreenStartsTheGame()
    {
        Player.Start();
        Run("click BtnPlay", "frames 1");
        // Invoking onClick directly lets the loading text be read before the next frame changes
        // the scene; a further frame fills the game's values.
        Get<UnityEngine.UI.Button>("BtnStart").onClick.Invoke();
        Assert.Equal("LOADING...", Text("TxtLoading"));
        Run("frames 1");
        Assert.Equal(1, Host.Scene);
        Run("frames 1");
        Assert.Equal("SCORE: 0 - DAY: 1 (44)", Text("TxtMissionDay"));
        Assert.Equal("2012", Text("TxtPoint"));
        Assert.Equal("1000", Text("TxtComponent"));
        Assert.Equal("30000", Text("TxtElectricity"));
    }

    [Fact]
    public void EscapeOnTheLoadingScreenReturnsToTheMenu()
    {
        Player.Start();
        Run("click BtnPlay", "key escape");
        Assert.Equal(0, Host.Scene);
    }

    [Theory]
    [InlineData("click BtnExit")]
    [InlineData("key escape")]
    public void MenuQuits(string command)
    {
        Player.Start();
        // Command returns false once quitting is requested.
        Assert.False(Player.Command(command));
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void RoundTripLeavesOneGameManagerAndOneSoundManager()
    {
        StartGame();
        Run("key escape", "click BtnOptionBackTo", "click BtnPlay", "click BtnStart", "frames 1");
        // Only active GameManagers are counted, while SoundManager must be single among all
        // objects.
        Assert.Equal(1, Resources.FindObjectsOfTypeAll(typeof(GameManager)).Count(o => ((GameManager)o).gameObject.activeSelf));
        Assert.Single(Resources.FindObjectsOfTypeAll(typeof(SoundManager)));
    }
}
