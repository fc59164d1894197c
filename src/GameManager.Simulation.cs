/*
 * Runs the game's periodic simulation and drives the detail, help and objective panels. Update
 * counts frames, and every 31st frame it runs one tick: story sequence, day rollover with
 * difficulty steps, work on each busy module, alarm checks, battery drain or charge, resource
 * refresh, cryo chamber health changes and then the end-of-game check. The simulation pauses while
 * gameOver or waitingResponse is set, and OpenAlarmHelp and CloseHelpWindow toggle
 * waitingResponse. Several methods share fields such as oxygen, carbondioxide, food, electricity
 * and the module objects, so the order of steps in a tick decides which values the alarms and the
 * end check see.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Sends a cancel click to the module whose key is in currentDetail. A key that matches no case
    /// does nothing, so a new module needs its own case here with the same key used when its detail
    /// view is opened.
    /// </summary>
    void DetailCancelBtnClick()
    {
        switch (currentDetail)
        {
            case "POWERPLANT1": powerPlant1.mod.CancelBtnClick();
                break;
            case "POWERPLANT2": powerPlant2.mod.CancelBtnClick();
                break;
            case "POWERDIST": powerdist.mod.CancelBtnClick();
                break;
            case "ANN": ann.mod.CancelBtnClick();
                break;
            case "BATTERY1": battery1.mod.CancelBtnClick();
                break;
            case "BATTERY2": battery2.mod.CancelBtnClick();
                break;
            case "BATTERY3": battery3.mod.CancelBtnClick();
                break;
            case "STORAGE": storageControl.mod.CancelBtnClick();
                break;
            case "BIOMONITOR": bioMonitor.mod.CancelBtnClick();
                break;
            case "HULLMONITOR": hullMonitor.mod.CancelBtnClick();
                break;
            case "TANKMONITOR": tankMonitor.mod.CancelBtnClick();
                break;
            case "FUELCELLMONITOR": fuelCellMonitor.mod.CancelBtnClick();
                break;
            case "CRYOCHAMBER1": cryoChamber1.mod.CancelBtnClick();
                break;
            case "CRYOCHAMBER2": cryoChamber2.mod.CancelBtnClick();
                break;
            case "CRYOCHAMBER3": cryoChamber3.mod.CancelBtnClick();
                break;
            case "LIFESUPPORT": lifeSupport.mod.CancelBtnClick();
                break;
            case "PLANTATION": plantation.mod.CancelBtnClick();
                break;
            case "O2GENERATOR": o2Generator.mod.CancelBtnClick();
                break;
            case "CO2RECLAIMER": co2Reclaimer.mod.CancelBtnClick();
                break;
        }
    }

    /// <summary>
    /// Sets waitingResponse before opening the window, so Update's simulation stops advancing while
    /// the alarm help is shown. CloseHelpWindow clears it again. Calling OpenHelpWindow on its own
    /// does not pause the game.
    /// </summary>
    public void OpenAlarmHelp()
    {
        waitingResponse = true;
        OpenHelpWindow();
        pnlHelpTitle.text = GetDesc("HELP_ALARM_TITLE", string.Empty);
        pnlHelpTxt.text = GetDesc("HELP_ALARM_DESC", string.Empty);
    }

    /// <summary>
    /// Shows only the shade and the help panel. The title and text are left as they are, so callers
    /// set them after this call, as OpenAlarmHelp does.
    /// </summary>
    public void OpenHelpWindow()
    {
        pnlShade.SetActive(true);
        pnlHelp.SetActive(true);
    }

    /// <summary>
    /// Clears waitingResponse, which resumes the tick counting in Update, and then hides the panel
    /// and the shade in the reverse order of opening.
    /// </summary>
    public void CloseHelpWindow()
    {
        waitingResponse = false;
        pnlHelp.SetActive(false);
        pnlShade.SetActive(false);
    }

    /// <summary>
    /// Hides the four detail sub-panels so that a caller can turn on only the ones the current
    /// detail view needs, using the Set methods below.
    /// </summary>
    public void HideDetailPanels()
    {
        pnlDetailCost.SetActive(false);
        pnlDetailReq.SetActive(false);
        pnlDetailProg.SetActive(false);
        pnlDetailStat.SetActive(false);
    }

    /// <summary>
    /// Each flag shows or hides its row, and a row's value text is written only when the row is
    /// shown. A hidden row keeps its old text until it is shown again.
    /// </summary>
    public void SetDetailReq(string title, bool pnl1, bool pnl2, string img1, string val1, string img2, string val2)
    {
        pnlDetailReq.SetActive(true);
        pnlDetailReqTitle.text = title;
        if (pnl1)
        {
            pnlDetailReqPnl1.SetActive(true);
            pnlDetailReqPnl1Val.text = val1;
        }
        else
        {
            pnlDetailReqPnl1.SetActive(false);
        }
        if (pnl2)
        {
            pnlDetailReqPnl2.SetActive(true);
            pnlDetailReqPnl2Val.text = val2;
        }
        else
        {
            pnlDetailReqPnl2.SetActive(false);
        }
    }

    /// <summary>
    /// Expects at least four entries. The first three are shown as given, and the fourth must
    /// format as an integer number of seconds, because int.Parse throws a FormatException for
    /// anything else. The seconds are then turned into display text by getTimeReq.
    /// </summary>
    public void SetDetailCost(string title, object[] val)
    {
        pnlDetailCost.SetActive(true);
        pnlDetailCostTitle.text = title;
        pnlDetailCostVal1.text = val[0].ToString();
        pnlDetailCostVal2.text = val[1].ToString();
        pnlDetailCostVal3.text = val[2].ToString();
        int sec = int.Parse(val[3].ToString());
        pnlDetailCostVal4.text = DescriptionScript.getTimeReq(sec);
    }

    /// <summary>
    /// Shows the progress panel with its title. The bar and the time text are filled in later by
    /// UpdateDetailProgress.
    /// </summary>
    public void SetDetailProg(string title)
    {
        pnlDetailProg.SetActive(true);
        pnlDetailProgTitle.text = title;
    }

    /// <summary>
    /// The cast to float comes before the division so the fraction is not truncated to zero by
    /// integer division. Example: total 600 and remain 150 give (600-150)/600 = 0.75 for the fill
    /// and min = 2 (150/60 truncated). total is expected to be above zero.
    /// </summary>
    public void UpdateDetailProgress(int total, int remain)
    {
        float progress = (float)(total - remain) / total;
        int min = remain / 60;
        pnlDetailProgVal.text = DescriptionScript.getTimeProgress(min, remain);
        pnlDetailProgImg.fillAmount = progress;
    }

    /// <summary>
    /// bin, param and val must each hold at least four entries. A bin entry of exactly 1 shows its
    /// row with the matching param and val, and any other value hides the row. Hidden rows keep
    /// their previous texts.
    /// </summary>
    public void SetDetailStat(string title, int[] bin, string[] param, object[] val)
    {
        pnlDetailStat.SetActive(true);
        pnlDetailStatTitle.text = title;

        if (bin[0] == 1)
        {
            pnlDetailStatPnl1.SetActive(true);
            pnlDetailStatPnl1Param.text = param[0];
            pnlDetailStatPnl1Val.text = val[0].ToString();
        }
        else
        {
            pnlDetailStatPnl1.SetActive(false);
        }
        if (bin[1] == 1)
        {
            pnlDetailStatPnl2.SetActive(true);
            pnlDetailStatPnl2Param.text = param[1];
            pnlDetailStatPnl2Val.text = val[1].ToString();
        }
        else
        {
            pnlDetailStatPnl2.SetActive(false);
        }
        if (bin[2] == 1)
        {
            pnlDetailStatPnl3.SetActive(true);
            pnlDetailStatPnl3Param.text = param[2];
            pnlDetailStatPnl3Val.text = val[2].ToString();
        }
        else
        {
            pnlDetailStatPnl3.SetActive(false);
        }
        if (bin[3] == 1)
        {
            pnlDetailStatPnl4.SetActive(true);
            pnlDetailStatPnl4Param.text = param[3];
            pnlDetailStatPnl4Val.text = val[3].ToString();
        }
        else
        {
            pnlDetailStatPnl4.SetActive(false);
        }
    }

    /// <summary>
    /// Advances to the next group only when all three states are 1. It then awards 100 points, runs
    /// one random reliability roll and moves currentObjective forward by 3, because each group
    /// shows three consecutive objective keys. Example: currentObjective 1 shows OBJECTIVE_1 to
    /// OBJECTIVE_3, and after completion it shows OBJECTIVE_4 to OBJECTIVE_6.
    /// </summary>
    private void UpdateObjective()
    {
        if (currentObjectiveState1 == 1 && currentObjectiveState2 == 1 && currentObjectiveState3 == 1)
        {
            SoundManager.instance.PlaySound("warning_objective");
            ShowMessageBox(DescriptionScript.getMsgObjectives(currentObjective), "OK");
            point += 100;
            UpdateReliability();
            // The states are reset right after the index moves, so the new group starts with all
            // three marked undone before UpdateObjectiveStates redraws it.
            currentObjective += 3;
            currentObjectiveState1 = 0;
            currentObjectiveState2 = 0;
            currentObjectiveState3 = 0;
            pnlObjTitle.text = DescriptionScript.getObjectiveTitle(currentObjective);
        }
        UpdateObjectiveStates();
        UpdateScore(2);
    }

    /// <summary>
    /// A state of 0 shows sprite pnlObjSp0 and any other value shows pnlObjSp1. The three text keys
    /// are built from currentObjective, currentObjective+1 and currentObjective+2.
    /// </summary>
    private void UpdateObjectiveStates()
    {
        if (currentObjectiveState1 == 0)
        {
            pnlObj1Img.overrideSprite = pnlObjSp0;
        }
        else
        {
            pnlObj1Img.overrideSprite = pnlObjSp1;
        }
        pnlObj1Txt.text = GetDesc("OBJECTIVE_" + currentObjective, string.Empty);

        if (currentObjectiveState2 == 0)
        {
            pnlObj2Img.overrideSprite = pnlObjSp0;
        }
        else
        {
            pnlObj2Img.overrideSprite = pnlObjSp1;
        }
        pnlObj2Txt.text = GetDesc("OBJECTIVE_" + (currentObjective + 1), string.Empty);

        if (currentObjectiveState3 == 0)
        {
            pnlObj3Img.overrideSprite = pnlObjSp0;
        }
        else
        {
            pnlObj3Img.overrideSprite = pnlObjSp1;
        }
        pnlObj3Txt.text = GetDesc("OBJECTIVE_" + (currentObjective + 2), string.Empty);
    }

    /// <summary>
    /// Runs every frame but counts frames in secCounter, so the simulation advances only when the
    /// counter reaches 30. That means one tick every 31 frames, and the tick rate follows the frame
    /// rate. Nothing here runs while gameOver or waitingResponse is set, including the Escape
    /// check.
    /// </summary>
    void Update()
    {
        if (!gameOver && !waitingResponse)
        {
            if (secCounter == 30)
            {
                secCounter = 0;
                ShowStorySequence();
                // missionCounter is tested before it is incremented at the end of the tick. After
                // a reset to 0 it becomes 1 in the same tick, so the next day starts 120 ticks
                // later.
                if (missionCounter == 120)
                {
                    missionCounter = 0;
                    missionDay++;
                    UpdateScore(1);

                    // Days 5, 20 and 40 raise both bioScale and difficultyMultiplier, and days 10
                    // and 30 raise only difficultyMultiplier. UpdateResources follows each raise
                    // so the new values take effect.
                    if (missionDay == 5)
                    {
                        bioScale++;
                        difficultyMultiplier++;
                        UpdateResources();
                    }
                    if (missionDay == 10)
                    {
                        difficultyMultiplier++;
                        UpdateResources();
                    }
                    if (missionDay == 20)
                    {
                        bioScale++;
                        difficultyMultiplier++;
                        UpdateResources();
                    }
                    if (missionDay == 30)
                    {
                        difficultyMultiplier++;
                        UpdateResources();
                    }
                    if (missionDay == 40)
                    {
                        bioScale++;
                        difficultyMultiplier++;
                        UpdateResources();
                    }
                    // Before finalDay, each new day offers the diary and makes one reliability
                    // roll. From finalDay on, each day rollover raises the difficulty again
                    // instead.
                    if (missionDay < finalDay)
                    {
                        ShowDiaryButton();
                        UpdateReliability();
                    }
                    else
                    {
                        difficultyMultiplier++;
                        UpdateResources();
                    }
                }
                missionCounter++;

                #region UPDATE
                // Only modules whose busy flag is exactly 1 get their UpdateModule call. This runs
                // before the alarm checks, so the alarms see each module's state after this tick's
                // work.
                if (powerPlant1.mod.busy == 1)
                {
                    powerPlant1.mod.UpdateModule();
                }
                if (powerPlant2.mod.busy == 1)
                {
                    powerPlant2.mod.UpdateModule();
                }
                if (powerdist.mod.busy == 1)
                {
                    powerdist.mod.UpdateModule();
                }
                if (ann.mod.busy == 1)
                {
                    ann.mod.UpdateModule();
                }
                if (battery1.mod.busy == 1)
                {
                    battery1.mod.UpdateModule();
                }
                if (battery2.mod.busy == 1)
                {
                    battery2.mod.UpdateModule();
                }
                if (battery3.mod.busy == 1)
                {
                    battery3.mod.UpdateModule();
                }
                if (storageControl.mod.busy == 1)
                {
                    storageControl.mod.UpdateModule();
                }
                if (bioMonitor.mod.busy == 1)
                {
                    bioMonitor.mod.UpdateModule();
                }
                if (hullMonitor.mod.busy == 1)
                {
                    hullMonitor.mod.UpdateModule();
                }
                if (tankMonitor.mod.busy == 1)
                {
                    tankMonitor.mod.UpdateModule();
                }
                if (fuelCellMonitor.mod.busy == 1)
                {
                    fuelCellMonitor.mod.UpdateModule();
                }
                if (cryoChamber1.mod.busy == 1)
                {
                    cryoChamber1.mod.UpdateModule();
                }
                if (cryoChamber2.mod.busy == 1)
                {
                    cryoChamber2.mod.UpdateModule();
                }
                if (cryoChamber3.mod.busy == 1)
                {
                    cryoChamber3.mod.UpdateModule();
                }
                if (lifeSupport.mod.busy == 1)
                {
                    lifeSupport.mod.UpdateModule();
                }
                if (plantation.mod.busy == 1)
                {
                    plantation.mod.UpdateModule();
                }
                if (o2Generator.mod.busy == 1)
                {
                    o2Generator.mod.UpdateModule();
                }
                if (co2Reclaimer.mod.busy == 1)
                {
                    co2Reclaimer.mod.UpdateModule();
                }
                #endregion

                #region ALARM
                // Cryo chambers 1, 2 and 3 use alarm slots 9, 8 and 7, and a chamber trips when
                // reliability or health drops below 50. All three share notifyAlarmCryo, so only
                // the first chamber to trip shows the message box. The flag is not cleared here.
                if (cryoChamber1.mod.reliability < 50 || cryoChamber1.mod.health < 50)
                {
                    NavigationManager.instance.SoundAlarm(9);
                    if (!notifyAlarmCryo)
                    {
                        notifyAlarmCryo = true;
                        ShowMessageBox(DescriptionScript.getMsgCryoChamber(), "OK");
                    }
                }
                else { NavigationManager.instance.TurnOffAlarm(9); }

                if (cryoChamber2.mod.reliability < 50 || cryoChamber2.mod.health < 50)
                {
                    NavigationManager.instance.SoundAlarm(8);
                    if (!notifyAlarmCryo)
                    {
                        notifyAlarmCryo = true;
                        ShowMessageBox(DescriptionScript.getMsgCryoChamber(), "OK");
                    }
                }
                else { NavigationManager.instance.TurnOffAlarm(8); }

                if (cryoChamber3.mod.reliability < 50 || cryoChamber3.mod.health < 50)
                {
                    NavigationManager.instance.SoundAlarm(7);
                    if (!notifyAlarmCryo)
                    {
                        notifyAlarmCryo = true;
                        ShowMessageBox(DescriptionScript.getMsgCryoChamber(), "OK");
                    }
                }
                else { NavigationManager.instance.TurnOffAlarm(7); }

                // The bio thresholds are tiered. Oxygen sounds the alarm below 2000, damages the
                // cryo chambers below 1500 and ends the game below 600. Carbon dioxide does the
                // same above 500, 1000 and 1500.
                if (oxygen < 2000)
                {
                    NavigationManager.instance.SoundAlarm(6);
                    detailBioMonitorOxygenImg.overrideSprite = detailBioMonitorOuter3;
                }
                else
                {
                    NavigationManager.instance.TurnOffAlarm(6);
                    detailBioMonitorOxygenImg.overrideSprite = detailBioMonitorOuter1;
                }

                if (carbondioxide > 500)
                {
                    NavigationManager.instance.SoundAlarm(5);
                    detailBioMonitorCarbonImg.overrideSprite = detailBioMonitorOuter3;
                }
                else
                {
                    NavigationManager.instance.TurnOffAlarm(5);
                    detailBioMonitorCarbonImg.overrideSprite = detailBioMonitorOuter1;
                }

                if (food < 2000)
                {
                    NavigationManager.instance.SoundAlarm(4);
                    detailBioMonitorFoodImg.overrideSprite = detailBioMonitorOuter3;
                }
                else
                {
                    NavigationManager.instance.TurnOffAlarm(4);
                    detailBioMonitorFoodImg.overrideSprite = detailBioMonitorOuter1;
                }

                // Any positive alarmHullDmg sounds slot 3. The message box appears only the first
                // time notifyAlarmHullDmg is false.
                if (alarmHullDmg > 0)
                {
                    NavigationManager.instance.SoundAlarm(3);
                    if (!notifyAlarmHullDmg)
                    {
                        notifyAlarmHullDmg = true;
                        ShowMessageBox(DescriptionScript.getMsgHullDmg(), "OK");
                    }
                }
                else { NavigationManager.instance.TurnOffAlarm(3); }

                // The memory limit grows with the ANN addon2 and level. Example: addon2 1 and
                // level 3 give 85 + 15 = 100, while addon2 0 keeps it at 85. The text turns red
                // while the limit is exceeded and back to green when it is not.
                if (memory > (85 + ann.mod.addon2 * ann.mod.level * 5))
                {
                    NavigationManager.instance.SoundAlarm(2);
                    txtMemory.color = Color.red;
                    if (!notifyAlarmMemory)
                    {
                        notifyAlarmMemory = true;
                        ShowMessageBox(DescriptionScript.getMsgMemoryOverflow(), "OK");
                        SoundManager.instance.PlaySound("warning_memory");
                    }
                }
                else { NavigationManager.instance.TurnOffAlarm(2); txtMemory.color = Color.green; }

                if (powerdist.mod.power == 0) { NavigationManager.instance.SoundAlarm(1); }
                else { NavigationManager.instance.TurnOffAlarm(1); }
                #endregion

                // A negative generation drains the batteries in order, 1, then 2, then 3. Any
                // deficit is passed to the next battery and the drained one is set to 0. Example:
                // gen -30 with battery1 at 10 leaves battery1 at 0 and takes 20 from battery2.
                // Battery3 is not clamped. Sandbox games skip the drain.
                if (electricityGen < 0 && sandbox == 0)
                {
                    battery1.mod.stored = battery1.mod.stored + electricityGen;
                    if (battery1.mod.stored < 0)
                    {
                        battery2.mod.stored = battery2.mod.stored + battery1.mod.stored;
                        battery1.mod.stored = 0;
                        if (battery2.mod.stored < 0)
                        {
                            battery3.mod.stored = battery3.mod.stored + battery2.mod.stored;
                            battery2.mod.stored = 0;
                        }
                    }
                }
                else
                {
                    // Generation goes to battery 3 through AddToBattery3 only while storageControl
                    // power is 1. In sandbox this branch also handles a negative generation.
                    if (storageControl.mod.power == 1)
                    {
                        AddToBattery3(electricityGen);
                    }
                }
                #region RESUPDATE
                // electricity is recomputed from the three batteries after the drain or charge.
                // The label refresh and GameOverCheck in this tick therefore use the updated
                // total.
                electricity = battery1.mod.stored + battery2.mod.stored + battery3.mod.stored;
                UpdateResourceControls();
                UpdateOxygen();
                UpdateCarbonDioxide();
                UpdateFood();
                UpdateWater();
                UpdateHydrogen();
                CurrentDetailSchemeUpdate();
                #endregion

                #region OXY STA
                // Once resCounter reaches 0 it is set to -1, so the next tick brings it back to 0.
                // From then on this block runs every second tick.
                if (resCounter == 0)
                {
                    resCounter = -1;
                    UpdateReliability();
                    // Under bad air or no food, each chamber with health above 0 independently
                    // loses 0 or 1 health, since Unity's integer Random.Range excludes its
                    // maximum. Otherwise each chamber below 100 heals by 1, so health stays at
                    // most 100 when it starts there.
                    if (oxygen < 1500 || carbondioxide > 1000 || food == 0)
                    {
                        int dmg = UnityEngine.Random.Range(0, 2);
                        if (cryoChamber1.mod.health > 0)
                        {
                            cryoChamber1.mod.health = cryoChamber1.mod.health - dmg;
                        }
                        dmg = UnityEngine.Random.Range(0, 2);
                        if (cryoChamber2.mod.health > 0)
                        {
                            cryoChamber2.mod.health = cryoChamber2.mod.health - dmg;
                        }
                        dmg = UnityEngine.Random.Range(0, 2);
                        if (cryoChamber3.mod.health > 0)
                        {
                            cryoChamber3.mod.health = cryoChamber3.mod.health - dmg;
                        }
                    }
                    else
                    {
                        if (cryoChamber1.mod.health < 100)
                        {
                            cryoChamber1.mod.health = cryoChamber1.mod.health + 1;
                        }
                        if (cryoChamber2.mod.health < 100)
                        {
                            cryoChamber2.mod.health = cryoChamber2.mod.health + 1;
                        }
                        if (cryoChamber3.mod.health < 100)
                        {
                            cryoChamber3.mod.health = cryoChamber3.mod.health + 1;
                        }
                    }
                }
                else { resCounter = resCounter + 1; }
                #endregion
                // Runs last so the end conditions see this tick's electricity, resource and health
                // values.
                GameOverCheck();
            }
            else
            {
                secCounter++;
            }
            // Escape is read on every frame, not only on ticks, but only while the game is neither
            // over nor waiting for a response.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                OpenOptionWindow();
            }
        }
    }

    /// <summary>
    /// Called once per tick. It adds pointGen to point and ANN addon3 times level to component,
    /// then writes the resource labels. It also sets the colour of the electricity generation and
    /// alarm slot 0: green for a surplus, yellow for zero or a survivable deficit, red when the
    /// stored charge falls short.
    /// </summary>
    private void UpdateResourceControls()
    {
        point = point + pointGen;
        component = component + (ann.mod.addon3 * ann.mod.level);
        txtMemory.text = memory.ToString("F") + "%";
        txtPoint.text = Math.Round(point, 0).ToString();
        txtPointGen.text = "+" + Math.Round(pointGen, 2).ToString();
        txtComponent.text = component.ToString();
        txtElectricity.text = electricity.ToString();
        if (electricityGen > 0)
        {
            txtElectricityGen.color = Color.green;
            txtElectricityGen.text = "+" + electricityGen.ToString();
            NavigationManager.instance.TurnOffAlarm(0);
        }
        else
        {
            txtElectricityGen.text = electricityGen.ToString();
            double shortfall;
            if (electricityGen != 0)
            {
                // When electricityGen is negative, electricity / electricityGen is zero or
                // negative, so the alarm sounds only while the remaining days outweigh the time
                // the stored charge lasts. Example: finalDay 50, missionDay 40, electricity 500,
                // electricityGen -10 gives 10 + (-5) = 5, so the alarm sounds. Both operands are
                // ints, so the division truncates.
                shortfall = finalDay - missionDay + electricity / electricityGen / 10;
            }
            else { shortfall = 0; }
            if (shortfall > 0) {
                NavigationManager.instance.SoundAlarm(0);
                txtElectricityGen.color = Color.red;
            }
            else
            {
                txtElectricityGen.color = Color.yellow;
                NavigationManager.instance.TurnOffAlarm(0);
            }
        }

        // Repair points build up each tick with the hull monitor's power and level. Example: power
        // 1 and level 3 add 6 per tick, and power 0 adds nothing.
        hullMonitor.repairPoint = hullMonitor.repairPoint + hullMonitor.mod.power * hullMonitor.mod.level * 2;
    }

    /// <summary>
    /// In non-sandbox games it rolls 1 to 80, and only the 17 listed values hit a module, so most
    /// rolls do nothing. The damage range shrinks with the relevant level and power and grows with
    /// difficultyMultiplier. Example: difficulty 1 with powerPlant1 level 2 gives Range(1, 5), so 1
    /// to 4 damage.
    /// </summary>
    private void UpdateReliability()
    {
        if (sandbox == 0)
        {
            int rand = 1 + UnityEngine.Random.Range(0, 80);
            int damage;
            switch (rand)
            {
                case 4:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - powerPlant1.mod.level + difficultyMultiplier);
                    powerPlant1.mod.UpdateReliability(damage);
                    break;
                case 8:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - powerPlant2.mod.level + difficultyMultiplier);
                    powerPlant2.mod.UpdateReliability(damage);
                    break;
                case 12:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - powerdist.mod.level + difficultyMultiplier);
                    powerdist.mod.UpdateReliability(damage);
                    break;
                case 16:
                    // Battery and storage damage is reduced by the storage controller's level only
                    // while its power is on, because the level is multiplied by power.
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - storageControl.mod.level * storageControl.mod.power + difficultyMultiplier);
                    battery1.mod.UpdateReliability(damage);
                    break;
                case 20:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - storageControl.mod.level * storageControl.mod.power + difficultyMultiplier);
                    battery2.mod.UpdateReliability(damage);
                    break;
                case 24:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - storageControl.mod.level * storageControl.mod.power + difficultyMultiplier);
                    battery3.mod.UpdateReliability(damage);
                    break;
                case 28:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - storageControl.mod.level * storageControl.mod.power + difficultyMultiplier);
                    storageControl.mod.UpdateReliability(damage);
                    break;
                case 32:
                    damage = UnityEngine.Random.Range(0, 6 - bioMonitor.mod.level * bioMonitor.mod.power + difficultyMultiplier);
                    bioMonitor.mod.UpdateReliability(damage);
                    break;
                case 36:
                    // Hull monitor reliability can be hit only after day 18, and the hull's module
                    // health only after day 10. The health hit multiplies its range by
                    // difficultyMultiplier instead of adding it.
                    if (missionDay > 18)
                    {
                        damage = UnityEngine.Random.Range(0, 6 - hullMonitor.mod.level * hullMonitor.mod.power + difficultyMultiplier);
                        hullMonitor.mod.UpdateReliability(damage);
                    }
                    break;
                case 40:
                    if (missionDay > 10)
                    {
                        damage = UnityEngine.Random.Range(0, (6 - hullMonitor.mod.level * hullMonitor.mod.power) * difficultyMultiplier);
                        hullMonitor.UpdateModuleHealth(damage);
                    }
                    break;
                // Cryo chamber damage is reduced by the life support's level and power and is
                // gated by day: chamber 1 after day 12, chamber 2 after day 14, chamber 3 after
                // day 16.
                case 43:
                    if (missionDay > 12)
                    {
                        damage = UnityEngine.Random.Range(0, 6 - lifeSupport.mod.level * lifeSupport.mod.power + difficultyMultiplier);
                        cryoChamber1.mod.UpdateReliability(damage);
                    }
                    break;
                case 48:
                    if (missionDay > 14)
                    {
                        damage = UnityEngine.Random.Range(0, 6 - lifeSupport.mod.level * lifeSupport.mod.power + difficultyMultiplier);
                        cryoChamber2.mod.UpdateReliability(damage);
                    }
                    break;
                case 52:
                    if (missionDay > 16)
                    {
                        damage = UnityEngine.Random.Range(0, 6 - lifeSupport.mod.level * lifeSupport.mod.power + difficultyMultiplier);
                        cryoChamber3.mod.UpdateReliability(damage);
                    }
                    break;
                case 56:
                    damage = UnityEngine.Random.Range(0, 6 - lifeSupport.mod.level * lifeSupport.mod.power + difficultyMultiplier);
                    lifeSupport.mod.UpdateReliability(damage);
                    break;
                case 60:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - bioMonitor.mod.level * bioMonitor.mod.power + difficultyMultiplier);
                    plantation.mod.UpdateReliability(damage);
                    break;
                case 64:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - bioMonitor.mod.level * bioMonitor.mod.power + difficultyMultiplier);
                    o2Generator.mod.UpdateReliability(damage);
                    break;
                case 68:
                    damage = UnityEngine.Random.Range(difficultyMultiplier, 6 - bioMonitor.mod.level * bioMonitor.mod.power + difficultyMultiplier);
                    co2Reclaimer.mod.UpdateReliability(damage);
                    break;
            }
        }
    }

    /// <summary>
    /// Checks the end conditions in a fixed priority order: cryo chambers 1 to 3, electricity,
    /// oxygen, carbon dioxide, then reaching finalDay. The first condition that holds picks the
    /// message, so ExitGame is called at most once per check. A win on finalDay only counts if no
    /// loss condition holds in the same tick. Sandbox games never end here.
    /// </summary>
    private void GameOverCheck()
    {
        if (sandbox == 0)
        {
            bool gameOverCheck = false;
            if (gameOverCheck == false)
            {
                if (cryoChamber1.mod.health <= 0)
                {
                    gameOverCheck = true;
                    ExitGame(DescriptionScript.getMsgEndCryo(cryoChamber1.mod.name));
                }
            }
            if (gameOverCheck == false)
            {
                if (cryoChamber2.mod.health <= 0)
                {
                    gameOverCheck = true;
                    ExitGame(DescriptionScript.getMsgEndCryo(cryoChamber2.mod.name));
                }
            }
            if (gameOverCheck == false)
            {
                if (cryoChamber3.mod.health <= 0)
                {
                    gameOverCheck = true;
                    ExitGame(DescriptionScript.getMsgEndCryo(cryoChamber3.mod.name));
                }
            }
            if (gameOverCheck == false)
            {
                if (electricity <= 0)
                {
                    gameOverCheck = true;
                    ExitGame(DescriptionScript.getMsgEndElectricity());
                }
            }
            if (gameOverCheck == false)
            {
                if (oxygen < 600)
                {
                    gameOverCheck = true;
                    ExitGame(DescriptionScript.getMsgEndOxygen());
                }
            }
            if (gameOverCheck == false)
            {
                if (carbondioxide > 1500)
                {
                    gameOverCheck = true;
                    ExitGame(DescriptionScript.getMsgEndCarbondioxide());
                }
            }
            if (gameOverCheck == false)
            {
                if (missionDay == finalDay)
                {
                    gameOverCheck = true;
                    ExitGame(DescriptionScript.getMsgEndWon());
                }
            }
        }
    }
}
