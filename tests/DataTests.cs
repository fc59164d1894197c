/*
 * Checks the game's data in three ways. Every text collected from a fresh run must be non-empty
 * and must differ between English and Turkish. A module button must emit its sound line. The
 * settings reader must still find its description when rules.xml carries an extra element.
 * ShownTexts returns its texts in a fixed order, so the two language lists compare by index.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The texts in both languages, the sounds, and rules.xml.</summary>
public class DataTests : PlayTest
{
    static List<string> ShownTexts(string language)
    {
        // Resets the host first, which empties the prefs, and only then sets the language so the
        // choice is not wiped. The list holds 26 texts: the story, 18 announcements, 3 objectives
        // and two stats for each of two modules.
        Host.Reset();
        PlayerPrefs.SetString("LANGUAGE", language);
        Player.Start();
        Run("click BtnPlay");
        List<string> texts = new List<string> { Text("TxtStory") };
        Run("click BtnStart", "frames 1");
        for (int i = 1; i <= 18; i++) texts.Add(Text("PnlDetailAnnTxt" + i.ToString("00") + "1"));
        for (int i = 1; i <= 3; i++) texts.Add(Text("PnlObj" + i + "Txt"));
        foreach (string module in new[] { "BtnPlantation", "BtnO2Generator" })
        {
            Run("click BtnModule4", "click " + module);
            texts.Add(Text("PnlDetailStatPnl1Param"));
            texts.Add(Text("PnlDetailStatPnl2Param"));
            Run("click PnlDetailBtnClose");
        }
        return texts;
    }

    [Fact]
    public void EnglishAndTurkishTextsAreShown()
    {
        List<string> english = ShownTexts("ENG");
        List<string> turkish = ShownTexts("TUR");
        Assert.All(english.Concat(turkish), t => Assert.False(string.IsNullOrWhiteSpace(t)));
        for (int i = 0; i < english.Count; i++) Assert.NotEqual(english[i], turkish[i]);
    }

    [Fact]
    public void ModuleButtonPlaysItsSound()
    {
        StartGame();
        // Only output written after the click is searched, so earlier sounds cannot satisfy the
        // check.
        int before = Out.Length;
        Run("click BtnPowerPlant1");
        Assert.Contains("sound: warning_efx", Out.Substring(before));
    }

    [Fact]
    public void SettingManagerReadsTheRules()
    {
        Assert.StartsWith("Generates electricity", new SettingManager().powerPlantDesc);
        string rules = Path.Combine(Application.dataPath, "rules.xml"), text = File.ReadAllText(rules);
        try
        {
            // The finally block writes the original file back, so later tests read the unchanged
            // rules.
            File.WriteAllText(rules, text.Replace("</RULES>", "<OTHER>other</OTHER></RULES>"));
            Assert.StartsWith("Generates electricity", new SettingManager().powerPlantDesc);
        }
        finally { File.WriteAllText(rules, text); }
    }
}
