/*
 * Runs the main menu. Start wires the menu buttons and the two option sliders to handlers, then
 * loads four PlayerPrefs keys (sandbox flag, language code, reset flag, high score) and shows the
 * high score. When a key is missing, Start writes a default for it. Play and Sandbox both set the
 * SANDBOX key before loading scene index 2, so that scene learns the mode from PlayerPrefs.
 * Opening the options panel syncs its language label and sliders from stored state, and later
 * changes are written back and saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour {

    private int reset_game;
	private int sandbox;
	private int highScore;
    /// <summary>
    /// Stays null until Start reads it or stores the default code.
    /// </summary>
    private string language = null;
    /// <summary>
    /// Shared index into both language arrays, used by the wrap-around stepping in ChangeLanguage.
    /// </summary>
    private int currentLangIndex;

    public Button btnPlay;
    public Button btnOptions;
    public Button btnExit;
    public Button btnSandbox;
    public Button btnShowAch;
    public Button btnLeader;
    public GameObject optionPnl;
    public Button optionBtnClose;

    //SLIDERS
    public Slider optionSliderSound;
    public Slider optionSliderMusic;

    //LANGUAGE
    private string[] arrayLangTitle = new string[] { "ENGLISH", "TÜRKÇE" };
    private string[] arrayLang = new string[] { "ENG", "TUR" };
    public Text txtLanguage;
    public Button btnMin;
    public Button btnMax;
    public Button btnReset;
	public Text txtScore;

    void Awake()
    {
        // Keeps the device screen from dimming while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    // Use this for initialization
    void Start () {

        // The slider value passed in is ignored; each handler reads the slider again.
        optionSliderSound.onValueChanged.AddListener((float v) =>
        {
            SoundSettingChange();
        });

        optionSliderMusic.onValueChanged.AddListener((float v) =>
        {
            MusicSettingChange();
        });

        optionBtnClose.onClick.AddListener(CloseOptionPnl);
        optionPnl.SetActive(false);

        btnPlay = btnPlay.GetComponent<Button>();
        btnPlay.onClick.AddListener(StartGame);
        btnOptions = btnOptions.GetComponent<Button>();
        btnOptions.onClick.AddListener(BtnOptionsCLicked);
        btnExit = btnExit.GetComponent<Button>();
        btnExit.onClick.AddListener(BtnExitCLicked);
        btnSandbox.onClick.AddListener(SandboxMode);

        btnShowAch = btnShowAch.GetComponent<Button>();
        btnShowAch.onClick.AddListener(ShowAchievements);

        btnLeader = btnLeader.GetComponent<Button>();
        btnLeader.onClick.AddListener(ShowLeaderBoard);

        //Reset the Game
        btnReset.onClick.AddListener(ResetTheGame);
        //To Preveous Language
        btnMin.onClick.AddListener(DecreaseLanguage);
        //To Next Language
        btnMax.onClick.AddListener(IncreaseLanguage);


        // Each setting follows one pattern: read the key if it exists, otherwise store the default
        // so the key exists from then on.
        string settingName = "SANDBOX";
        if (PlayerPrefs.HasKey(settingName))
        {
            sandbox = PlayerPrefs.GetInt(settingName);
        }
        else
        {
            sandbox = 0;
            PlayerPrefs.SetInt(settingName, sandbox);
        }

        settingName = "LANGUAGE";
        if (PlayerPrefs.HasKey(settingName))
        {
            language = PlayerPrefs.GetString(settingName);
        }
        else
        {
            language = "ENG";
            PlayerPrefs.SetString(settingName,language);
        }

        settingName = "RESET_GAME";
        if (PlayerPrefs.HasKey(settingName))
        {
            reset_game = PlayerPrefs.GetInt(settingName);
        }
        else
        {
            reset_game = 0;
            PlayerPrefs.SetInt(settingName, reset_game);
        }

		settingName = "HIGH_SCORE";
		if (PlayerPrefs.HasKey(settingName))
		{
			highScore = PlayerPrefs.GetInt(settingName);
		}
		else
			{
				highScore = 0;
				PlayerPrefs.SetInt(settingName, highScore);
			}
				
		txtScore.text = "HIGH SCORE: " + highScore;

    }

    public void OnGUI()
    {

    }

    /// <summary>
    /// Turning off the Button component stops clicks but leaves the buttons drawn.
    /// </summary>
    void HideMenuButtons()
    {
        btnPlay.enabled = false;
        btnOptions.enabled = false;
        btnExit.enabled = false;

    }

    void ShowMenuButtons()
    {
        btnPlay.enabled = true;
        btnOptions.enabled = true;
        btnExit.enabled = true;
    }

    public void StartGame()
    {
        // Clears the flag so that an earlier sandbox choice does not carry into a normal game.
        PlayerPrefs.SetInt("SANDBOX", 0);
        SoundManager.instance.PlaySound("warning_efx");

        SceneManager.LoadScene(2);

    }

    public void SandboxMode()
    {
        PlayerPrefs.SetInt("SANDBOX", 1);
        SoundManager.instance.PlaySound("warning_efx");

        SceneManager.LoadScene(2);

    }

    public void BtnOptionsCLicked()
    {
        SoundManager.instance.PlaySound("warning_efx");

        optionPnl.SetActive(true);

        //AYARLANAN DİL ENDEKSİNİ BULALIM
        for (int i = 0; i < arrayLang.Length; i++)
        {
            if (arrayLang[i] == language)
            {
                currentLangIndex = i;
                txtLanguage.text = arrayLangTitle[i];
            }
        }

        // In Unity, setting a slider's value fires onValueChanged when the value differs, so
        // opening the panel can trigger the save handlers.
        optionSliderSound.value = SoundManager.instance.levelSound;
        optionSliderMusic.value = SoundManager.instance.levelMusic;
		
    }

    public void CloseOptionPnl()
    {
        SoundManager.instance.PlaySound("warning_efx");
        optionPnl.SetActive(false);

    }

    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();

    }

    public void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();

    }

    public void IncreaseLanguage()
    {
        ChangeLanguage(currentLangIndex + 1);
    }

    public void DecreaseLanguage()
    {
        ChangeLanguage(currentLangIndex - 1);
    }

    /// <summary>
    /// The index wraps to the far end instead of using modulo. With two languages, max is 1: index
    /// 2 becomes 0 and index -1 becomes 1. The new code is saved at once.
    /// </summary>
    public void ChangeLanguage(int index)
    {
        int max = arrayLangTitle.Length - 1;

        if (index > max)
        {
            currentLangIndex = 0;
        }
        else if (index < 0)
        {
            currentLangIndex = max;
        }
        else
        {
            currentLangIndex = index;
        }

        language = arrayLang[currentLangIndex];
        txtLanguage.text = arrayLangTitle[currentLangIndex];
        PlayerPrefs.SetString("LANGUAGE", language);
    }

    public void SoundSettingChange()
    {
        SoundManager.instance.levelSound = optionSliderSound.value;
        // Only the stored level changes here. The music handler below also applies its volume to
        // the playing music.
        SoundManager.instance.SaveSoundSettings();
    }

    public void MusicSettingChange()
    {
        SoundManager.instance.levelMusic = optionSliderMusic.value;
        SoundManager.instance.UpdateMusicVolume();
        SoundManager.instance.SaveSoundSettings();
    }

    public void BtnExitCLicked()
    {

        SoundManager.instance.PlaySound("warning_efx");
        Application.Quit();

    }

    public void BtnNoClicked()
    {
        ShowMenuButtons();
    }

    public void ExitGame()
    {

        Application.Quit();

    }

    void Update()
    {
        // Escape also receives the Android back button, so back on the menu quits the app.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void ResetTheGame()
    {
        // Only sets a flag and saves the current language again. No progress is cleared here.
        // Closing the panel afterwards plays the button sound.
        PlayerPrefs.SetInt("RESET_GAME", 1);
        PlayerPrefs.SetString("LANGUAGE", language);

        CloseOptionPnl();
    }
}
