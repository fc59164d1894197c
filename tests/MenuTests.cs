/*
 * Checks the menu's options panel: the high score from prefs, the default slider levels with empty
 * prefs, and sliders that write both prefs and the ambient volume. It also cycles the language
 * control.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu's options panel: sound, music, language and the high score.</summary>
public class MenuTests : PlayTest
{
    [Fact]
    public void OptionsChangeAndSaveSoundMusicAndLanguage()
    {
        PlayerPrefs.SetInt("HIGH_SCORE", 1234);
        Player.Start();
        Assert.Equal("HIGH SCORE: 1234", Text("TxtScore"));
        Run("click BtnOptions");
        Assert.True(Active("OptionPnl"));
        Assert.Equal(0.4f, Get<UnityEngine.UI.Slider>("OptionSliderSound").value);
        Assert.Equal(0.7f, Get<UnityEngine.UI.Slider>("OptionSliderMusic").value);
        Run("slide OptionSliderSound 0.1", "slide OptionSliderMusic 0.9");
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("LEVEL_SOUND"));
        Assert.Equal(0.9f, PlayerPrefs.GetFloat("LEVEL_MUSIC"));
        Assert.Equal(0.9f, SoundManager.instance.audioAmbient.volume);
        Assert.Equal("ENGLISH", Text("TxtLanguage"));
        // BtnMax and BtnMin each flip between the two languages, and choosing Turkish stores TUR
        // under LANGUAGE.
        Run("click BtnMax");
        Assert.Equal("TÜRKÇE", Text("TxtLanguage"));
        Assert.Equal("TUR", PlayerPrefs.GetString("LANGUAGE"));
        Run("click BtnMax");
        Assert.Equal("ENGLISH", Text("TxtLanguage"));
        Run("click BtnMin");
        Assert.Equal("TÜRKÇE", Text("TxtLanguage"));
        Run("click OptionBtnClose");
        Assert.False(Active("OptionPnl"));
    }
}
