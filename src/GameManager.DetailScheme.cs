/*
 * Refreshes a single shared module detail panel from the live state of whichever ship module is
 * selected, writing titles, reliability text, status colours, gauge fills and sprites. One method
 * switches on the currentDetail key and reads the module objects (their mod data, levels and
 * per-level arrays) together with shared resource totals such as oxygen, food and carbondioxide
 * and the various Diff fields. Most cases follow one shape: build a title from the module title
 * and level, then fill the widgets when the module is powered, or blank them with placeholders and
 * red markers when it is not. Apart from what GetDesc and UpdateAnim may do, the only field it
 * changes that is not a UI element is swBtnRepair. That flag is shared by every case, so repeated
 * calls flash the "MCHECK" tab button whenever an unpowered module with zero reliability is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Returns nothing and writes only into detail panel widgets, plus swBtnRepair. Each call fully
    /// repaints the selected case, so calling it repeatedly keeps the panel in step with changing
    /// values. Each call also advances the repair blink by one step.
    /// </summary>
    private void CurrentDetailSchemeUpdate()
    {
        // "NULL" means no module is selected, and then nothing is touched, so the panel keeps
        // whatever it showed last. A key that matches no case below also changes nothing, since
        // the switch has no default.
        if (currentDetail != "NULL")
        {
            switch (currentDetail)
            {
                // Power plant view. Both power plant cases write the same title, reliability text
                // and animator, so the panel shows whichever plant currentDetail names.
                case "POWERPLANT1":
                    // The title is the module title, a space, the text GetDesc returns for
                    // "LEVEL", a space and the level number, so a level 2 module ends in " 2".
                    // Every levelled case below builds its title the same way.
                    pnlDetailTitle.text = powerPlant1.mod.title + " " + GetDesc("LEVEL", "") + " " + powerPlant1.mod.level;
                    // Only a power value of exactly 1 counts as on. Any other value takes the off
                    // branch, which hides reliability behind "--%".
                    if (powerPlant1.mod.power == 1)
                    {
                        // Reliability is shown as the raw number followed by "%", with no rounding
                        // or formatting.
                        pnlDetailTxtRel.text = powerPlant1.mod.reliability + "%";
                        // The "On" animator parameter follows power, so the plant image animates
                        // only while the plant is powered.
                        pnlDetailPowerPlantImgAnim.SetBool("On", true);
                    }
                    else
                    {
                        // Off: the reliability text is replaced by a placeholder, but the
                        // underlying value is still used by the repair check below.
                        pnlDetailTxtRel.text = "--%";
                        pnlDetailPowerPlantImgAnim.SetBool("On", false);
                        // Repair blink runs only when the current tab is not "MCHECK" and
                        // reliability has dropped to exactly 0. Being unpowered alone is not
                        // enough: an off module with reliability above 0 leaves the button
                        // untouched.
                        if (currentTab != "MCHECK" && powerPlant1.mod.reliability == 0)
                        {
                            // Each qualifying call flips swBtnRepair and swaps the tab 2 button
                            // sprite between spBtnTabMcheckUp0 and spBtnTabMcheckUp1, so
                            // successive calls make it alternate. Nothing here restores the sprite
                            // once the condition ends, so it keeps whichever sprite was set last.
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;

                // Second power plant: the same layout and rules as POWERPLANT1, but reading
                // powerPlant2.
                case "POWERPLANT2":
                    pnlDetailTitle.text = powerPlant2.mod.title + " " + GetDesc("LEVEL", "") + " " + powerPlant2.mod.level;
                    if (powerPlant2.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = powerPlant2.mod.reliability + "%";
                        pnlDetailPowerPlantImgAnim.SetBool("On", true);
                    }
                    else
                    {
                        pnlDetailTxtRel.text = "--%";
                        pnlDetailPowerPlantImgAnim.SetBool("On", false);
                        // The repair blink uses the same shared swBtnRepair flag as every other
                        // case. Switching modules therefore continues the existing phase instead
                        // of restarting it.
                        if (currentTab != "MCHECK" && powerPlant2.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;

                // Power distribution view: summarizes the distributor, both power plants, the
                // storage controller and the four fuel cells on one screen.
                case "POWERDIST":
                    pnlDetailTitle.text = powerdist.mod.title + " " + GetDesc("LEVEL", "") + " " + powerdist.mod.level;
                    // Everything on this screen depends on the distributor's own power. When it is
                    // off, every row is blanked, even if the plants themselves are running.
                    if (powerdist.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = powerdist.mod.reliability + "%";
                        // Rows 0 to 3 show, with an "R+" prefix, the reliability of the
                        // distributor, plant 1, plant 2 and the storage controller, in that order.
                        powerDistTxt0.text = "R+" + powerdist.mod.reliability + "%";
                        // The totals come straight from electricityTotalGen and
                        // electricityTotalCon. Generation is prefixed with "+", while consumption
                        // is prefixed only with a space.
                        powerDistTxt00.text = "+" + electricityTotalGen;
                        powerDistTxt01.text = " " + electricityTotalCon;
                        powerDistTxt1.text = "R+" + powerPlant1.mod.reliability + "%";
                        // A plant's contribution is its per-level electricity value times power
                        // times its per-level efficiency percent, divided by 100. Example: value
                        // 50, power 1 and efficiency 80 give 50*1*80/100 = 40, shown "+40"; an
                        // unpowered plant gives "+0". Indexing with level - 1 requires level to be
                        // at least 1 and within the array bounds, otherwise the access throws.
                        powerDistTxt11.text = "+" + powerPlant1.mod.conspElectricity[powerPlant1.mod.level - 1] * powerPlant1.mod.power * powerPlant1.mod.efficiency[powerPlant1.mod.level - 1] / 100;
                        powerDistTxt2.text = "R+" + powerPlant2.mod.reliability + "%";
                        // Plant 2 uses the same formula with its own level-indexed arrays.
                        powerDistTxt22.text = "+" + powerPlant2.mod.conspElectricity[powerPlant2.mod.level - 1] * powerPlant2.mod.power * powerPlant2.mod.efficiency[powerPlant2.mod.level - 1] / 100;
                        // The storage controller gets a reliability row but no electricity figure.
                        powerDistTxt3.text = "R+" + storageControl.mod.reliability + "%";
                        // Status dots are red for power 0 and green otherwise. Inside this branch
                        // the distributor is powered, so Img0 always ends up green.
                        if (powerdist.mod.power == 0) powerDistImg0.color = Color.red;
                        else powerDistImg0.color = Color.green;
                        if (powerPlant1.mod.power == 0) powerDistImg1.color = Color.red;
                        else powerDistImg1.color = Color.green;
                        if (powerPlant2.mod.power == 0) powerDistImg2.color = Color.red;
                        else powerDistImg2.color = Color.green;
                        if (storageControl.mod.power == 0) powerDistImg3.color = Color.red;
                        else powerDistImg3.color = Color.green;
                        // A fuel cell button is green only when that cell's value equals 1; every
                        // other value shows red.
                        if (fuelCellMonitor.cell1 == 1) powerDistCellBtn1.image.color = Color.green;
                        else powerDistCellBtn1.image.color = Color.red;
                        if (fuelCellMonitor.cell2 == 1) powerDistCellBtn2.image.color = Color.green;
                        else powerDistCellBtn2.image.color = Color.red;
                        if (fuelCellMonitor.cell3 == 1) powerDistCellBtn3.image.color = Color.green;
                        else powerDistCellBtn3.image.color = Color.red;
                        if (fuelCellMonitor.cell4 == 1) powerDistCellBtn4.image.color = Color.green;
                        else powerDistCellBtn4.image.color = Color.red;
                    }
                    else
                    {
                        // Distributor off: reliability is hidden, and the repair blink depends on
                        // the distributor's own reliability.
                        pnlDetailTxtRel.text = "--%";
                        if (currentTab != "MCHECK" && powerdist.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                        // Placeholders replace every figure, and all dots and cell buttons turn
                        // red, so numbers from an earlier powered call do not stay on screen.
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
                        powerDistCellBtn1.image.color = Color.red;
                        powerDistCellBtn2.image.color = Color.red;
                        powerDistCellBtn3.image.color = Color.red;
                        powerDistCellBtn4.image.color = Color.red;
                    }
                    break;

                // ANN view: lists memory use per module. It has no power check and no repair
                // blink, and its reliability line always reads "--%".
                case "ANN":
                    pnlDetailTitle.text = ann.mod.title + " " + GetDesc("LEVEL", "") + " " + ann.mod.level;
                    pnlDetailTxtRel.text = "--%";

                    // Power plants and the distributor: per-level memory times power, minus addon3
                    // times level. Example: memory 2.5, power 1, addon3 1 and level 2 give 2.5 - 2
                    // = 0.5, shown "0.50" under "F", which uses the culture's default decimal
                    // count (two in the invariant culture). The subtraction also applies when
                    // power is 0, so the same addon3 and level then give "-2.00".
                    pnlDetailAnnTxt012.text = (powerPlant1.mod.conspMemory[powerPlant1.mod.level - 1] * powerPlant1.mod.power - powerPlant1.mod.addon3 * powerPlant1.mod.level).ToString("F");
                    pnlDetailAnnTxt022.text = (powerPlant2.mod.conspMemory[powerPlant2.mod.level - 1] * powerPlant2.mod.power - powerPlant2.mod.addon3 * powerPlant2.mod.level).ToString("F");
                    pnlDetailAnnTxt032.text = (powerdist.mod.conspMemory[powerdist.mod.level - 1] * powerdist.mod.power - powerdist.mod.addon3 * powerdist.mod.level).ToString("F");
                    // The ann row shows its totalMemory value rather than a per-level consumption.
                    pnlDetailAnnTxt042.text = ann.mod.totalMemory.ToString("F");
                    // The remaining modules use per-level memory times power with no addon3 term,
                    // so an unpowered module shows 0.00. Each one indexes its array with level - 1
                    // and needs a level of at least 1.
                    pnlDetailAnnTxt052.text = (storageControl.mod.conspMemory[storageControl.mod.level - 1] * storageControl.mod.power).ToString("F");
                    pnlDetailAnnTxt062.text = (battery1.mod.conspMemory[battery1.mod.level - 1] * battery1.mod.power).ToString("F");
                    pnlDetailAnnTxt072.text = (battery2.mod.conspMemory[battery2.mod.level - 1] * battery2.mod.power).ToString("F");
                    pnlDetailAnnTxt082.text = (battery3.mod.conspMemory[battery3.mod.level - 1] * battery3.mod.power).ToString("F");

                    // Monitors, life support, the three cryo chambers and the bio modules use the
                    // same formula, filling rows 09 to 18 in the order written.
                    pnlDetailAnnTxt092.text = (bioMonitor.mod.conspMemory[bioMonitor.mod.level - 1] * bioMonitor.mod.power).ToString("F");
                    pnlDetailAnnTxt102.text = (hullMonitor.mod.conspMemory[hullMonitor.mod.level - 1] * hullMonitor.mod.power).ToString("F");
                    pnlDetailAnnTxt112.text = (fuelCellMonitor.mod.conspMemory[fuelCellMonitor.mod.level - 1] * fuelCellMonitor.mod.power).ToString("F");
                    pnlDetailAnnTxt122.text = (lifeSupport.mod.conspMemory[lifeSupport.mod.level - 1] * lifeSupport.mod.power).ToString("F");
                    pnlDetailAnnTxt132.text = (cryoChamber1.mod.conspMemory[cryoChamber1.mod.level - 1] * cryoChamber1.mod.power).ToString("F");
                    pnlDetailAnnTxt142.text = (cryoChamber2.mod.conspMemory[cryoChamber2.mod.level - 1] * cryoChamber2.mod.power).ToString("F");
                    pnlDetailAnnTxt152.text = (cryoChamber3.mod.conspMemory[cryoChamber3.mod.level - 1] * cryoChamber3.mod.power).ToString("F");
                    pnlDetailAnnTxt162.text = (co2Reclaimer.mod.conspMemory[co2Reclaimer.mod.level - 1] * co2Reclaimer.mod.power).ToString("F");
                    pnlDetailAnnTxt172.text = (o2Generator.mod.conspMemory[o2Generator.mod.level - 1] * o2Generator.mod.power).ToString("F");
                    pnlDetailAnnTxt182.text = (plantation.mod.conspMemory[plantation.mod.level - 1] * plantation.mod.power).ToString("F");

                    break;

                // Battery view: only the title and the reliability text, plus the shared repair
                // blink when the battery is off with zero reliability.
                case "BATTERY1":
                    pnlDetailTitle.text = battery1.mod.title + " " + GetDesc("LEVEL", "") + " " + battery1.mod.level;
                    // There is no extra battery readout here. Charge level is shown only on the
                    // STORAGE screen.
                    if (battery1.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = battery1.mod.reliability + "%";
                    }
                    else
                    {
                        pnlDetailTxtRel.text = "--%";
                        // Same blink rule as the other modules: the tab is not "MCHECK" and this
                        // battery's reliability is 0.
                        if (currentTab != "MCHECK" && battery1.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;

                // Same as BATTERY1, reading battery2.
                case "BATTERY2":
                    pnlDetailTitle.text = battery2.mod.title + " " + GetDesc("LEVEL", "") + " " + battery2.mod.level;
                    if (battery2.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = battery2.mod.reliability + "%";
                    }
                    else
                    {
                        pnlDetailTxtRel.text = "--%";
                        if (currentTab != "MCHECK" && battery2.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;

                // Same as BATTERY1, reading battery3.
                case "BATTERY3":
                    pnlDetailTitle.text = battery3.mod.title + " " + GetDesc("LEVEL", "") + " " + battery3.mod.level;
                    if (battery3.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = battery3.mod.reliability + "%";
                    }
                    else
                    {
                        pnlDetailTxtRel.text = "--%";
                        if (currentTab != "MCHECK" && battery3.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;

                // Storage view: total effective capacity of the three batteries, the reliabilities
                // of the controller and batteries, and a charge icon for each battery.
                case "STORAGE":
                    pnlDetailTitle.text = storageControl.mod.title + " " + GetDesc("LEVEL", "") + " " + storageControl.mod.level;
                    if (storageControl.mod.power == 1)
                    {
                        {
                            // chargePercent is reused for each battery in turn. Every use assigns
                            // it before comparing, so its starting 0 is never read.
                            double chargePercent = 0;
                            pnlDetailTxtRel.text = storageControl.mod.reliability + "%";
                            // A battery's effective capacity is capacity[level-1] * power * (10 +
                            // addon1 * level) / 10, so each addon1 point adds 10% per level.
                            // Example: capacity 1000, power 1, addon1 1 and level 2 give
                            // 1000*1*12/10 = 1200; an unpowered battery adds 0. The text is the
                            // sum over the three batteries.
                            detailStorageTxtX.text = "" + (battery1.mod.capacity[battery1.mod.level - 1] * battery1.mod.power * (10 + battery1.mod.addon1 * battery1.mod.level) / 10 + battery2.mod.capacity[battery2.mod.level - 1] * battery2.mod.power * (10 + battery2.mod.addon1 * battery2.mod.level) / 10 + battery3.mod.capacity[battery3.mod.level - 1] * battery3.mod.power * (10 + battery3.mod.addon1 * battery3.mod.level) / 10);
                            detailStorageTxt0.text = "R+" + storageControl.mod.reliability + "%";
                            detailStorageTxt1.text = "R+" + battery1.mod.reliability + "%";
                            detailStorageTxt2.text = "R+" + battery2.mod.reliability + "%";
                            detailStorageTxt3.text = "R+" + battery3.mod.reliability + "%";
                            // Inside this branch the controller is powered, so Img0 always ends up
                            // green.
                            if (storageControl.mod.power == 0) detailStorageImg0.color = Color.red;
                            else detailStorageImg0.color = Color.green;
                            // An unpowered battery shows the detailBatteryIcon00 sprite; a powered
                            // one gets an icon chosen by its charge.
                            if (battery1.mod.power == 0) detailStorageImg1.overrideSprite = detailBatteryIcon00;
                            else
                            {
                                // Charge percent is stored divided by the same effective capacity
                                // used above, and the double cast forces floating-point division.
                                // Example: stored 600, capacity 1000, addon1 1 and level 2 give
                                // 600/1200*100 = 50. If the effective capacity is 0, the result is
                                // infinity or NaN; both fail every < test below and land on
                                // Icon10.
                                chargePercent = (battery1.mod.stored / ((double)battery1.mod.capacity[battery1.mod.level - 1] * (10 + battery1.mod.addon1 * battery1.mod.level) / 10)) * 100;
                                // Ten bands of 10%: below 10 uses Icon01, each higher band steps
                                // up one icon, and 90 or more uses Icon10. The 50 from the example
                                // is not below 50, so it gets Icon06.
                                if (chargePercent < 10) detailStorageImg1.overrideSprite = detailBatteryIcon01;
                                else if (chargePercent < 20) detailStorageImg1.overrideSprite = detailBatteryIcon02;
                                else if (chargePercent < 30) detailStorageImg1.overrideSprite = detailBatteryIcon03;
                                else if (chargePercent < 40) detailStorageImg1.overrideSprite = detailBatteryIcon04;
                                else if (chargePercent < 50) detailStorageImg1.overrideSprite = detailBatteryIcon05;
                                else if (chargePercent < 60) detailStorageImg1.overrideSprite = detailBatteryIcon06;
                                else if (chargePercent < 70) detailStorageImg1.overrideSprite = detailBatteryIcon07;
                                else if (chargePercent < 80) detailStorageImg1.overrideSprite = detailBatteryIcon08;
                                else if (chargePercent < 90) detailStorageImg1.overrideSprite = detailBatteryIcon09;
                                else detailStorageImg1.overrideSprite = detailBatteryIcon10;
                            }
                            // Battery 2 uses the same formula and bands, writing its own image.
                            if (battery2.mod.power == 0) detailStorageImg2.overrideSprite = detailBatteryIcon00;
                            else
                            {
                                chargePercent = (battery2.mod.stored / ((double)battery2.mod.capacity[battery2.mod.level - 1] * (10 + battery2.mod.addon1 * battery2.mod.level) / 10)) * 100;
                                if (chargePercent < 10) detailStorageImg2.overrideSprite = detailBatteryIcon01;
                                else if (chargePercent < 20) detailStorageImg2.overrideSprite = detailBatteryIcon02;
                                else if (chargePercent < 30) detailStorageImg2.overrideSprite = detailBatteryIcon03;
                                else if (chargePercent < 40) detailStorageImg2.overrideSprite = detailBatteryIcon04;
                                else if (chargePercent < 50) detailStorageImg2.overrideSprite = detailBatteryIcon05;
                                else if (chargePercent < 60) detailStorageImg2.overrideSprite = detailBatteryIcon06;
                                else if (chargePercent < 70) detailStorageImg2.overrideSprite = detailBatteryIcon07;
                                else if (chargePercent < 80) detailStorageImg2.overrideSprite = detailBatteryIcon08;
                                else if (chargePercent < 90) detailStorageImg2.overrideSprite = detailBatteryIcon09;
                                else detailStorageImg2.overrideSprite = detailBatteryIcon10;
                            }
                            // Battery 3 uses the same formula and bands, writing its own image.
                            if (battery3.mod.power == 0) detailStorageImg3.overrideSprite = detailBatteryIcon00;
                            else
                            {
                                chargePercent = (battery3.mod.stored / ((double)battery3.mod.capacity[battery3.mod.level - 1] * (10 + battery3.mod.addon1 * battery3.mod.level) / 10)) * 100;
                                if (chargePercent < 10) detailStorageImg3.overrideSprite = detailBatteryIcon01;
                                else if (chargePercent < 20) detailStorageImg3.overrideSprite = detailBatteryIcon02;
                                else if (chargePercent < 30) detailStorageImg3.overrideSprite = detailBatteryIcon03;
                                else if (chargePercent < 40) detailStorageImg3.overrideSprite = detailBatteryIcon04;
                                else if (chargePercent < 50) detailStorageImg3.overrideSprite = detailBatteryIcon05;
                                else if (chargePercent < 60) detailStorageImg3.overrideSprite = detailBatteryIcon06;
                                else if (chargePercent < 70) detailStorageImg3.overrideSprite = detailBatteryIcon07;
                                else if (chargePercent < 80) detailStorageImg3.overrideSprite = detailBatteryIcon08;
                                else if (chargePercent < 90) detailStorageImg3.overrideSprite = detailBatteryIcon09;
                                else detailStorageImg3.overrideSprite = detailBatteryIcon10;
                            }
                        }
                    }
                    else
                    {
                        // Controller off: reliability is hidden, the repair blink checks the
                        // controller's own reliability, and every battery row is reset.
                        pnlDetailTxtRel.text = "--%";
                        if (currentTab != "MCHECK" && storageControl.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                        // detailStorageTxtX is not written in this branch, so it keeps the last
                        // total shown while the controller was powered.
                        detailStorageTxt0.text = "--%";
                        detailStorageTxt1.text = "--%";
                        detailStorageTxt2.text = "--%";
                        detailStorageTxt3.text = "--%";
                        detailStorageImg0.color = Color.red;
                        // Every battery shows Icon00 here, whatever its own power or charge.
                        detailStorageImg1.overrideSprite = detailBatteryIcon00;
                        detailStorageImg2.overrideSprite = detailBatteryIcon00;
                        detailStorageImg3.overrideSprite = detailBatteryIcon00;
                    }
                    break;

                // Bio monitor view: reliability and power dots for the monitor and the oxygen
                // generator, CO2 reclaimer and plantation, plus oxygen, carbon dioxide and food
                // gauges.
                case "BIOMONITOR":
                    pnlDetailTitle.text = bioMonitor.mod.title + " " + GetDesc("LEVEL", "") + " " + bioMonitor.mod.level;
                    // The whole readout depends on the monitor's own power. The three bio modules
                    // can be running while this screen shows placeholders.
                    if (bioMonitor.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = bioMonitor.mod.reliability + "%";
                        // Rows 0 to 3 are the monitor, the oxygen generator, the CO2 reclaimer and
                        // the plantation, each reliability prefixed with "R+".
                        detailBioMonitorTxt0.text = "R+" + bioMonitor.mod.reliability + "%";
                        detailBioMonitorTxt1.text = "R+" + o2Generator.mod.reliability + "%";
                        detailBioMonitorTxt2.text = "R+" + co2Reclaimer.mod.reliability + "%";
                        detailBioMonitorTxt3.text = "R+" + plantation.mod.reliability + "%";
                        // In this branch the monitor is powered, so Img0 always ends up green; the
                        // other dots follow each module's own power.
                        if (bioMonitor.mod.power == 0) detailBioMonitorImg0.color = Color.red;
                        else detailBioMonitorImg0.color = Color.green;
                        if (o2Generator.mod.power == 0) detailBioMonitorImg1.color = Color.red;
                        else detailBioMonitorImg1.color = Color.green;
                        if (co2Reclaimer.mod.power == 0) detailBioMonitorImg2.color = Color.red;
                        else detailBioMonitorImg2.color = Color.green;
                        if (plantation.mod.power == 0) detailBioMonitorImg3.color = Color.red;
                        else detailBioMonitorImg3.color = Color.green;
                        // The gauges treat 10000 as full: each fill is the value divided by 10000,
                        // and Unity's Image.fillAmount clamps to 0..1, so any value of 10000 or
                        // more shows a full bar.
                        detailBioMonitorOxygenImg.fillAmount = oxygen / 10000;
                        detailBioMonitorCarbonImg.fillAmount = carbondioxide / 10000;
                        detailBioMonitorFoodImg.fillAmount = food / 10000;
                        // The text divides by 100 on the same scale, so oxygen at 7500 reads
                        // "75.00%".
                        detailBioMonitorOxygenTxt.text = (oxygen / 100).ToString("F") + "%";
                        detailBioMonitorCarbonTxt.text = (carbondioxide / 100).ToString("F") + "%";
                        detailBioMonitorFoodTxt.text = (food / 100).ToString("F") + "%";
                    }
                    else
                    {
                        // Monitor off: reliability is hidden, and the repair blink uses the
                        // monitor's own reliability.
                        pnlDetailTxtRel.text = "--%";
                        if (currentTab != "MCHECK" && bioMonitor.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                        // With the monitor off, every dot turns red, every gauge empties and every
                        // value reads "--", whatever the underlying totals are.
                        detailBioMonitorTxt0.text = "--%";
                        detailBioMonitorTxt1.text = "--%";
                        detailBioMonitorTxt2.text = "--%";
                        detailBioMonitorTxt3.text = "--%";
                        detailBioMonitorImg0.color = Color.red;
                        detailBioMonitorImg1.color = Color.red;
                        detailBioMonitorImg2.color = Color.red;
                        detailBioMonitorImg3.color = Color.red;
                        detailBioMonitorOxygenImg.fillAmount = 0;
                        detailBioMonitorCarbonImg.fillAmount = 0;
                        detailBioMonitorFoodImg.fillAmount = 0;
                        detailBioMonitorOxygenTxt.text = "--";
                        detailBioMonitorCarbonTxt.text = "--";
                        detailBioMonitorFoodTxt.text = "--";
                    }
                    break;

                // Hull monitor view: repair points and the health of five hull modules, each with
                // an animation state.
                case "HULLMONITOR":
                    pnlDetailTitle.text = hullMonitor.mod.title + " " + GetDesc("LEVEL", "") + " " + hullMonitor.mod.level;
                    // This is the only levelled case whose off branch still shows reliability and
                    // never blinks the repair tab.
                    if (hullMonitor.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = hullMonitor.mod.reliability + "%";
                        // The label text is a fixed literal and does not go through GetDesc.
                        pnlDetailHullMonitorTxt0.text = "REPAIR POINTS: " + hullMonitor.repairPoint;
                        pnlDetailHullMonitorTxt1.text = "H+" + hullMonitor.module1_health;
                        pnlDetailHullMonitorTxt2.text = "H+" + hullMonitor.module2_health;
                        pnlDetailHullMonitorTxt3.text = "H+" + hullMonitor.module3_health;
                        pnlDetailHullMonitorTxt4.text = "H+" + hullMonitor.module4_health;
                        pnlDetailHullMonitorTxt5.text = "H+" + hullMonitor.module5_health;
                        // Each module's animation is switched on only when its health is exactly
                        // 5000. Any other value, higher or lower, switches it off through
                        // UpdateAnim, using keys HULLMONITOR1 to HULLMONITOR5.
                        if (hullMonitor.module1_health == 5000) UpdateAnim("HULLMONITOR1", true);
                        else UpdateAnim("HULLMONITOR1", false);
                        if (hullMonitor.module2_health == 5000) UpdateAnim("HULLMONITOR2", true);
                        else UpdateAnim("HULLMONITOR2", false);
                        if (hullMonitor.module3_health == 5000) UpdateAnim("HULLMONITOR3", true);
                        else UpdateAnim("HULLMONITOR3", false);
                        if (hullMonitor.module4_health == 5000) UpdateAnim("HULLMONITOR4", true);
                        else UpdateAnim("HULLMONITOR4", false);
                        if (hullMonitor.module5_health == 5000) UpdateAnim("HULLMONITOR5", true);
                        else UpdateAnim("HULLMONITOR5", false);
                    }
                    else
                    {
                        // Off: reliability is still written and the values become "--". UpdateAnim
                        // is not called, so the five animations keep the state set by the last
                        // powered call.
                        pnlDetailTxtRel.text = hullMonitor.mod.reliability + "%";
                        pnlDetailHullMonitorTxt0.text = "REPAIR POINTS: --";
                        pnlDetailHullMonitorTxt1.text = "--";
                        pnlDetailHullMonitorTxt2.text = "--";
                        pnlDetailHullMonitorTxt3.text = "--";
                        pnlDetailHullMonitorTxt4.text = "--";
                        pnlDetailHullMonitorTxt5.text = "--";
                    }
                    break;

                // Tank monitor view: five resource gauges with no power check. The title has no
                // level, and reliability always reads "--%".
                case "TANKMONITOR":
                    pnlDetailTitle.text = tankMonitor.mod.title;
                    pnlDetailTxtRel.text = "--%";
                    // The gauge order is oxygen, food, carbon dioxide, hydrogen, water. The 10000
                    // full scale is the same as the bio monitor, so the same amount fills both
                    // screens equally.
                    pnlDetailTankMonitorImg1.fillAmount = oxygen / 10000;
                    pnlDetailTankMonitorImg2.fillAmount = food / 10000;
                    pnlDetailTankMonitorImg3.fillAmount = carbondioxide / 10000;
                    pnlDetailTankMonitorImg4.fillAmount = hydrogen / 10000;
                    pnlDetailTankMonitorImg5.fillAmount = water / 10000;
                    // The text rows follow the same order as the gauges and divide by 100, so
                    // 10000 reads "100.00%".
                    pnlDetailTankMonitorTxt1.text = (oxygen / 100).ToString("F") + "%";
                    pnlDetailTankMonitorTxt2.text = (food / 100).ToString("F") + "%";
                    pnlDetailTankMonitorTxt3.text = (carbondioxide / 100).ToString("F") + "%";
                    pnlDetailTankMonitorTxt4.text = (hydrogen / 100).ToString("F") + "%";
                    pnlDetailTankMonitorTxt5.text = (water / 100).ToString("F") + "%";
                    break;

                // Fuel cell monitor view: per-cell state, three resource trend flags and a total
                // output figure. There is no power check on the colours or flags.
                case "FUELCELLMONITOR":
                    pnlDetailTitle.text = fuelCellMonitor.mod.title;
                    pnlDetailTxtRel.text = "--%";
                    // The same rule as the distributor screen: a cell value of 1 is green, and
                    // anything else is red.
                    if (fuelCellMonitor.cell1 == 1) pnlDetailFuelCellMonitorBtn1.image.color = Color.green;
                    else pnlDetailFuelCellMonitorBtn1.image.color = Color.red;
                    if (fuelCellMonitor.cell2 == 1) pnlDetailFuelCellMonitorBtn2.image.color = Color.green;
                    else pnlDetailFuelCellMonitorBtn2.image.color = Color.red;
                    if (fuelCellMonitor.cell3 == 1) pnlDetailFuelCellMonitorBtn3.image.color = Color.green;
                    else pnlDetailFuelCellMonitorBtn3.image.color = Color.red;
                    if (fuelCellMonitor.cell4 == 1) pnlDetailFuelCellMonitorBtn4.image.color = Color.green;
                    else pnlDetailFuelCellMonitorBtn4.image.color = Color.red;
                    // The resource rows compare the Diff fields with 0: a positive value reads
                    // GOOD, and zero or negative reads LOW. Txt3 is water, Txt1 is oxygen and Txt2
                    // is hydrogen.
                    if (waterDiff > 0) pnlDetailFuelCellMonitorTxt3.text = "GOOD";
                    else pnlDetailFuelCellMonitorTxt3.text = "LOW";
                    if (oxygenDiff > 0) pnlDetailFuelCellMonitorTxt1.text = "GOOD";
                    else pnlDetailFuelCellMonitorTxt1.text = "LOW";
                    if (hydrogenDiff > 0) pnlDetailFuelCellMonitorTxt2.text = "GOOD";
                    else pnlDetailFuelCellMonitorTxt2.text = "LOW";
                    // Output is 100 per cell, times the monitor's power, summed over the four
                    // cells. Example: power 1 with cells 1,1,0,1 gives 300, shown "300.00"; with
                    // power 0 it reads "0.00" whatever the cells are.
                    pnlDetailFuelCellMonitorTxt4.text = (100 * fuelCellMonitor.mod.power * fuelCellMonitor.cell1 + 100 * fuelCellMonitor.mod.power * fuelCellMonitor.cell2 + 100 * fuelCellMonitor.mod.power * fuelCellMonitor.cell3 + 100 * fuelCellMonitor.mod.power * fuelCellMonitor.cell4).ToString("F");
                    break;

                // Cryo chamber view. All three cryo cases write the same pnlDetailCryo widgets
                // with identical thresholds; only the chamber whose health and reliability are
                // read differs. There is no power check and no repair blink.
                case "CRYOCHAMBER1":
                    pnlDetailTitle.text = cryoChamber1.mod.title;
                    // Reliability is always shown here, even when the chamber is unpowered.
                    pnlDetailTxtRel.text = cryoChamber1.mod.reliability + "%";
                    pnlDetailCryoTxt1.text = cryoChamber1.mod.health + "%";
                    // Health bands are strict: above 60 is green, above 40 is yellow, otherwise
                    // red. So exactly 60 is yellow and exactly 40 is red.
                    if (cryoChamber1.mod.health > 60) pnlDetailCryoImg1.color = Color.green;
                    else if (cryoChamber1.mod.health > 40) pnlDetailCryoImg1.color = Color.yellow;
                    else pnlDetailCryoImg1.color = Color.red;

                    // Oxygen above 2000 is GOOD and above 1500 is LOW. Anything else, including
                    // exactly 1500, is DANGER.
                    if (oxygen > 2000)
                    {
                        pnlDetailCryoTxt2.text = "GOOD";
                        pnlDetailCryoImg2.color = Color.green;
                    }
                    else if (oxygen > 1500)
                    {
                        pnlDetailCryoTxt2.text = "LOW";
                        pnlDetailCryoImg2.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt2.text = "DANGER";
                        pnlDetailCryoImg2.color = Color.red;
                    }

                    // Food uses 0 as its lower bound: any positive amount up to 2000 is LOW, and
                    // only 0 or less is DANGER.
                    if (food > 2000)
                    {
                        pnlDetailCryoTxt3.text = "GOOD";
                        pnlDetailCryoImg3.color = Color.green;
                    }
                    else if (food > 0)
                    {
                        pnlDetailCryoTxt3.text = "LOW";
                        pnlDetailCryoImg3.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt3.text = "DANGER";
                        pnlDetailCryoImg3.color = Color.red;
                    }

                    // Carbon dioxide is rated the other way round, with lower being better: below
                    // 500 is GOOD, below 1000 is LOW, and 1000 or more is DANGER.
                    if (carbondioxide < 500)
                    {
                        pnlDetailCryoTxt4.text = "GOOD";
                        pnlDetailCryoImg4.color = Color.green;
                    }
                    else if (carbondioxide < 1000)
                    {
                        pnlDetailCryoTxt4.text = "LOW";
                        pnlDetailCryoImg4.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt4.text = "DANGER";
                        pnlDetailCryoImg4.color = Color.red;
                    }

                    // The fifth row repeats reliability with its own bands: above 70 is green,
                    // above 50 is yellow, otherwise red. So 70 is yellow and 50 is red.
                    pnlDetailCryoTxt5.text = cryoChamber1.mod.reliability + "%";
                    if (cryoChamber1.mod.reliability > 70) pnlDetailCryoImg5.color = Color.green;
                    else if (cryoChamber1.mod.reliability > 50) pnlDetailCryoImg5.color = Color.yellow;
                    else pnlDetailCryoImg5.color = Color.red;
                    break;

                // Same checks and thresholds as CRYOCHAMBER1, reading cryoChamber2.
                case "CRYOCHAMBER2":
                    pnlDetailTitle.text = cryoChamber2.mod.title;
                    pnlDetailTxtRel.text = cryoChamber2.mod.reliability + "%";
                    pnlDetailCryoTxt1.text = cryoChamber2.mod.health + "%";
                    if (cryoChamber2.mod.health > 60) pnlDetailCryoImg1.color = Color.green;
                    else if (cryoChamber2.mod.health > 40) pnlDetailCryoImg1.color = Color.yellow;
                    else pnlDetailCryoImg1.color = Color.red;

                    if (oxygen > 2000)
                    {
                        pnlDetailCryoTxt2.text = "GOOD";
                        pnlDetailCryoImg2.color = Color.green;
                    }
                    else if (oxygen > 1500)
                    {
                        pnlDetailCryoTxt2.text = "LOW";
                        pnlDetailCryoImg2.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt2.text = "DANGER";
                        pnlDetailCryoImg2.color = Color.red;
                    }

                    if (food > 2000)
                    {
                        pnlDetailCryoTxt3.text = "GOOD";
                        pnlDetailCryoImg3.color = Color.green;
                    }
                    else if (food > 0)
                    {
                        pnlDetailCryoTxt3.text = "LOW";
                        pnlDetailCryoImg3.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt3.text = "DANGER";
                        pnlDetailCryoImg3.color = Color.red;
                    }

                    if (carbondioxide < 500)
                    {
                        pnlDetailCryoTxt4.text = "GOOD";
                        pnlDetailCryoImg4.color = Color.green;
                    }
                    else if (carbondioxide < 1000)
                    {
                        pnlDetailCryoTxt4.text = "LOW";
                        pnlDetailCryoImg4.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt4.text = "DANGER";
                        pnlDetailCryoImg4.color = Color.red;
                    }

                    pnlDetailCryoTxt5.text = cryoChamber2.mod.reliability + "%";
                    if (cryoChamber2.mod.reliability > 70) pnlDetailCryoImg5.color = Color.green;
                    else if (cryoChamber2.mod.reliability > 50) pnlDetailCryoImg5.color = Color.yellow;
                    else pnlDetailCryoImg5.color = Color.red;
                    break;

                // Same checks and thresholds as CRYOCHAMBER1, reading cryoChamber3.
                case "CRYOCHAMBER3":
                    pnlDetailTitle.text = cryoChamber3.mod.title;
                    pnlDetailTxtRel.text = cryoChamber3.mod.reliability + "%";
                    pnlDetailCryoTxt1.text = cryoChamber3.mod.health + "%";
                    if (cryoChamber3.mod.health > 60) pnlDetailCryoImg1.color = Color.green;
                    else if (cryoChamber3.mod.health > 40) pnlDetailCryoImg1.color = Color.yellow;
                    else pnlDetailCryoImg1.color = Color.red;

                    if (oxygen > 2000)
                    {
                        pnlDetailCryoTxt2.text = "GOOD";
                        pnlDetailCryoImg2.color = Color.green;
                    }
                    else if (oxygen > 1500)
                    {
                        pnlDetailCryoTxt2.text = "LOW";
                        pnlDetailCryoImg2.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt2.text = "DANGER";
                        pnlDetailCryoImg2.color = Color.red;
                    }

                    if (food > 2000)
                    {
                        pnlDetailCryoTxt3.text = "GOOD";
                        pnlDetailCryoImg3.color = Color.green;
                    }
                    else if (food > 0)
                    {
                        pnlDetailCryoTxt3.text = "LOW";
                        pnlDetailCryoImg3.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt3.text = "DANGER";
                        pnlDetailCryoImg3.color = Color.red;
                    }

                    if (carbondioxide < 500)
                    {
                        pnlDetailCryoTxt4.text = "GOOD";
                        pnlDetailCryoImg4.color = Color.green;
                    }
                    else if (carbondioxide < 1000)
                    {
                        pnlDetailCryoTxt4.text = "LOW";
                        pnlDetailCryoImg4.color = Color.yellow;
                    }
                    else
                    {
                        pnlDetailCryoTxt4.text = "DANGER";
                        pnlDetailCryoImg4.color = Color.red;
                    }

                    pnlDetailCryoTxt5.text = cryoChamber3.mod.reliability + "%";
                    if (cryoChamber3.mod.reliability > 70) pnlDetailCryoImg5.color = Color.green;
                    else if (cryoChamber3.mod.reliability > 50) pnlDetailCryoImg5.color = Color.yellow;
                    else pnlDetailCryoImg5.color = Color.red;
                    break;

                // Life support view: reliability and power dots for life support and the three
                // cryo chambers, plus a health bar and number for each chamber.
                case "LIFESUPPORT":
                    pnlDetailTitle.text = lifeSupport.mod.title + " " + GetDesc("LEVEL", "") + " " + lifeSupport.mod.level;
                    // The chamber readouts depend on life support's power, not on the chambers'
                    // own power, which only colours their dots.
                    if (lifeSupport.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = lifeSupport.mod.reliability + "%";
                        detailSupportTxt0.text = "R+" + lifeSupport.mod.reliability + "%";
                        detailSupportTxt1.text = "R+" + cryoChamber1.mod.reliability + " % ";
                        detailSupportTxt2.text = "R+" + cryoChamber2.mod.reliability + " % ";
                        detailSupportTxt3.text = "R+" + cryoChamber3.mod.reliability + "%";
                        // In this branch life support is powered, so Img0 always ends up green.
                        if (lifeSupport.mod.power == 0) detailSupportImg0.color = Color.red;
                        else detailSupportImg0.color = Color.green;
                        if (cryoChamber1.mod.power == 0) detailSupportImg1.color = Color.red;
                        else detailSupportImg1.color = Color.green;
                        if (cryoChamber2.mod.power == 0) detailSupportImg2.color = Color.red;
                        else detailSupportImg2.color = Color.green;
                        if (cryoChamber3.mod.power == 0) detailSupportImg3.color = Color.red;
                        else detailSupportImg3.color = Color.green;
                        // Health is divided by 100 for the fill, so a health of 100 gives a full
                        // bar.
                        detailSupportCryo1Img.fillAmount = cryoChamber1.mod.health / 100;
                        detailSupportCryo2Img.fillAmount = cryoChamber2.mod.health / 100;
                        detailSupportCryo3Img.fillAmount = cryoChamber3.mod.health / 100;
                        // The number beside each bar is the raw health value, with no "%" sign.
                        detailSupportCryo1Txt.text = "" + cryoChamber1.mod.health;
                        detailSupportCryo2Txt.text = "" + cryoChamber2.mod.health;
                        detailSupportCryo3Txt.text = "" + cryoChamber3.mod.health;
                    }
                    else
                    {
                        // Off: reliability is hidden, and the repair blink uses life support's own
                        // reliability.
                        pnlDetailTxtRel.text = "--%";
                        if (currentTab != "MCHECK" && lifeSupport.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                        // Every dot turns red and every chamber bar empties, even though the
                        // chambers keep their own health values.
                        detailSupportTxt0.text = "--%";
                        detailSupportTxt1.text = "--%";
                        detailSupportTxt2.text = "--%";
                        detailSupportTxt3.text = "--%";
                        detailSupportImg0.color = Color.red;
                        detailSupportImg1.color = Color.red;
                        detailSupportImg2.color = Color.red;
                        detailSupportImg3.color = Color.red;
                        detailSupportCryo1Img.fillAmount = 0;
                        detailSupportCryo2Img.fillAmount = 0;
                        detailSupportCryo3Img.fillAmount = 0;
                        detailSupportCryo1Txt.text = "--";
                        detailSupportCryo2Txt.text = "--";
                        detailSupportCryo3Txt.text = "--";
                    }
                    break;

                // Plantation view: the title has no level, and the status image is green when
                // powered and red otherwise.
                case "PLANTATION":
                    pnlDetailTitle.text = plantation.mod.title;
                    // As in the other cases, only a power value of exactly 1 counts as on.
                    if (plantation.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = plantation.mod.reliability + "%";
                        pnlDetailPlantationImg.color = Color.green;
                        pnlDetailPlantationTxt0.text = "R+" + plantation.mod.reliability + "%";
                        // carbonDiff is read inversely to the other Diff fields: a positive value
                        // reports HIGH, and zero or negative reports GOOD. Water, oxygen and food
                        // report GOOD when positive and LOW otherwise.
                        if (carbonDiff > 0) pnlDetailPlantationTxt1.text = "HIGH";
                        else pnlDetailPlantationTxt1.text = "GOOD";
                        if (waterDiff > 0) pnlDetailPlantationTxt4.text = "GOOD";
                        else pnlDetailPlantationTxt4.text = "LOW";
                        if (oxygenDiff > 0) pnlDetailPlantationTxt2.text = "GOOD";
                        else pnlDetailPlantationTxt2.text = "LOW";
                        if (foodDiff > 0) pnlDetailPlantationTxt3.text = "GOOD";
                        else pnlDetailPlantationTxt3.text = "LOW";
                    }
                    else
                    {
                        // Off: the placeholders are written before the repair blink. The order
                        // does not matter, because the two steps touch different widgets.
                        pnlDetailTxtRel.text = "--%";
                        pnlDetailPlantationImg.color = Color.red;
                        pnlDetailPlantationTxt0.text = "--%";
                        pnlDetailPlantationTxt1.text = "-.--";
                        pnlDetailPlantationTxt2.text = "-.--";
                        pnlDetailPlantationTxt3.text = "-.--";
                        pnlDetailPlantationTxt4.text = "-.--";
                        // The blink uses the plantation's own reliability and the shared
                        // swBtnRepair flag.
                        if (currentTab != "MCHECK" && plantation.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;

                // Oxygen generator view: the title has no level, the status image follows power,
                // and there are three trend rows.
                case "O2GENERATOR":
                    pnlDetailTitle.text = o2Generator.mod.title;
                    // Only a power value of exactly 1 counts as on. Any other value blanks the
                    // rows.
                    if (o2Generator.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = o2Generator.mod.reliability + "%";
                        pnlDetailO2GeneratorImg.color = Color.green;
                        pnlDetailO2GeneratorTxt0.text = "R+" + o2Generator.mod.reliability + "%";
                        // Rows 1 to 3 are water, oxygen and hydrogen. Each reads GOOD when its
                        // Diff is positive and LOW at zero or below.
                        if (waterDiff > 0) pnlDetailO2GeneratorTxt1.text = "GOOD";
                        else pnlDetailO2GeneratorTxt1.text = "LOW";
                        if (oxygenDiff > 0) pnlDetailO2GeneratorTxt2.text = "GOOD";
                        else pnlDetailO2GeneratorTxt2.text = "LOW";
                        if (hydrogenDiff > 0) pnlDetailO2GeneratorTxt3.text = "GOOD";
                        else pnlDetailO2GeneratorTxt3.text = "LOW";
                    }
                    else
                    {
                        // Off: the status image turns red and the rows read "-.--" before the
                        // repair blink check.
                        pnlDetailTxtRel.text = "--%";
                        pnlDetailO2GeneratorImg.color = Color.red;
                        pnlDetailO2GeneratorTxt0.text = "--%";
                        pnlDetailO2GeneratorTxt1.text = "-.--";
                        pnlDetailO2GeneratorTxt2.text = "-.--";
                        pnlDetailO2GeneratorTxt3.text = "-.--";
                        // Same blink rule as elsewhere, checked against the generator's own
                        // reliability.
                        if (currentTab != "MCHECK" && o2Generator.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;

                // CO2 reclaimer view: the title has no level, the status image follows power, and
                // there are three trend rows.
                case "CO2RECLAIMER":
                    pnlDetailTitle.text = co2Reclaimer.mod.title;
                    // The trend rows are filled only while the reclaimer is powered.
                    if (co2Reclaimer.mod.power == 1)
                    {
                        pnlDetailTxtRel.text = co2Reclaimer.mod.reliability + "%";
                        pnlDetailCO2ReclaimerImg.color = Color.green;
                        pnlDetailCO2ReclaimerTxt0.text = "R+" + co2Reclaimer.mod.reliability + "%";
                        // As on the plantation screen, a positive carbonDiff reports HIGH and zero
                        // or negative reports GOOD.
                        if (carbonDiff > 0) pnlDetailCO2ReclaimerTxt1.text = "HIGH";
                        else pnlDetailCO2ReclaimerTxt1.text = "GOOD";
                        // Hydrogen and water report GOOD when their Diff is positive and LOW
                        // otherwise.
                        if (hydrogenDiff > 0) pnlDetailCO2ReclaimerTxt2.text = "GOOD";
                        else pnlDetailCO2ReclaimerTxt2.text = "LOW";
                        if (waterDiff > 0) pnlDetailCO2ReclaimerTxt3.text = "GOOD";
                        else pnlDetailCO2ReclaimerTxt3.text = "LOW";
                    }
                    else
                    {
                        // Off: the status image turns red and the rows read "-.--".
                        pnlDetailTxtRel.text = "--%";
                        pnlDetailCO2ReclaimerImg.color = Color.red;
                        pnlDetailCO2ReclaimerTxt0.text = "--%";
                        pnlDetailCO2ReclaimerTxt1.text = "-.--";
                        pnlDetailCO2ReclaimerTxt2.text = "-.--";
                        pnlDetailCO2ReclaimerTxt3.text = "-.--";
                        // The blink uses the reclaimer's own reliability and the shared
                        // swBtnRepair flag.
                        if (currentTab != "MCHECK" && co2Reclaimer.mod.reliability == 0)
                        {
                            if (swBtnRepair == true)
                            {
                                swBtnRepair = false;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
                            }
                            else {
                                swBtnRepair = true;
                                pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp1;
                            }
                        }
                    }
                    break;
            }
        }
    }
}
