/*
 * Startup, save data, the options window and the module detail buttons for the game controller.
 * InitGame clears the selection markers and loads saved state from PlayerPrefs. It then runs the
 * update passes, hides every panel, and fills placeholder readouts and localized titles.
 * LoadUserData reads each key or writes a default when the key is missing, ResetUserData restores
 * those same defaults, and SaveUserData writes the values back only when sandbox is 0. The options
 * window and detail buttons share the flags waitingResponse, detailOpen and detailInBg, plus
 * currentDetail, which each detail button sets before opening the detail window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour {
    /// <summary>
    /// Startup order matters: LoadUserData fills the fields before the update passes and the
    /// objective title read them. SetObjectStates then deactivates every panel. The long run of
    /// text and color assignments that follows gives each readout a placeholder.
    /// </summary>
    public void InitGame () {
        // The markers use the literal string "NULL" rather than a null reference, so string
        // comparisons against them need no null check.
        currentDetail = "NULL";
        currentTab = "NULL";
        currentDetailAction = "NULL";
        NavigationManager.instance.InitManager ();
        // Sandbox mode is handled inside this call: the loaded values are replaced by defaults
        // before any later step uses them.
        LoadUserData ();
        UpdateScore (0);
        UpdateObjectiveStates ();
        UpdateResourceControls ();
        UpdateResources ();
        SetObjectStates ();
        InitResources ();
        NavigationManager.instance.StartGame ();
        // currentObjective was set by LoadUserData above, so this title matches the saved
        // progress.
        pnlObjTitle.text = DescriptionScript.getObjectiveTitle(currentObjective);
        txtLog.text = string.Empty;
        // These are placeholder readouts set at startup: dashes for values, "NA" for the plus and
        // minus figures, and red for each indicator image.
        powerDistTxt0.text = "--%";
        powerDistTxt00.text = "+NA";
        powerDistTxt01.text = "-NA";
        powerDistTxt1.text = "--%";
        powerDistTxt11.text = "+NA";
        powerDistTxt2.text = "--%";
        powerDistTxt22.text = "+NA";
        powerDistTxt3.text = "--%";
        powerDistImg0.color = Color.red;
        powerDistImg1.color = Color.red;
        powerDistImg2.color = Color.red;
        powerDistImg3.color = Color.red;
        detailStorageTxtX.text = "--";
        detailStorageTxt0.text = "R--%";
        detailStorageTxt1.text = "R--%";
        detailStorageTxt2.text = "R--%";
        detailStorageTxt3.text = "R--%";
        detailStorageImg0.color = Color.red;
        // Unlike storage image 0, which is tinted red, images 1 to 3 get a sprite override.
        detailStorageImg1.overrideSprite = detailBatteryIcon00;
        detailStorageImg2.overrideSprite = detailBatteryIcon00;
        detailStorageImg3.overrideSprite = detailBatteryIcon00;
        detailBioMonitorTxt0.text = "R--%";
        detailBioMonitorTxt1.text = "R--%";
        detailBioMonitorTxt2.text = "R--%";
        detailBioMonitorTxt3.text = "R--%";
        detailBioMonitorImg0.color = Color.red;
        detailBioMonitorImg1.color = Color.red;
        detailBioMonitorImg2.color = Color.red;
        detailBioMonitorImg3.color = Color.red;
        detailBioMonitorOxygenImg.fillAmount = 0.0f;
        detailBioMonitorCarbonImg.fillAmount = 0.0f;
        detailBioMonitorFoodImg.fillAmount = 0.0f;
        detailBioMonitorOxygenTxt.text = "--";
        detailBioMonitorCarbonTxt.text = "--";
        detailBioMonitorFoodTxt.text = "--";
        detailSupportTxt0.text = "R--%";
        detailSupportTxt1.text = "R--%";
        detailSupportTxt2.text = "R--%";
        detailSupportTxt3.text = "R--%";
        detailSupportImg0.color = Color.red;
        detailSupportImg1.color = Color.red;
        detailSupportImg2.color = Color.red;
        detailSupportImg3.color = Color.red;
        detailSupportCryo1Img.fillAmount = 0.0f;
        detailSupportCryo2Img.fillAmount = 0.0f;
        detailSupportCryo3Img.fillAmount = 0.0f;
        detailSupportCryo1Txt.text = "H---%";
        detailSupportCryo2Txt.text = "H---%";
        detailSupportCryo3Txt.text = "H---%";
        // The cryo labels read mod.name, so cryoChamber1 to cryoChamber3 and their mod objects
        // must be assigned before InitGame runs.
        detailSupportCryo1Txt1.text = cryoChamber1.mod.name;
        detailSupportCryo2Txt1.text = cryoChamber2.mod.name;
        detailSupportCryo3Txt1.text = cryoChamber3.mod.name;
        SetInitialAnimStates();
        // Diagnostic only: Resources.FindObjectsOfTypeAll returns every loaded Texture, including
        // assets not in the scene, and their runtime sizes are summed. Each texture above 5000000
        // bytes is logged by name.
        int textureBytes = 0;
        object[] textures = Resources.FindObjectsOfTypeAll ( typeof( Texture ) );
        foreach ( Texture t in textures ) {
            if ( Profiler.GetRuntimeMemorySize ( t ) > 5000000 ) {
                Debug.Log ( "Texture object " + t.name + " using: " + Profiler.GetRuntimeMemorySize ( t ) + "Bytes" );
            }
            textureBytes += Profiler.GetRuntimeMemorySize ( t );
        }
        // Integer division gives whole megabytes, rounded down. For example, 12,000,000 bytes /
        // 1,048,576 logs 11.
        Debug.Log ( "#### Total Memory= " + textureBytes / (1024 * 1024) + " ####" );
        // Each title is looked up through GetDesc with an empty id, so no "NNN" substitution takes
        // place for these labels.
        btnSaveTxt.text = GetDesc("SAVE_GAME", string.Empty);
        pnlDetailAnnTxt011.text = GetDesc("POWERPLANT1_TITLE", string.Empty);
        pnlDetailAnnTxt021.text = GetDesc("POWERPLANT2_TITLE", string.Empty);
        pnlDetailAnnTxt031.text = GetDesc("POWERDIST_TITLE", string.Empty);
        pnlDetailAnnTxt041.text = GetDesc("ANN_TITLE", string.Empty);
        pnlDetailAnnTxt051.text = GetDesc("STORAGE_TITLE", string.Empty);
        pnlDetailAnnTxt061.text = GetDesc("BATTERY1_TITLE", string.Empty);
        pnlDetailAnnTxt071.text = GetDesc("BATTERY2_TITLE", string.Empty);
        pnlDetailAnnTxt081.text = GetDesc("BATTERY3_TITLE", string.Empty);
        pnlDetailAnnTxt091.text = GetDesc("BIOMONITOR_TITLE", string.Empty);
        pnlDetailAnnTxt101.text = GetDesc("HULLMONITOR_TITLE", string.Empty);
        pnlDetailAnnTxt111.text = GetDesc("FUELCELLMONITOR_TITLE", string.Empty);
        pnlDetailAnnTxt121.text = GetDesc("LIFESUPPORT_TITLE", string.Empty);
        pnlDetailAnnTxt131.text = GetDesc("CRYOCHAMBER1_TITLE", string.Empty);
        pnlDetailAnnTxt141.text = GetDesc("CRYOCHAMBER2_TITLE", string.Empty);
        pnlDetailAnnTxt151.text = GetDesc("CRYOCHAMBER3_TITLE", string.Empty);
        pnlDetailAnnTxt161.text = GetDesc("CO2RECLAIMER_TITLE", string.Empty);
        pnlDetailAnnTxt171.text = GetDesc("O2GENERATOR_TITLE", string.Empty);
        pnlDetailAnnTxt181.text = GetDesc("PLANTATION_TITLE", string.Empty);
    }
    /// <summary>
    /// Builds the lookup key as language + "_" + label; if language were "EN", "SAVE_GAME" would
    /// look up "EN_SAVE_GAME". The "NNN" check is made on the label, not on the returned text. When
    /// the label contains "NNN", every "NNN" in the text is replaced by id. With the default empty
    /// id, that removes the marker.
    /// </summary>
    public string GetDesc(string label, string id = "") {
        string text = DescriptionScript.getLabel(language + "_" + label);
        if (label.Contains("NNN")) {
            text = text.Replace("NNN", id);
        }
        return text;
    }
    /// <summary>
    /// Deactivates every detail, overlay and message panel, so the game starts with nothing open. A
    /// new panel must be added here to start hidden.
    /// </summary>
    void SetObjectStates() {
        pnlDetailCost.SetActive(false);
        pnlDetailReq.SetActive(false);
        pnlDetailProg.SetActive(false);
        pnlDetailStat.SetActive(false);
        pnlShade.SetActive(false);
        pnlDetailPowerPlant.SetActive(false);
        pnlDetailPowerDist.SetActive(false);
        pnlDetailStorage.SetActive(false);
        pnlDetailBattery.SetActive(false);
        pnlDetailAnn.SetActive(false);
        pnlDetailBioMonitor.SetActive(false);
        pnlDetailHullMonitor.SetActive(false);
        pnlDetailFuelCellMonitor.SetActive(false);
        pnlDetailTankMonitor.SetActive(false);
        pnlDetailLifeSupport.SetActive(false);
        pnlDetailCryoChamber.SetActive(false);
        pnlDetailPlantation.SetActive(false);
        pnlDetailCO2Reclaimer.SetActive(false);
        pnlDetailO2Generator.SetActive(false);
        pnlDetailWindow.SetActive(false);
        pnlAnn.SetActive(false);
        pnlOption.SetActive(false);
        pnlOver.SetActive(false);
        pnlHelp.SetActive(false);
        pnlMessagePnlYN.SetActive(false);
        pnlMessagePnlOK.SetActive(false);
        pnlMessage.SetActive(false);
    }
    /// <summary>
    /// Sets waitingResponse and pauses the ambient sound while the options are shown. If a detail
    /// window is open, detailInBg is set before closing it so that CloseOptionWindow can reopen it.
    /// Otherwise the shade panel is shown behind the options. The sliders are then set from the
    /// current SoundManager levels.
    /// </summary>
    void OpenOptionWindow() {
        waitingResponse = true;
        SoundManager.instance.PauseAmbient();
        pnlOption.SetActive(true);
        if (detailOpen) {
            detailInBg = true;
            CloseDetailWindow();
        } else {
            pnlShade.SetActive(true);
        }
        sliderOptionSound.value = SoundManager.instance.levelSound;
        sliderOptionMusic.value = SoundManager.instance.levelMusic;
    }
    /// <summary>
    /// Reverses OpenOptionWindow. If detailInBg is set, the detail window is reopened instead of
    /// hiding the shade. Only then are waitingResponse cleared and the ambient sound resumed.
    /// </summary>
    void CloseOptionWindow() {
        pnlOption.SetActive(false);
        if (detailInBg) {
            OpenDetailWindow();
        } else {
            pnlShade.SetActive(false);
        }
        waitingResponse = false;
        SoundManager.instance.UnPauseAmbient();
    }
    /// <summary>
    /// SANDBOX is set to 0 first, so the next LoadUserData does not discard the saved progress.
    /// Scene build index 0 is then loaded.
    /// </summary>
    void BackToTheMainMenu() {
        PlayerPrefs.SetInt("SANDBOX", 0);
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Stores the slider level and saves it. Unlike MusicSettingChange, this does not call an
    /// immediate volume update.
    /// </summary>
    public void SoundSettingChange() {
        SoundManager.instance.levelSound = sliderOptionSound.value;
        SoundManager.instance.SaveSoundSettings();
    }
    /// <summary>
    /// Music changes are applied to the volume at once, then saved.
    /// </summary>
    public void MusicSettingChange() {
        SoundManager.instance.levelMusic = sliderOptionMusic.value;
        SoundManager.instance.UpdateMusicVolume();
        SoundManager.instance.SaveSoundSettings();
    }
    /// <summary>
    /// Each key follows the same pattern: read it if present, otherwise assign a default and write
    /// that default so the key exists afterward. Keys saved with SetFloat must be read with
    /// GetFloat, and int keys with GetInt, to match SaveUserData. HIGH_SCORE and SANDBOX are read
    /// here, but SaveUserData in this class does not write them.
    /// </summary>
    void LoadUserData() {
        string label = "HIGH_SCORE";
        if (PlayerPrefs.HasKey(label)) {
            highScore = PlayerPrefs.GetInt(label);
        } else {
            highScore = 0;
            PlayerPrefs.SetInt(label, highScore);
        }
        label = "BIO_SCALE";
        if (PlayerPrefs.HasKey(label)) {
            bioScale = PlayerPrefs.GetInt(label);
        } else {
            bioScale = 2;
            PlayerPrefs.SetInt(label, bioScale);
        }
        label = "DIFFICULTY_MULTIPLIER";
        if ( PlayerPrefs.HasKey(label)) {
            difficultyMultiplier = PlayerPrefs.GetInt(label);
        } else {
            difficultyMultiplier = 4;
            PlayerPrefs.SetInt(label, difficultyMultiplier);
        }
        label = "SAVED_GAME";
        if (PlayerPrefs.HasKey(label)) {
            savedGame = PlayerPrefs.GetInt(label);
        } else {
            savedGame = 0;
            PlayerPrefs.SetInt(label, savedGame);
        }
        label = "SANDBOX";
        if (PlayerPrefs.HasKey(label)) {
            sandbox = PlayerPrefs.GetInt(label);
        } else {
            sandbox = 0;
            PlayerPrefs.SetInt(label, sandbox);
        }
        label = "RESET_GAME";
        if (PlayerPrefs.HasKey(label)) {
            reset_game = PlayerPrefs.GetInt(label);
        } else {
            reset_game = 0;
            PlayerPrefs.SetInt(label, reset_game);
        }
        // A RESET_GAME value of 1 resets all fields and saves them before the remaining keys are
        // read. With sandbox 0, the reads below then pick up the freshly saved defaults, and
        // reset_game is stored as 0, so the reset happens only once. With sandbox 1, SaveUserData
        // writes nothing. The reads below then return the old values, and they are overwritten
        // again by the sandbox reset at the end.
        if (reset_game == 1) {
            ResetUserData();
            SaveUserData();
        }
        label = "CURRENT_SCORE1";
        if (PlayerPrefs.HasKey(label)) {
            currentScore1 = PlayerPrefs.GetInt(label);
        } else {
            currentScore1 = 0;
            PlayerPrefs.SetInt(label, currentScore1);
        }
        label = "CURRENT_SCORE2";
        if (PlayerPrefs.HasKey(label)) {
            currentScore2 = PlayerPrefs.GetInt(label);
        } else {
            currentScore2 = 0;
            PlayerPrefs.SetInt(label, currentScore2);
        }
        label = "CURRENT_SCORE3";
        if (PlayerPrefs.HasKey(label)) {
            currentScore3 = PlayerPrefs.GetInt(label);
        } else {
            currentScore3 = 0;
            PlayerPrefs.SetInt(label, currentScore3);
        }
        label = "CURRENT_SCORE4";
        if (PlayerPrefs.HasKey(label)) {
            currentScore4 = PlayerPrefs.GetInt(label);
        } else {
            currentScore4 = 0;
            PlayerPrefs.SetInt(label, currentScore4);
        }
        label = "LOADING_SCENE_INDEX";
        if (PlayerPrefs.HasKey(label)) {
            loadingSceneIndex = PlayerPrefs.GetInt(label);
        } else {
            loadingSceneIndex = 0;
            PlayerPrefs.SetInt(label, loadingSceneIndex);
        }
        label = "CURRENT_OBJECTIVE";
        if (PlayerPrefs.HasKey(label)) {
            currentObjective = PlayerPrefs.GetInt(label);
        } else {
            currentObjective = 0;
            PlayerPrefs.SetInt(label, currentObjective);
        }
        label = "CURRENT_OBJECTIVE_STATE1";
        if (PlayerPrefs.HasKey(label)) {
            currentObjectiveState1 = PlayerPrefs.GetInt(label);
        } else {
            currentObjectiveState1 = 0;
            PlayerPrefs.SetInt(label, currentObjectiveState1);
        }
        label = "CURRENT_OBJECTIVE_STATE2";
        if (PlayerPrefs.HasKey(label)) {
            currentObjectiveState2 = PlayerPrefs.GetInt(label);
        } else {
            currentObjectiveState2 = 0;
            PlayerPrefs.SetInt(label, currentObjectiveState2);
        }
        label = "CURRENT_OBJECTIVE_STATE3";
        if (PlayerPrefs.HasKey(label)) {
            currentObjectiveState3 = PlayerPrefs.GetInt(label);
        } else {
            currentObjectiveState3 = 0;
            PlayerPrefs.SetInt(label, currentObjectiveState3);
        }
        label = "STORY_COUNTER";
        if (PlayerPrefs.HasKey(label)) {
            storyCounter = PlayerPrefs.GetInt(label);
            // A stored positive counter is loaded one lower; a stored 5 becomes 4. A stored 0
            // stays 0, and a missing key also gives 0.
            if (storyCounter > 0) {
                storyCounter--;
            }
        } else {
            storyCounter = 0;
            PlayerPrefs.SetInt(label, storyCounter);
        }
        label = "CURRENT_TUTORIAL_MESSAGE";
        if (PlayerPrefs.HasKey(label)) {
            currentMsgIndex = PlayerPrefs.GetInt(label);
        } else {
            currentMsgIndex = 0;
            PlayerPrefs.SetInt(label, currentMsgIndex);
        }
        label = "CURRENT_ALISON_MESSAGE";
        if ( PlayerPrefs.HasKey ( label ) ) {
            currentAlisonIndex = PlayerPrefs.GetInt ( label );
        } else {
            currentAlisonIndex = 0;
            PlayerPrefs.SetInt ( label, currentAlisonIndex );
        }
        label = "MISSION_DAY";
        if (PlayerPrefs.HasKey(label)) {
            missionDay = PlayerPrefs.GetInt(label);
        } else {
            missionDay = 1;
            PlayerPrefs.SetInt(label, missionDay);
        }
        label = "MISSION_COUNTER";
        if (PlayerPrefs.HasKey(label)) {
            missionCounter = PlayerPrefs.GetInt(label);
        } else {
            missionCounter = 0;
            PlayerPrefs.SetInt(label, missionCounter);
        }
        // The resources mix floats (memory, point, oxygen, carbon dioxide, food, hydrogen, water)
        // and ints (component, electricity, electricityGen). Their defaults must stay equal to
        // those in ResetUserData.
        label = "RESOURCE_MEMORY";
        if (PlayerPrefs.HasKey(label)) {
            memory = PlayerPrefs.GetFloat(label);
        } else {
            memory = 0.0f;
            PlayerPrefs.SetFloat(label, memory);
        }
        label = "RESOURCE_POINT";
        if (PlayerPrefs.HasKey(label)) {
            point = PlayerPrefs.GetFloat(label);
        } else {
            point = 2000.0f;
            PlayerPrefs.SetFloat(label, point);
        }
        label = "RESOURCE_COMPONENT";
        if (PlayerPrefs.HasKey(label)) {
            component = PlayerPrefs.GetInt(label);
        } else {
            component = 1000;
            PlayerPrefs.SetInt(label, component);
        }
        label = "RESOURCE_ELECTRICITY";
        if (PlayerPrefs.HasKey(label)) {
            electricity = PlayerPrefs.GetInt(label);
        } else {
            electricity = 0;
            PlayerPrefs.SetInt(label, electricity);
        }
        label = "RESOURCE_ELECTRICITY_GEN";
        if (PlayerPrefs.HasKey(label)) {
            electricityGen = PlayerPrefs.GetInt(label);
        } else {
            electricityGen = 0;
            PlayerPrefs.SetInt(label, electricityGen);
        }
        label = "RESOURCE_OXYGEN";
        if (PlayerPrefs.HasKey(label)) {
            oxygen = PlayerPrefs.GetFloat(label);
        } else {
            oxygen = 2070.0f;
            PlayerPrefs.SetFloat(label, oxygen);
        }
        label = "RESOURCE_CARBONDIOXIDE";
        if (PlayerPrefs.HasKey(label)) {
            carbondioxide = PlayerPrefs.GetFloat(label);
        } else {
            carbondioxide = 0.0f;
            PlayerPrefs.SetFloat(label, carbondioxide);
        }
        label = "RESOURCE_FOOD";
        if (PlayerPrefs.HasKey(label)) {
            food = PlayerPrefs.GetFloat(label);
        } else {
            food = 7000.0f;
            PlayerPrefs.SetFloat(label, food);
        }
        label = "RESOURCE_HYDROGEN";
        if (PlayerPrefs.HasKey(label)) {
            hydrogen = PlayerPrefs.GetFloat(label);
        } else {
            hydrogen = 8000.0f;
            PlayerPrefs.SetFloat(label, hydrogen);
        }
        label = "RESOURCE_WATER";
        if (PlayerPrefs.HasKey(label)) {
            water = PlayerPrefs.GetFloat(label);
        } else {
            water = 6000.0f;
            PlayerPrefs.SetFloat(label, water);
        }
        // In sandbox mode, every value just loaded is replaced by the defaults in memory only.
        // SaveUserData skips sandbox games, so the stored progress stays untouched.
        if ( sandbox == 1 ) {
            ResetUserData ();
        }
    }
    /// <summary>
    /// Restores the same defaults that LoadUserData writes for missing keys. It leaves highScore
    /// and sandbox alone, then has each module reset its own data. Changing a default means
    /// changing it in both places.
    /// </summary>
    void ResetUserData () {
        bioScale = 2;
        difficultyMultiplier = 4;
        savedGame = 0;
        reset_game = 0;
        currentScore1 = 0;
        currentScore2 = 0;
        currentScore3 = 0;
        currentScore4 = 0;
        loadingSceneIndex = 0;
        currentObjective = 0;
        currentObjectiveState1 = 0;
        currentObjectiveState2 = 0;
        currentObjectiveState3 = 0;
        storyCounter = 0;
        currentMsgIndex = 0;
        currentAlisonIndex = 0;
        missionDay = 1;
        missionCounter = 0;
        memory = 0.0f;
        point = 2000.0f;
        component = 1000;
        electricity = 0;
        electricityGen = 0;
        oxygen = 2070.0f;
        carbondioxide = 0.0f;
        food = 7000.0f;
        hydrogen = 8000.0f;
        water = 6000.0f;
        powerPlant1.ResetUserData();
        powerPlant2.ResetUserData();
        powerdist.ResetUserData();
        ann.ResetUserData();
        battery1.ResetUserData();
        battery2.ResetUserData();
        battery3.ResetUserData();
        storageControl.ResetUserData();
        bioMonitor.ResetUserData();
        hullMonitor.ResetUserData();
        tankMonitor.ResetUserData();
        fuelCellMonitor.ResetUserData();
        cryoChamber1.ResetUserData();
        cryoChamber2.ResetUserData();
        cryoChamber3.ResetUserData();
        lifeSupport.ResetUserData();
        plantation.ResetUserData();
        o2Generator.ResetUserData();
        co2Reclaimer.ResetUserData();
    }
    /// <summary>
    /// Writes nothing when sandbox is not 0. Otherwise it calls ReportScore first, then stores
    /// every field under the keys LoadUserData reads, using the same int or float type, and finally
    /// lets each module save its own data.
    /// </summary>
    void SaveUserData() {
        if (sandbox == 0) {
            ReportScore ();
            PlayerPrefs.SetInt("BIO_SCALE", bioScale);
            PlayerPrefs.SetInt("DIFFICULTY_MULTIPLIER", difficultyMultiplier);
            PlayerPrefs.SetInt("SAVED_GAME", savedGame);
            PlayerPrefs.SetInt("LOADING_SCENE_INDEX", loadingSceneIndex);
            PlayerPrefs.SetInt("RESET_GAME", reset_game);
            PlayerPrefs.SetInt("CURRENT_SCORE1", currentScore1);
            PlayerPrefs.SetInt("CURRENT_SCORE2", currentScore2);
            PlayerPrefs.SetInt("CURRENT_SCORE3", currentScore3);
            PlayerPrefs.SetInt("CURRENT_SCORE4", currentScore4);
            PlayerPrefs.SetInt("CURRENT_OBJECTIVE", currentObjective);
            PlayerPrefs.SetInt("CURRENT_OBJECTIVE_STATE1", currentObjectiveState1);
            PlayerPrefs.SetInt("CURRENT_OBJECTIVE_STATE2", currentObjectiveState2);
            PlayerPrefs.SetInt("CURRENT_OBJECTIVE_STATE3", currentObjectiveState3);
            PlayerPrefs.SetInt("STORY_COUNTER", storyCounter);
            PlayerPrefs.SetInt("CURRENT_TUTORIAL_MESSAGE", currentMsgIndex);
            PlayerPrefs.SetInt ( "CURRENT_ALISON_MESSAGE", currentAlisonIndex );
            PlayerPrefs.SetInt ( "MISSION_DAY", missionDay );
            PlayerPrefs.SetInt ( "MISSION_COUNTER", missionCounter );
            PlayerPrefs.SetFloat ( "RESOURCE_MEMORY", memory );
            PlayerPrefs.SetFloat ( "RESOURCE_POINT", point );
            PlayerPrefs.SetInt ( "RESOURCE_COMPONENT", component );
            PlayerPrefs.SetInt ( "RESOURCE_ELECTRICITY", electricity );
            PlayerPrefs.SetInt ( "RESOURCE_ELECTRICITY_GEN", electricityGen );
            PlayerPrefs.SetFloat ( "RESOURCE_OXYGEN", oxygen );
            PlayerPrefs.SetFloat ( "RESOURCE_CARBONDIOXIDE", carbondioxide );
            PlayerPrefs.SetFloat ( "RESOURCE_FOOD", food );
            PlayerPrefs.SetFloat ( "RESOURCE_HYDROGEN", hydrogen );
            PlayerPrefs.SetFloat ( "RESOURCE_WATER", water );
            powerPlant1.SaveUserData();
            powerPlant2.SaveUserData();
            powerdist.SaveUserData();
            ann.SaveUserData();
            battery1.SaveUserData();
            battery2.SaveUserData();
            battery3.SaveUserData();
            storageControl.SaveUserData();
            bioMonitor.SaveUserData();
            hullMonitor.SaveUserData();
            tankMonitor.SaveUserData();
            fuelCellMonitor.SaveUserData();
            cryoChamber1.SaveUserData();
            cryoChamber2.SaveUserData();
            cryoChamber3.SaveUserData();
            lifeSupport.SaveUserData();
            plantation.SaveUserData();
            o2Generator.SaveUserData();
            co2Reclaimer.SaveUserData();
        }
    }
    /// <summary>
    /// Every module button follows this pattern: set currentDetail to the module's key string, show
    /// its mod.desc, then call OpenDetailWindow and ShowDetailInfo in that order. A new module
    /// needs its own key here.
    /// </summary>
    void BtnPowerPlant1Click() {
        currentDetail = "POWERPLANT1";
        pnlDetailDescTxt.text = powerPlant1.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnPowerPlant2Click() {
        currentDetail = "POWERPLANT2";
        pnlDetailDescTxt.text = powerPlant2.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnPowerDistClick() {
        currentDetail = "POWERDIST";
        pnlDetailDescTxt.text = powerdist.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnAnnClick() {
        currentDetail = "ANN";
        pnlDetailDescTxt.text = ann.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnBattery1Click() {
        currentDetail = "BATTERY1";
        pnlDetailDescTxt.text = battery1.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnBattery2Click() {
        currentDetail = "BATTERY2";
        pnlDetailDescTxt.text = battery2.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnBattery3Click() {
        currentDetail = "BATTERY3";
        pnlDetailDescTxt.text = battery3.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnStorageControlClick() {
        currentDetail = "STORAGE";
        pnlDetailDescTxt.text = storageControl.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnBioMonitorClick() {
        currentDetail = "BIOMONITOR";
        pnlDetailDescTxt.text = bioMonitor.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnHullMonitorClick() {
        currentDetail = "HULLMONITOR";
        pnlDetailDescTxt.text = hullMonitor.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
        // Each time this panel opens, the stored switch flags are applied to the On parameter of
        // the five hull animators.
        animHullMonitor1.SetBool("On", animSwHullMonitor1);
        animHullMonitor2.SetBool("On", animSwHullMonitor2);
        animHullMonitor3.SetBool("On", animSwHullMonitor3);
        animHullMonitor4.SetBool("On", animSwHullMonitor4);
        animHullMonitor5.SetBool("On", animSwHullMonitor5);
    }
    /// <summary>
    /// The repair logic and its cost are handled entirely by hullMonitor.RepairModules.
    /// </summary>
    void BtnHullRepair() {
        hullMonitor.RepairModules ();
    }
    void BtnTankMonitorClick() {
        currentDetail = "TANKMONITOR";
        pnlDetailDescTxt.text = tankMonitor.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnFuelCellMonitorClick() {
        currentDetail = "FUELCELLMONITOR";
        pnlDetailDescTxt.text = fuelCellMonitor.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    /// <summary>
    /// A value of 1 becomes 0, and any other value becomes 1, so an unexpected value such as 2
    /// turns the cell on. UpdateResources then recomputes the totals with the new cell state.
    /// </summary>
    void ChangeStateFuelCell1 () {
        if ( fuelCellMonitor.cell1 == 1 ) {
            fuelCellMonitor.cell1 = 0;
        } else {
            fuelCellMonitor.cell1 = 1;
        }
        UpdateResources ();
    }
    /// <summary>
    /// Same toggle as ChangeStateFuelCell1, applied to cell2.
    /// </summary>
    void ChangeStateFuelCell2 () {
        if ( fuelCellMonitor.cell2 == 1 ) {
            fuelCellMonitor.cell2 = 0;
        } else {
            fuelCellMonitor.cell2 = 1;
        }
        UpdateResources ();
     }
    /// <summary>
    /// Same toggle, applied to cell3.
    /// </summary>
    void ChangeStateFuelCell3 () {
        if ( fuelCellMonitor.cell3 == 1 ) {
            fuelCellMonitor.cell3 = 0;
        } else {
            fuelCellMonitor.cell3 = 1;
        }
        UpdateResources ();
    }
    /// <summary>
    /// Same toggle, applied to cell4.
    /// </summary>
    void ChangeStateFuelCell4 () {
        if ( fuelCellMonitor.cell4 == 1 ) {
            fuelCellMonitor.cell4 = 0;
        } else {
            fuelCellMonitor.cell4 = 1;
        }
        UpdateResources ();
    }
    void BtnCryoChamber1Click() {
        currentDetail = "CRYOCHAMBER1";
        pnlDetailDescTxt.text = cryoChamber1.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnCryoChamber2Click() {
        currentDetail = "CRYOCHAMBER2";
        pnlDetailDescTxt.text = cryoChamber2.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnCryoChamber3Click() {
        currentDetail = "CRYOCHAMBER3";
        pnlDetailDescTxt.text = cryoChamber3.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnLifeSupportClick() {
        currentDetail = "LIFESUPPORT";
        pnlDetailDescTxt.text = lifeSupport.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
    }
    void BtnPlantationClick() {
        currentDetail = "PLANTATION";
        pnlDetailDescTxt.text = plantation.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
        // The slider is set after ShowDetailInfo. The percentage multiplier is scaled into slider
        // units with float division, so a multiplier of 50 gives 0.5 instead of being truncated to
        // 0.
        pnlDetailPlantationSlider.value = plantation.multiplier / 100.0f;
    }
    void BtnO2GeneratorClick() {
        currentDetail = "O2GENERATOR";
        pnlDetailDescTxt.text = o2Generator.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
        // Same percentage-to-slider scaling as the plantation, so a multiplier of 100 gives 1.0.
        pnlDetailO2GeneratorSlider.value = o2Generator.multiplier / 100.0f;
    }
    void BtnCo2ReclaimerClick() {
        currentDetail = "CO2RECLAIMER";
        pnlDetailDescTxt.text = co2Reclaimer.mod.desc;
        OpenDetailWindow();
        ShowDetailInfo();
        // Same scaling again, here for the CO2 reclaimer slider.
        pnlDetailCO2ReclaimerSlider.value = co2Reclaimer.multiplier / 100.0f;
    }
}
