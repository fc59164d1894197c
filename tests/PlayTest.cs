using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine and empty prefs and plays through the console player's
/// scenes and commands.
/// </summary>
public abstract class PlayTest
{
    readonly StringWriter output = new StringWriter();

    protected PlayTest()
    {
        Host.Reset();
        Host.Output = output;
    }

    /// <summary>What the scripts logged and played and the scene changes, so far.</summary>
    protected string Out => output.ToString();

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Player.Command(command);
    }

    /// <summary>Runs n simulation ticks (31 frames each).</summary>
    protected static void Ticks(int n) => Run("frames " + 31 * n);

    /// <summary>The menu, Play, the loading screen's Start, and the game's first frame.</summary>
    protected static void StartGame()
    {
        Player.Start();
        Run("click BtnPlay", "click BtnStart", "frames 1");
    }

    /// <summary>A saved game past the tutorial's question, with the given saved values, started.</summary>
    protected static void StartSavedGame(params (string key, object value)[] saved)
    {
        PlayerPrefs.SetInt("STORY_COUNTER", 2);
        foreach ((string key, object value) in saved)
        {
            if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetInt(key, (int)value);
        }
        StartGame();
    }

    protected static T Get<T>(string name) where T : Component =>
        Host.Objects.Select(go => go.name == name ? Host.Get<T>(go) : null).First(c => c != null);

    protected static string Text(string name) => Get<Text>(name).text;

    protected static bool Active(string name) => Host.Objects.Any(go => go.name == name && go.activeSelf);
}
