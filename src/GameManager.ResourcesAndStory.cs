/*
 * Runs the ship's resource simulation and story flow. Batteries are drained in the order 1, 2, 3
 * and filled in the order 3, 2, 1, with any shortfall or overflow passed along that chain.
 * Per-step updaters move oxygen, carbon dioxide, food, water and hydrogen by rates scaled by
 * bioScale and by each module's power and output multiplier. UpdateResources recomputes memory,
 * point and electricity rates from the modules and feeds them to UpdateResourceGen and the UI.
 * CheckResourceAvailibility commits either all four costs or none, and RestoreResources reverses a
 * commit. ShowStorySequence marks objective states and steps a story counter through message
 * boxes; ShowMessageBox and CloseMessageBox share waitingResponse, detailInBg and the saved
 * indicator states, and the gameOver flag set by ExitGame makes the next CloseMessageBox load
 * scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Expects a negative amount, since minus is added to stored. If battery1 is powered, the
    /// amount comes from it and any shortfall below zero is passed to battery2 as a negative
    /// remainder; if it is unpowered, the whole amount goes straight to battery2. Example: stored
    /// 30, minus -50 gives stored -20, so -20 is taken from battery2 and battery1 ends at 0.
    /// </summary>
    void RemoveFromBattery1(int minus)
    {
        if (battery1.mod.power == 1)
        {
            battery1.mod.stored += minus;

            if (battery1.mod.stored < 0)
            {
                // The remainder must be passed on before stored is reset, because stored itself
                // holds it.
                RemoveFromBattery2(battery1.mod.stored);
                battery1.mod.stored = 0;
            }
        }
        else
        {
            RemoveFromBattery2(minus);
        }
    }

    /// <summary>
    /// Same step as RemoveFromBattery1, one link down the chain, handing any shortfall to battery3.
    /// </summary>
    void RemoveFromBattery2(int minus)
    {
        if (battery2.mod.power == 1)
        {
            battery2.mod.stored += minus;

            if (battery2.mod.stored < 0)
            {
                RemoveFromBattery3(battery2.mod.stored);
                battery2.mod.stored = 0;
            }
        }
        else
        {
            RemoveFromBattery3(minus);
        }
    }

    /// <summary>
    /// Last link of the drain chain. A shortfall here is dropped and stored is clamped to 0, and
    /// nothing is taken anywhere when battery3 is unpowered.
    /// </summary>
    void RemoveFromBattery3(int minus)
    {
        if (battery3.mod.power == 1)
        {
            battery3.mod.stored += minus;

            if (battery3.mod.stored < 0)
            {
                battery3.mod.stored = 0;
            }
        }
    }

    /// <summary>
    /// Adds charge starting at battery3. The limit is the capacity for the current level scaled by
    /// addon1: capacity[level-1] * (10 + addon1*level) / 10. For example, capacity 1000 at level 2
    /// with addon1 1 gives 1000*12/10 = 1200. Anything above the limit goes to battery2, and an
    /// unpowered battery passes the whole amount on. level must be at least 1 for the index.
    /// </summary>
    void AddToBattery3(int add)
    {
        if (battery3.mod.power == 1)
        {
            battery3.mod.stored += add;
            
            if (battery3.mod.stored > battery3.mod.capacity[battery3.mod.level - 1] * (10 + battery3.mod.addon1 * battery3.mod.level) / 10)
            {
                // The excess is computed from the raised stored value and passed on before stored
                // is cut back to the limit.
                AddToBattery2(battery3.mod.stored - battery3.mod.capacity[battery3.mod.level - 1] * (10 + battery3.mod.addon1 * battery3.mod.level) / 10);
                battery3.mod.stored = battery3.mod.capacity[battery3.mod.level - 1] * (10 + battery3.mod.addon1 * battery3.mod.level) / 10;
            }
        }
        else
        {
            AddToBattery2(add);
        }
    }
    
    /// <summary>
    /// Middle link of the fill chain: overflow above battery2's scaled capacity is forwarded to
    /// battery1.
    /// </summary>
    void AddToBattery2(int add)
    {
        if (battery2.mod.power == 1)
        {
            battery2.mod.stored += add;
            
            if (battery2.mod.stored > battery2.mod.capacity[battery2.mod.level - 1] * (10 + battery2.mod.addon1 * battery2.mod.level) / 10)
            {
                AddToBattery1(battery2.mod.stored - battery2.mod.capacity[battery2.mod.level - 1] * (10 + battery2.mod.addon1 * battery2.mod.level) / 10);
                battery2.mod.stored = battery2.mod.capacity[battery2.mod.level - 1] * (10 + battery2.mod.addon1 * battery2.mod.level) / 10;
            }
        }
        else
        {
            AddToBattery1(add);
        }
    }
    
    /// <summary>
    /// End of the fill chain. Overflow above battery1's limit is discarded, and charge sent while
    /// battery1 is unpowered is lost.
    /// </summary>
    void AddToBattery1(int add)
    {
        if (battery1.mod.power == 1)
        {
            battery1.mod.stored += add;

            if (battery1.mod.stored > battery1.mod.capacity[battery1.mod.level - 1] * (10 + battery1.mod.addon1 * battery1.mod.level) / 10)
            {
                battery1.mod.stored = battery1.mod.capacity[battery1.mod.level - 1] * (10 + battery1.mod.addon1 * battery1.mod.level) / 10;
            }
        }
    }

    /// <summary>
    /// Per-step oxygen change. The O2 generator and the plantation each add
    /// 4*bioScale*power*multiplier/100. While the fuel cell monitor is powered, each of the four
    /// fuel cell values subtracts 1*bioScale, and a fixed 1*bioScale is always consumed. Example
    /// with bioScale 1, the generator on at multiplier 50, the plantation off and no cells: 4*0.5 -
    /// 1 = 1.
    /// </summary>
    void UpdateOxygen()
    {
        oxygenDiff =
            (4 * bioScale * ((float)o2Generator.mod.power * o2Generator.multiplier / 100))
            + (4 * bioScale * ((float)plantation.mod.power * plantation.multiplier / 100))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell1))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell2))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell3))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell4))
            - (1 * bioScale);

        // Hull damage costs another 4*bioScale per step.
        if (hullDamageExist) 
        {
            oxygenDiff -= (4 * bioScale);
        }

        // A gain is applied only while oxygen is below 2100. A loss is always applied and then
        // clamped at 0.
        if (oxygenDiff > 0) 
        {
            if (oxygen < 2100)
            {
                oxygen += oxygenDiff;
            }
        }
        else
        {
            oxygen += oxygenDiff;

            if (oxygen < 0)
            {
                oxygen = 0;
            }
        }
    }

    /// <summary>
    /// Carbon dioxide rises by 1*bioScale per step and falls by 4*bioScale*power*multiplier/100 for
    /// each of the plantation and the CO2 reclaimer. Example with bioScale 1 and the plantation on
    /// at 100 while the reclaimer is off: 1 - 4 = -3.
    /// </summary>
    void UpdateCarbonDioxide()
    {
        carbonDiff = (1 * bioScale) - (4 * bioScale * ((float)plantation.mod.power * plantation.multiplier / 100)) - (4 * bioScale * ((float)co2Reclaimer.mod.power * co2Reclaimer.multiplier / 100));
        
        // A reduction applies only while the level is above zero, and the result is clamped to
        // 0..100. An increase is added with no upper clamp.
        if (carbonDiff < 0)
        {
            if (carbondioxide > 0) 
            {
                carbondioxide += carbonDiff;

                if (carbondioxide < 0)
                {
                    carbondioxide = 0;
                }
                else if (carbondioxide > 100)
                {
                    carbondioxide = 100;
                }
            }
        }
        else
        {
            carbondioxide += carbonDiff;
        }
    }

    /// <summary>
    /// The plantation adds 4*bioScale*power*multiplier/100 of food and 1*bioScale is eaten each
    /// step. The result is clamped to 0..10000.
    /// </summary>
    void UpdateFood()
    {
        foodDiff = (4 * bioScale * ((float)plantation.mod.power * plantation.multiplier / 100)) - (1 * bioScale);

        if (foodDiff > 0)
        {
            food += foodDiff;

            if (food > 10000)
            {
                food = 10000;
            }
        }
        else
        {
            food += foodDiff;

            if (food < 0)
            {
                food = 0;
            }
        }
    }

    /// <summary>
    /// The fuel cells and the CO2 reclaimer produce water, and the O2 generator and plantation use
    /// it. A flat 4 is taken each step; unlike the other terms, that 4 is not scaled by bioScale.
    /// </summary>
    void UpdateWater()
    {
        waterDiff =
            (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell1))
            + (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell2))
            + (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell3))
            + (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell4))
            + (4 * bioScale * ((float)co2Reclaimer.mod.power * co2Reclaimer.multiplier / 100))
            - (4 * bioScale * ((float)o2Generator.mod.power * o2Generator.multiplier / 100))
            - 4
            - (1 * bioScale * ((float)plantation.mod.power * plantation.multiplier / 100));

        water += waterDiff;

        // Above 10000, water is clamped and all four fuel cell values are set to 0. That also
        // removes their terms from later oxygen, water, hydrogen and electricity calculations.
        if (water > 10000)
        {
            water = 10000;

            fuelCellMonitor.cell1 = 0;
            fuelCellMonitor.cell2 = 0;
            fuelCellMonitor.cell3 = 0;
            fuelCellMonitor.cell4 = 0;
        }
        else if (water < 0) 
        {
            water = 0;
        }
    }

    /// <summary>
    /// The O2 generator adds 8*bioScale*power*multiplier/100 of hydrogen, while the CO2 reclaimer
    /// and each fuel cell value use it. The result is clamped to 0..10000.
    /// </summary>
    public void UpdateHydrogen()
    {
        hydrogenDiff =
            (8 * bioScale * ((float)o2Generator.mod.power * o2Generator.multiplier / 100))
            - (4 * bioScale * ((float)co2Reclaimer.mod.power * co2Reclaimer.multiplier / 100))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell1))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell2))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell3))
            - (1 * bioScale * ((float)fuelCellMonitor.mod.power * fuelCellMonitor.cell4));

        hydrogen += hydrogenDiff;
        
        if (hydrogen > 10000)
        {
            hydrogen = 10000;
        }
        else if (hydrogen < 0)
        {
            // Running out of hydrogen zeroes all fuel cell values, the same cut-off that applies
            // when water overflows.
            hydrogen = 0;

            fuelCellMonitor.cell1 = 0;
            fuelCellMonitor.cell2 = 0;
            fuelCellMonitor.cell3 = 0;
            fuelCellMonitor.cell4 = 0;
        }
    }

    /// <summary>
    /// Shows txt in the log with " |" appended. A single space clears the log without playing the
    /// warning sound.
    /// </summary>
    public void UpdateLog(string txt) 
    {
    	if (txt != " ") 
        {
            SoundManager.instance.PlaySound("warning_log");
    	}

    	txtLog.text = txt + " |";

        // The first text containing "Reliability" also plays a reliability warning and opens an
        // explanatory box. notifyLowReliability stops that box from appearing again.
        if (txt.Contains("Reliability") && !notifyLowReliability)
        {
            notifyLowReliability = true;

            SoundManager.instance.PlaySound("warning_reliability");
            
            ShowMessageBox(txt + ". If a system's reliability reaches 0%, it will break down. To restore reliability to 100%; execute a maintenance check, shutdown/restart or upgrade the system.", "OK");
        }
    }

    /// <summary>
    /// The slider value becomes a whole-number percentage by truncation, for example 0.5 becomes
    /// 50. UpdateResources then recomputes the rates so memory and electricity reflect the new
    /// output at once.
    /// </summary>
    void ChangeO2GeneratorOutput()
    {
        o2Generator.multiplier = (int)(pnlDetailO2GeneratorSlider.value * 100);

        UpdateResources();
    }

    /// <summary>
    /// Same slider-to-multiplier conversion for the CO2 reclaimer.
    /// </summary>
    void ChangeCO2ReclaimerOutput()
    {
        co2Reclaimer.multiplier = (int)(pnlDetailCO2ReclaimerSlider.value * 100);

        UpdateResources();
    }

    /// <summary>
    /// Same conversion for the plantation. Its multiplier also feeds the oxygen, carbon dioxide,
    /// food and water rates.
    /// </summary>
    void ChangePlantationOutput()
    {
        plantation.multiplier = (int)(pnlDetailPlantationSlider.value * 100);

        UpdateResources();
    }

    /// <summary>
    /// Electricity starts as the sum of the three batteries' stored charge, and the rates are then
    /// computed from the modules.
    /// </summary>
    void InitResources()
    {
        UpdateElectricity(battery1.mod.stored + battery2.mod.stored + battery3.mod.stored);

        UpdateResources();
    }

    public float GetMemory()
    {
        return memory;
    }

    /// <summary>
    /// Overwrites the electricity total directly and leaves the batteries untouched.
    /// </summary>
    public void UpdateElectricity(int newEle)
    {
        electricity = newEle;
    }

    /// <summary>
    /// UpdateResources calls this with the recomputed memory use, point consumption and net
    /// electricity rate.
    /// </summary>
    public void UpdateResourceGen(float valueMemory, float valuePointGen, int valueElectricityGen)
    {
        memory = valueMemory;
        pointGen = valuePointGen;
        electricityGen = valueElectricityGen;
    }

    /// <summary>
    /// Checks a prospective change against all four resources and applies it only if every check
    /// passes. Memory must stay at or below 99 + addon2*level*5 of the ann module, while point,
    /// component and electricity must not go below 0, so costs for those three are passed as
    /// negative values. Each failing check adds its own line to returnMessage, so one box lists
    /// every shortage. Example: memory 90, valueMemory 12 and addon2 0 give 102 &gt; 99, which
    /// fails.
    /// </summary>
    public bool CheckResourceAvailibility(float valueMemory, float valuePoint, int valueComponent, int valueElectricity)
    {
        bool canExecute = true;
        returnMessage = string.Empty;

        float theoryMemory = memory + valueMemory;

        if (theoryMemory > 99 + ann.mod.addon2 * ann.mod.level * 5)
        {
            canExecute = false;
            returnMessage += GetDesc("LOW_RES_MEMORY", string.Empty) + System.Environment.NewLine;
        }

        float theoryPoint = point + valuePoint;

        if (theoryPoint < 0)
        {
            canExecute = false;
            returnMessage += GetDesc("LOW_RES_POINT", string.Empty) + System.Environment.NewLine;
        }

        int theoryComponent = component + valueComponent;

        if (theoryComponent < 0)
        {
            canExecute = false;
            returnMessage += GetDesc("LOW_RES_COMPONENT", string.Empty) + System.Environment.NewLine;
        }

        float theoryElectricity = electricity + valueElectricity;

        if (theoryElectricity < 0)
        {
            canExecute = false;
            returnMessage += GetDesc("LOW_RES_ELECTRICITY", string.Empty) + System.Environment.NewLine;
        }

        if (canExecute)
        {
            // Memory goes through UpdateAnnMemory, which runs UpdateResources before point,
            // component and electricity change below.
            GameManager.instance.UpdateAnnMemory(valueMemory);
            point += valuePoint;
            component += valueComponent;
            electricity += valueElectricity;
        }
        else
        {
            // On failure the collected lines are shown and two warnings play; no resource is
            // changed.
            ShowMessageBox(returnMessage, "OK");

            SoundManager.instance.PlaySound("warning_negative");
            SoundManager.instance.PlaySound("warning_resource");
        }

        return canExecute;
    }

    /// <summary>
    /// Reverses a committed CheckResourceAvailibility call: passing the same four values subtracts
    /// exactly what was added.
    /// </summary>
    public void RestoreResources(float valueMemory, float valuePoint, int valueComponent, int valueElectricity)
    {
        GameManager.instance.UpdateAnnMemory(-valueMemory);
        
        point -= valuePoint;
        component -= valueComponent;
        electricity -= valueElectricity;
    }

    /// <summary>
    /// Changes the ann module's totalMemory and recomputes all rates immediately.
    /// </summary>
    public void UpdateAnnMemory(float newMem)
    {
        ann.mod.totalMemory += newMem;

        UpdateResources();
    }

    /// <summary>
    /// Recomputes memory use, point consumption and electricity generation and consumption from
    /// each listed module's level, power and multiplier, then passes them to UpdateResourceGen and
    /// refreshes the controls. Per-level tables are indexed with level - 1, so every level must be
    /// at least 1. Each module term is multiplied by its power, so a module with power 0 adds
    /// nothing.
    /// </summary>
    public void UpdateResources()
    {
        //update memory consumption
        float memConsAll = ann.mod.totalMemory
            + (powerPlant1.mod.conspMemory[powerPlant1.mod.level - 1] * powerPlant1.mod.power)
            - (powerPlant1.mod.addon3 * powerPlant1.mod.level * powerPlant1.mod.power) //reduced cons
            + (powerPlant2.mod.conspMemory[powerPlant2.mod.level - 1] * powerPlant2.mod.power)
            - (powerPlant2.mod.addon3 * powerPlant2.mod.level * powerPlant2.mod.power) //reduced cons
            + (powerdist.mod.conspMemory[powerdist.mod.level - 1] * powerdist.mod.power)
            - (powerdist.mod.addon3 * powerdist.mod.level * powerdist.mod.power) //reduced cons
            + (battery1.mod.conspMemory[battery1.mod.level - 1] * battery1.mod.power)
            - (battery1.mod.addon3 * battery1.mod.level * battery1.mod.power) //reduced cons
            + (battery2.mod.conspMemory[battery2.mod.level - 1] * battery2.mod.power)
            - (battery2.mod.addon3 * battery2.mod.level * battery2.mod.power) //reduced cons
            + (battery3.mod.conspMemory[battery3.mod.level - 1] * battery3.mod.power)
            - (battery3.mod.addon3 * battery3.mod.level * battery3.mod.power) //reduced cons
            + (storageControl.mod.conspMemory[storageControl.mod.level - 1] * storageControl.mod.power)
            + (bioMonitor.mod.conspMemory[bioMonitor.mod.level - 1] * bioMonitor.mod.power)
            + (hullMonitor.mod.conspMemory[hullMonitor.mod.level - 1] * hullMonitor.mod.power)
            + (cryoChamber1.mod.conspMemory[cryoChamber1.mod.level - 1] * cryoChamber1.mod.power)
            + (cryoChamber2.mod.conspMemory[cryoChamber2.mod.level - 1] * cryoChamber2.mod.power)
            + (cryoChamber3.mod.conspMemory[cryoChamber3.mod.level - 1] * cryoChamber3.mod.power)
            + (lifeSupport.mod.conspMemory[lifeSupport.mod.level - 1] * lifeSupport.mod.power)
            + (plantation.mod.conspMemory[plantation.mod.level - 1] * plantation.mod.power)
            + (plantation.mod.power * plantation.multiplier / 100) //additional cons for multiplier
            + (o2Generator.mod.conspMemory[o2Generator.mod.level - 1] * o2Generator.mod.power)
            + (o2Generator.mod.power * o2Generator.multiplier / 100) //additional cons for multiplier
            + (co2Reclaimer.mod.conspMemory[co2Reclaimer.mod.level - 1] * co2Reclaimer.mod.power)
            + (co2Reclaimer.mod.power * co2Reclaimer.multiplier / 100) //additional cons for multiplier
            + (fuelCellMonitor.mod.conspMemory[fuelCellMonitor.mod.level - 1] * fuelCellMonitor.mod.power)
            + (tankMonitor.mod.conspMemory[tankMonitor.mod.level - 1] * tankMonitor.mod.power);

        //update point consumption
        float pointConsAll = ann.mod.conspPoint[ann.mod.level - 1]
            + (ann.mod.addon1 * ann.mod.level)
            + (o2Generator.mod.conspPoint[o2Generator.mod.level - 1] * o2Generator.mod.power)
            + (co2Reclaimer.mod.conspPoint[co2Reclaimer.mod.level - 1] * co2Reclaimer.mod.power)
            + (plantation.mod.conspPoint[plantation.mod.level - 1] * plantation.mod.power);

        //update electricity
        electricityTotalGen =
            (((10 + powerPlant1.mod.level * powerPlant1.mod.addon1) * powerPlant1.mod.conspElectricity[powerPlant1.mod.level - 1] * powerPlant1.mod.power * powerPlant1.mod.efficiency[powerPlant1.mod.level - 1] / 1000)
            + ((10 + powerPlant2.mod.level * powerPlant2.mod.addon1) * powerPlant2.mod.conspElectricity[powerPlant2.mod.level - 1] * powerPlant2.mod.power * powerPlant2.mod.efficiency[powerPlant2.mod.level - 1] / 1000)
            + (100 * fuelCellMonitor.cell1)
            + (100 * fuelCellMonitor.cell2)
            + (100 * fuelCellMonitor.cell3)
            + (100 * fuelCellMonitor.cell4)) * powerdist.mod.power * powerdist.mod.efficiency[powerdist.mod.level - 1] / 100;

        // Generation is the sum of the two plant terms, (10 + level*addon1) * conspElectricity *
        // power * efficiency / 1000, plus 100 per fuel cell value. That sum is scaled by the
        // distributor's power and efficiency/100, so nothing is generated while the distributor is
        // off. Example: a plant at level 2 with addon1 1, conspElectricity 50 and efficiency 100
        // gives 12*50*100/1000 = 60; a distributor at efficiency 90 makes that 54. The total is
        // then capped at the distributor's scaled capacity, using the same formula as the
        // batteries.
        if (electricityTotalGen > powerdist.mod.capacity[powerdist.mod.level - 1] * (10 + powerdist.mod.addon1 * powerdist.mod.level) / 10)
        {
            electricityTotalGen = powerdist.mod.capacity[powerdist.mod.level - 1] * (10 + powerdist.mod.addon1 * powerdist.mod.level) / 10;
        }

        // Consumption sums each module's conspElectricity, minus power*multiplier/4 for the
        // plantation, O2 generator and reclaimer. Memory use then costs
        // (int)memConsAll*(10+difficultyMultiplier)*40/ann efficiency. Example: memory 50,
        // difficultyMultiplier 0 and efficiency 100 give 50*10*40/100 = 200 subtracted.
        electricityTotalCon = (bioMonitor.mod.conspElectricity[bioMonitor.mod.level - 1] * bioMonitor.mod.power)
            + (hullMonitor.mod.conspElectricity[hullMonitor.mod.level - 1] * hullMonitor.mod.power)
            + (cryoChamber1.mod.conspElectricity[cryoChamber1.mod.level - 1] * cryoChamber1.mod.power)
            + (cryoChamber2.mod.conspElectricity[cryoChamber2.mod.level - 1] * cryoChamber2.mod.power)
            + (cryoChamber3.mod.conspElectricity[cryoChamber3.mod.level - 1] * cryoChamber3.mod.power)
            + (lifeSupport.mod.conspElectricity[lifeSupport.mod.level - 1] * lifeSupport.mod.power)
            + (plantation.mod.conspElectricity[plantation.mod.level - 1] * plantation.mod.power)
            - (plantation.mod.power * plantation.multiplier / 4) //reduced cons for multiplier
            + (o2Generator.mod.conspElectricity[o2Generator.mod.level - 1] * o2Generator.mod.power)
            - (o2Generator.mod.power * o2Generator.multiplier / 4) //reduced cons for multiplier
            + (co2Reclaimer.mod.conspElectricity[co2Reclaimer.mod.level - 1] * co2Reclaimer.mod.power)
            - (co2Reclaimer.mod.power * co2Reclaimer.multiplier / 4)//reduced cons for multiplier
            - ((int)memConsAll * (10 + difficultyMultiplier) * 40 / ann.mod.efficiency[ann.mod.level - 1]); 

        // Sandbox mode zeroes the reported memory and refills point, component and electricity to
        // 9999 on every recompute. The memory-based electricity cost above was already applied,
        // but the high-memory penalty below is skipped.
        if (sandbox == 1)
        {
            memConsAll = 0;

            point = 9999;
            component = 9999;
            electricity = 9999;
        }

        //additional consumption due to higher memory consumption
        if (memConsAll > 85 +  ann.mod.addon2 * ann.mod.level * 5)
        {
            // Above 85 + addon2*level*5 memory, a further memConsAll*500/efficiency is subtracted;
            // for example, 90 memory at efficiency 100 costs 450. This threshold sits below the
            // 99-based limit enforced by CheckResourceAvailibility.
            electricityTotalCon -= (int)memConsAll * 500 / ann.mod.efficiency[ann.mod.level - 1];
        }

        // The net electricity rate passed on is generation plus the consumption total.
        UpdateResourceGen(memConsAll, pointConsAll, electricityTotalGen + electricityTotalCon);

        UpdateResourceControls();
    }

    void ShowStorySequence()
    {
        //extra messages
        if (currentObjective == 27 && missionDay > finalDay)
        {
            // Once missionDay passes finalDay, all three states of objective 27 are set together
            // before a single UpdateObjective call.
            currentObjectiveState1 = 1;
            currentObjectiveState2 = 1;
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        // Each objective block fires once, because it needs its state flag at 0 before setting it
        // to 1 and calling UpdateObjective.
        if (currentObjective == 24 && powerdist.mod.level > 3 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 24 && powerPlant1.mod.level > 3 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 24 && electricity > 99000 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }
        
        if (currentObjective == 21 && lifeSupport.mod.level > 3 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 21 && bioMonitor.mod.level > 3 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 21 && electricity > 79000 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        if (currentObjective == 18 && powerdist.mod.level > 2 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 18 && powerPlant1.mod.level > 2 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 18 && electricity > 59000 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        if (currentObjective == 15 && lifeSupport.mod.level > 2 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 15 && bioMonitor.mod.level > 2 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 15 && hullMonitor.mod.level > 2 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        if (currentObjective == 12 && storageControl.mod.level > 1 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 12 && powerPlant2.mod.level > 1 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 12 && electricity > 39000 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        if (currentObjective == 9 && lifeSupport.mod.level > 1 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 9 && bioMonitor.mod.level > 1 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 9 && hullMonitor.mod.level > 1 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        if (currentObjective == 6 && plantation.mod.power == 1 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        // This sub-goal is met by having the fuel cell monitor detail open, not by any module
        // value.
        if (currentObjective == 6 && currentDetail == "FUELCELLMONITOR" && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 6 && co2Reclaimer.mod.power == 1 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        // Requires the plant's reliability to be exactly 100.
        if (currentObjective == 3 && powerPlant2.mod.reliability == 100 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 3 && powerPlant1.mod.level > 1 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 3 && powerdist.mod.level > 1 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        if (currentObjective == 0 && storageControl.mod.power == 1 && currentObjectiveState3 == 0)
        {
            currentObjectiveState3 = 1;

            UpdateObjective();
        }

        if (currentObjective == 0 && powerdist.mod.power == 1 && currentObjectiveState2 == 0)
        {
            currentObjectiveState2 = 1;

            UpdateObjective();
        }

        if (currentObjective == 0 && powerPlant1.mod.power == 1 && currentObjectiveState1 == 0)
        {
            currentObjectiveState1 = 1;

            UpdateObjective();
        }

        // storyCounter advances by one per call while storyCountOK is set and no story box is
        // open. The stage blocks below clear storyCountOK to hold the counter until their
        // condition is met.
        if (storyCountOK && !storyOpenned)
        {
            storyCounter++;
        }

        // Stages are checked from 9 down to 1, so a stage that jumps the counter forward is not
        // handled by a higher stage in the same call. Stage 9 waits for powerPlant1 above level 1
        // and then moves the counter to 10, past every stage.
        if (storyCounter == 9 && tutorialOK)
        {
            storyCountOK = false;
            
            if (powerPlant1.mod.level > 1 && !storyOpenned)
            {
                // Message keys are "ANN_" followed by currentMsgIndex, which advances with each
                // message shown so the next stage reads the next key.
                ShowMessageBox(GetDesc("ANN_" + currentMsgIndex.ToString(), string.Empty), "OK");
                currentMsgIndex++;
                storyCounter++;
            }
        }

        // Stage 7 waits for the power distributor to be switched on, then jumps to 9.
        if (storyCounter == 7 && tutorialOK)
        {
            storyCountOK = false;

            if (powerdist.mod.power == 1 && !storyOpenned)
            {
                ShowMessageBox(GetDesc("ANN_" + currentMsgIndex.ToString(), string.Empty), "OK");
                currentMsgIndex++;
                storyCounter = 9;
            }
        }

        // Stage 5 waits for powerPlant1 to be switched on, then jumps to 7.
        if (storyCounter == 5 && tutorialOK)
        {
            storyCountOK = false;

            if (powerPlant1.mod.power == 1 && !storyOpenned)
            {
                ShowMessageBox(GetDesc("ANN_" + currentMsgIndex.ToString(), string.Empty), "OK");
                currentMsgIndex++;
                storyCounter = 7;
            }
        }

        // Stage 3 waits until the navigation manager reports module index 0, then jumps to 5.
        if (storyCounter == 3 && tutorialOK)
        {
            storyCountOK = false;
            
            if (NavigationManager.instance.currentModuleIndex == 0 && !storyOpenned)
            {
                ShowMessageBox(GetDesc("ANN_" + currentMsgIndex.ToString(), string.Empty), "OK");
                currentMsgIndex++;
                storyCounter = 5;
            }
        }

        // Stage 2 shows the next message without holding the counter.
        if (storyCounter == 2 && !storyOpenned && tutorialOK)
        {
            ShowMessageBox(GetDesc("ANN_" + currentMsgIndex.ToString(), string.Empty), "OK");
            currentMsgIndex++;
        }

        // Stage 1 asks a yes/no question that is answered through EvaulateStoryResponse. Unlike
        // the later stages, it does not require tutorialOK.
        if (storyCounter == 1 && !storyOpenned)
        {
            ShowMessageBox(GetDesc("ANN_" + currentMsgIndex.ToString(), string.Empty), "YN");
            currentMsgIndex++;
        }
    }

    /// <summary>
    /// Shows pnlAnn; ShowStoryBox hides it again.
    /// </summary>
    public void ShowDiaryButton()
    {
        pnlAnn.SetActive(true);
    }

    /// <summary>
    /// Awards 100 points and shows "MESSAGE_" + currentAlisonIndex with the "alison_" sound
    /// numbered one higher, so index 0 plays alison_1. It then advances the index.
    /// </summary>
    public void ShowStoryBox()
    {
        pnlAnn.SetActive(false);

        point += 100;

        ShowMessageBox(GetDesc("MESSAGE_" + currentAlisonIndex.ToString(), string.Empty), "OK");

        SoundManager.instance.PlaySound("alison_" + (currentAlisonIndex + 1));

        currentAlisonIndex++;
    }

    /// <summary>
    /// Sets waitingResponse until CloseMessageBox clears it. If a detail window is open, its two
    /// indicator animator states are saved and the window is closed with detailInBg set, so
    /// CloseMessageBox can reopen it; otherwise the shade panel is shown. A type of "YN" shows
    /// yes/no buttons and "OK" a single button; any other value shows neither.
    /// </summary>
    public void ShowMessageBox(string message, string type)
    {
        waitingResponse = true;

        if (detailOpen)
        {
            detailInBg = true;
            detailIndicatorState = animImgIndicator.GetInteger("State");
            detailIndicator2State = animImgIndicator2.GetInteger("State");
            CloseDetailWindow();
        }
        else
        {
            pnlShade.SetActive(true);
        }

        pnlMessage.SetActive(true);
        pnlMessageTxt.text = message;
        
        if (type == "YN")
        {
            pnlMessagePnlYN.SetActive(true);
        }
        else if (type == "OK")
        {
            pnlMessagePnlOK.SetActive(true);
        }
    }

    /// <summary>
    /// Yes answer, passed on as 1.
    /// </summary>
    void ResponseBoxResultYs()
    {
        EvaulateStoryResponse(1);
    }

    void ResponseBoxResultNo()
    {
        EvaulateStoryResponse(0);
    }

    /// <summary>
    /// currentMsgIndex has already moved past the shown message, so case 1 answers the first
    /// message. Yes enables the tutorial; no disables it and jumps the index to 4. For any index,
    /// storyCountOK is set afterwards so the story counter resumes.
    /// </summary>
    private void EvaulateStoryResponse(int response)
    {
        switch (currentMsgIndex)
        {
            case 1:
                if (response == 1)
                {
                    tutorialOK = true;
                }
                else
                {
                    tutorialOK = false;
                    currentMsgIndex = 4;
                }

                // Only this case closes the box; any other index leaves it open.
                CloseMessageBox();

                break;
        }

        storyCountOK = true;
    }

    /// <summary>
    /// Undoes ShowMessageBox: stops the sound and hides both button panels and the message. It then
    /// either reopens the backgrounded detail window with its saved indicator states or hides the
    /// shade.
    /// </summary>
    void CloseMessageBox()
    {
        SoundManager.instance.StopSound();

        pnlMessagePnlYN.SetActive(false);
        pnlMessagePnlOK.SetActive(false);

        pnlMessage.SetActive(false);

        if (detailInBg)
        {
            OpenDetailWindow();
            DetailIndicatorAnim(detailIndicatorState);
            DetailIndicator2Anim(detailIndicator2State);

            // Module index 2 also needs its five hull monitor switch animators restored from the
            // stored flags.
            if (currentModuleIndex == 2)
            {
                animHullMonitor1.SetBool("On", animSwHullMonitor1);
                animHullMonitor2.SetBool("On", animSwHullMonitor2);
                animHullMonitor3.SetBool("On", animSwHullMonitor3);
                animHullMonitor4.SetBool("On", animSwHullMonitor4);
                animHullMonitor5.SetBool("On", animSwHullMonitor5);
            }

            LoadAnimStates(currentModuleIndex);
        }
        else
        {
            pnlShade.SetActive(false);
        }

        storyOpenned = false;

        // After ExitGame has set gameOver, closing a box returns to scene 0.
        if (gameOver)
        {
            GoToScene();
        }

        // waitingResponse is cleared last, after any scene load has been requested.
        waitingResponse = false;
    }

    /// <summary>
    /// Closes the current detail, switches to the green house view and then opens the O2 generator
    /// detail, in that order.
    /// </summary>
    void NavigateToO2Generator()
    {
        CloseDetailWindow();
        NavigationManager.instance.SwitchToGreenHouse();
        BtnO2GeneratorClick();
    }

    /// <summary>
    /// In normal play, adds one to the counter for types 1 to 4; other values only refresh the
    /// text. It then redraws the mission line as score, day and finalDay, and saves a new best
    /// under PlayerPrefs "HIGH_SCORE". Sandbox mode shows a fixed label and keeps no score.
    /// </summary>
    public void UpdateScore(int scoreType)
    {
        if (sandbox == 0)
        {
            switch (scoreType)
            {
                case 1: currentScore1++; break;
                case 2: currentScore2++; break;
                case 3: currentScore3++; break;
                case 4: currentScore4++; break;
            }

            string days = " (" + finalDay.ToString() + ")";

            txtMission.text = GetDesc("SCORE", string.Empty) + ": " + CalculateScore() + " - " + GetDesc("DAY", string.Empty) + ": " + missionDay.ToString() + days;

            // The field rises with the pref, so a later, lower score never overwrites the best.
            if (CalculateScore() > highScore)
            {
                highScore = CalculateScore();
                PlayerPrefs.SetInt("HIGH_SCORE", highScore);
            }
        }
        else
        {
            txtMission.text = "SANDBOX MODE";
        }
    }

    /// <summary>
    /// Reports the score to the leaderboard and unlocks each survived-days achievement whose day
    /// has been reached, and the final one on the last day.
    /// </summary>
    void ReportScore()
    {
        // The callback ignores whether each report succeeded.
        System.Action<bool> reported = (bool success) => { };
        Social.ReportScore(CalculateScore(), GPGSIds.leaderboard_quaser_leaderboard, reported);
        if (missionDay >= 5) Social.ReportProgress(GPGSIds.achievement_survived_5_days, 100.0, reported);
        if (missionDay >= 10) Social.ReportProgress(GPGSIds.achievement_survived_10_days, 100.0, reported);
        if (missionDay >= 20) Social.ReportProgress(GPGSIds.achievement_survived_20_days, 100.0, reported);
        if (missionDay >= 30) Social.ReportProgress(GPGSIds.achievement_survived_30_days, 100.0, reported);
        if (missionDay >= 40) Social.ReportProgress(GPGSIds.achievement_survived_40_days, 100.0, reported);
        if (missionDay >= finalDay) Social.ReportProgress(GPGSIds.achievement_reached_hydra, 100.0, reported);
    }

    /// <summary>
    /// Weighted sum of the four counters, with the fourth counting against the total. Example:
    /// counters 2, 1, 0, 1 give 620 + 295 + 0 - 205 = 710.
    /// </summary>
    int CalculateScore()
    {
        //310, 295, 105, -205
        return currentScore1 * 310 + currentScore2 * 295 + currentScore3 * 105 - currentScore4 * 205;
    }

    /// <summary>
    /// Shows the end panel and blocks input through waitingResponse. Reaching finalDay exactly
    /// counts as a win. Otherwise the game is over, and the button reads load game when savedGame
    /// is 1 or restart otherwise. Language and sound levels are saved to PlayerPrefs, and gameOver
    /// is set last.
    /// </summary>
    private void ExitGame(string message)
    {
        waitingResponse = true;

        ReportScore();

        if (missionDay == finalDay)
        {
            pnlOverTxtTitle.text = "CONGRATULATIONS!";
            pnlOverTxtTitle.color = Color.green;
            pnlOverTxtDesc.text = message + " " + DescriptionScript.getMsgEnd1(currentObjective, CalculateScore());
            btnRestartTxt.text = GetDesc("ENDLESS_MODE", string.Empty);
            // missionDay is set to 45 before SaveUserData runs.
            missionDay = 45;

            SaveUserData();
        }
        else
        {
            pnlOverTxtTitle.text = "GAME OVER!";
            pnlOverTxtTitle.color = Color.red;
            pnlOverTxtDesc.text = message + DescriptionScript.getMsgEnd2(CalculateScore());
            
            if (savedGame == 1)
            {
                btnRestartTxt.text = GetDesc("LOAD_GAME", string.Empty);
            }
            else
            {
                btnRestartTxt.text = GetDesc("RESTART_GAME", string.Empty);
            }
        }

        // The breakdown lines repeat CalculateScore's weights.
        pnlOverTxt1.text = currentScore1 + " X 310";
        pnlOverTxt2.text = currentScore2 + " X 295";
        pnlOverTxt3.text = currentScore3 + " X 105";
        pnlOverTxt4.text = currentScore4 + " X -205";

        // Same detail-window handling as ShowMessageBox, so a later CloseMessageBox can restore
        // it.
        if (detailOpen)
        {
            detailInBg = true;
            detailIndicatorState = animImgIndicator.GetInteger("State");
            detailIndicator2State = animImgIndicator2.GetInteger("State");
            CloseDetailWindow();
        }
        else
        {
            pnlShade.SetActive(true);
        }

        // The message panel is hidden so the end panel is the only box shown.
        pnlMessage.SetActive(false);

        pnlOver.SetActive(true);

        PlayerPrefs.SetString("LANGUAGE", language);
        PlayerPrefs.SetFloat("LEVEL_SOUND", SoundManager.instance.levelSound);
        PlayerPrefs.SetFloat("LEVEL_MUSIC", SoundManager.instance.levelMusic);

        gameOver = true;
    }

    private void GoToScene()
    {
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Setting savedGame to 1 makes ExitGame label its button as loading a game.
    /// </summary>
    private void SaveGame()
    {
        savedGame = 1;

        SaveUserData();
        CloseOptionWindow();
        
        UpdateLog("Game is saved.");
    }

    /// <summary>
    /// Loads scene index 2, unlike GoToScene, which loads index 0.
    /// </summary>
    private void RestartGame()
    {
        SceneManager.LoadScene(2);
    }
}
