// The console player: the Unity player's part. It starts the main menu, reads a command a line,
// runs a frame after each and prints what the scripts logged and played.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>The saved prefs, kept between runs as Unity keeps them.</summary>
    public const string PrefsFile = "playerprefs.txt";

    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0].Contains('x'))
        {
            string[] size = args[0].Split('x');
            Screen.width = int.Parse(size[0]);
            Screen.height = int.Parse(size[1]);
        }
        Host.LoadPrefs(PrefsFile);
        Start();
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
            if (!Command(line)) break;
        Host.SavePrefs(PrefsFile);
    }

    /// <summary>Registers the scenes, loads scene 0 and runs its first frame.</summary>
    public static void Start()
    {
        Scenes.Register();
        Host.LoadScene(0);
        Host.Output.WriteLine("scene: 0");
        Frame();
    }

    /// <summary>Runs one command and its frame (a click or slide during it); false once the player ends.</summary>
    public static bool Command(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string what = words.Length > 0 ? words[0] : string.Empty;
        string arg = words.Length > 1 ? words[1] : string.Empty;
        int frames = 1;
        Action events = null;
        switch (what)
        {
            case "quit":
                return false;
            case "click":
                events = () =>
                {
                    Button button = Live<Button>(arg);
                    if (button != null) button.onClick.Invoke();
                    else Host.Output.WriteLine("no button " + arg);
                };
                break;
            case "slide":
                events = () =>
                {
                    Slider slider = Live<Slider>(arg);
                    if (slider != null) slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);
                    else Host.Output.WriteLine("no slider " + arg);
                };
                break;
            case "key":
                Host.Press(KeyCode.Escape);
                break;
            case "frames":
                frames = int.Parse(arg);
                break;
            case "show":
                foreach (GameObject go in Host.Objects)
                {
                    Text text = go.activeSelf && go.name.StartsWith(arg) ? Host.Get<Text>(go) : null;
                    if (text != null) Host.Output.WriteLine(go.name + ": " + text.text);
                }
                break;
            case "":
                break;
            default:
                Host.Output.WriteLine("commands: click NAME, slide NAME VALUE, key escape, frames N, show [PREFIX], quit");
                break;
        }
        for (int i = 0; i < frames && !Host.QuitRequested; i++) Frame(i == 0 ? events : null);
        return !Host.QuitRequested;
    }

    static void Frame(Action events = null)
    {
        int scene = Host.Scene;
        Host.Frame(events);
        if (Host.Scene != scene) Host.Output.WriteLine("scene: " + Host.Scene);
    }

    /// <summary>The component on the active object of that name, without making one.</summary>
    static T Live<T>(string name) where T : Component
    {
        foreach (GameObject go in Host.Objects)
        {
            T component = go.name == name && go.activeSelf ? Host.Get<T>(go) : null;
            if (component != null) return component;
        }
        return null;
    }
}
