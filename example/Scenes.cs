// The console player's scenes: the objects and inspector references of the game's three scenes,
// as the Unity player would load them from the build.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Build index 0 main menu, 1 game, 2 loading screen.</summary>
    public static void Register()
    {
        Host.Scenes[0] = BuildMenu;
        Host.Scenes[1] = BuildGame;
        Host.Scenes[2] = BuildLoading;
    }

    static void BuildMenu()
    {
        AddSoundManager();
        Add<MenuManager>("MenuManager");
    }

    static void BuildLoading()
    {
        Add<LoadingManager>("LoadingManager");
    }

    static void BuildGame()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraManager>();
        AddSoundManager();
        Add<NavigationManager>("NavigationManager");
        Add<BillBoard>("BillBoard");
        GameObject prefab = new GameObject("GameManager");
        prefab.SetActive(false);
        prefab.AddComponent<GameManager>().language = "ENG";
        Add<Loader>("Loader").gameManager = prefab;
    }

    static void AddSoundManager()
    {
        GameObject go = new GameObject("SoundManager");
        go.SetActive(false);
        SoundManager sound = go.AddComponent<SoundManager>();
        sound.audioAmbient = go.AddComponent<AudioSource>();
        sound.audioAmbient.clip = new AudioClip { name = "ambient" };
        sound.alarm1 = go.AddComponent<AudioSource>();
        sound.alarm1.clip = new AudioClip { name = "alarm1" };
        go.SetActive(true);
    }

    /// <summary>
    /// The script on an object of that name, each public Button, Text, Slider and GameObject field
    /// pointing at an object named like the field with a capital first letter; Awake runs after.
    /// </summary>
    static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        T script = go.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            string objectName = char.ToUpperInvariant(f.Name[0]) + f.Name.Substring(1);
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(objectName));
            else if (f.FieldType == typeof(Button)) f.SetValue(script, new GameObject(objectName).AddComponent<Button>());
            else if (f.FieldType == typeof(Text)) f.SetValue(script, new GameObject(objectName).AddComponent<Text>());
            else if (f.FieldType == typeof(Slider)) f.SetValue(script, new GameObject(objectName).AddComponent<Slider>());
        }
        go.SetActive(true);
        return script;
    }
}
