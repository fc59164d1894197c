/*
 * Builds the ModuleScript record for the greenhouse O2 generator, including its consumption tables
 * and the costs of maintenance, checks, starting and stopping, and persists its state in
 * PlayerPrefs. The constructor fills in the fixed data, then LoadUserData reads each saved value
 * or writes a default. ResetUserData restores those defaults in memory, and SaveUserData writes
 * all fifteen values back under the same keys. The multiplier is kept outside mod but handled the
 * same way in all three methods.
 */
using UnityEngine;

/// <summary>
/// Greenhouse module that splits water into oxygen and hydrogen; its multiplier sets the output.
/// </summary>
public class O2GeneratorScript
{
    /// <summary>
    /// Every method here works through this record, which the constructor creates first.
    /// </summary>
    public ModuleScript mod;
    /// <summary>
    /// Output in percent, set by the detail window's slider and saved with the module.
    /// </summary>
    public int multiplier; //For Multipler Purpose

    //Modules
    //	-Upgrading not available
    //	-Starting requirement: 10 minutes, 4.5 Memory, 10 Component, Point -100
    //	-Stopping requirement: 10 minutes, 4.5 Memory, 10 Component, Point -100
    //	-Maintaining need 15 minutes, 5.5 Memory, 100 Component, Point -200
    //	-Maintenance Checking need 60 minutes, 17.5 Memory, 20 Component, Point -100
    public O2GeneratorScript ()
    {
        // Created before any field is set, because LoadUserData and all the lines below write into
        // it.
        this.mod = new ModuleScript ();

        // Prefixes the GetDesc keys and every PlayerPrefs key, so it has to come before both; the
        // multiplier is stored under "O2GENERATOR_MULTIPLIER".
        this.mod.id = "O2GENERATOR";
        // GameManager.instance must exist before this constructor runs, or this dereference
        // throws.
        this.mod.title = GameManager.instance.GetDesc (this.mod.id + "_TITLE", string.Empty);
        this.mod.desc = GameManager.instance.GetDesc (this.mod.id + "_DESC", string.Empty);
        // The first three tabs are enabled and the fourth is not.
        this.mod.tabs = new int[] { 1, 1, 1, 0 };
        this.mod.upgradeable = false;
        // Unlike the two monitors, maintenance and stopping are enabled here, and the blocks below
        // set their costs.
        this.mod.maintainable = true;
        this.mod.stoppable = true;

        //Information in Tab 1
        this.mod.param1 = new string[] { GameManager.instance.GetDesc("MEMORY_CONSP", string.Empty), 
                                        GameManager.instance.GetDesc("ELECTRICITY_CONSP", string.Empty),
                                        GameManager.instance.GetDesc("POINT_GEN", string.Empty),
                                        string.Empty };
        // Three 1s, one for each of the three non-empty labels in param1.
        this.mod.bin1 = new int[] { 1, 1, 1, 0 };

        //Information in Tab 2
        this.mod.param2 = new string[] { GameManager.instance.GetDesc("RELIABILITY", string.Empty), string.Empty, string.Empty, string.Empty };
        // One label and one 1, in the first slot.
        this.mod.bin2 = new int[] { 1, 0, 0, 0 };

        // Five entries: 3.5 in the first slot, then 5 in each of the other four.
        this.mod.conspMemory = new float[] { 3.5f, 5f, 5f, 5f, 5f };
        // -25 in the first slot, then -20 four times.
        this.mod.conspElectricity = new int[] { -25, -20, -20, -20, -20 };
        // Five entries like the tables above, 2 in the first slot and 4 in the rest, so every
        // table can be read at the same index.
        this.mod.conspPoint = new float[] { 2f, 4f, 4f, 4f, 4f };
        // 50 in all five slots.
        this.mod.efficiency = new int[] { 50, 50, 50, 50, 50 };

        //Maintenance
        this.mod.repairTotal = 15;
        // These three values and repairTotal above belong to the maintenance action.
        this.mod.repairMemory = 5.5f;
        this.mod.repairPoint = -200f;
        this.mod.repairComponent = -100;

        //Maintenance Checking
        this.mod.mcheckTotal = 60;
        // These three values and mcheckTotal above belong to the maintenance check.
        this.mod.mcheckMemory = 17.5f;
        this.mod.mcheckPoint = -100f;
        this.mod.mcheckComponent = 20;

        //Starting
        this.mod.startTotal = 10;
        // These three values and startTotal above belong to starting.
        this.mod.startMemory = 4.5f;
        this.mod.startPoint = -100f;
        this.mod.startComponent = 10;

        //Stopping
        this.mod.stopTotal = 10;
        // The stopping costs match the starting costs value for value.
        this.mod.stopMemory = 4.5f;
        this.mod.stopPoint = -100f;
        this.mod.stopComponent = 10;

        // Called last, after id is set, because every key it builds begins with mod.id.
        this.LoadUserData ();
    }

    /// <summary>
    /// Each key is read if stored; otherwise its default is used and written.
    /// </summary>
    private void LoadUserData ()
    {
        // The key variable is reused, and the full key is mod.id plus this suffix.
        string key = "_LEVEL";
        // A missing key means first use: the default is kept and written back, so all fifteen keys
        // exist once this method returns. Example: a stored O2GENERATOR_RELIABILITY of 80 gives
        // 80, while none gives 100 and stores 100.
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.level = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.level = 1;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.level);
        }

        key = "_POWER";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.power = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.power = 1;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.power);
        }

        key = "_RELIABILITY";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.reliability = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.reliability = 100;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.reliability);
        }

        // The multiplier is the only value here that is stored outside mod.
        key = "_MULTIPLIER";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.multiplier = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            // Starts at 25, and ResetUserData repeats that value.
            this.multiplier = 25;
            PlayerPrefs.SetInt (this.mod.id + key, this.multiplier);
        }

        key = "_BUSY";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.busy = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.busy = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.busy);
        }

        key = "_UPGRADING";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.upgrading = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.upgrading = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.upgrading);
        }

        key = "_UPGRADE_COST_REMAIN";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.upgradeRemain = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            // The only counter whose default is not 0; ResetUserData repeats 180.
            this.mod.upgradeRemain = 180;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.upgradeRemain);
        }

        key = "_MCHECKING";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.mchecking = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.mchecking = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.mchecking);
        }

        key = "_MCHECK_COST_REMAIN";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.mcheckRemain = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.mcheckRemain = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.mcheckRemain);
        }

        key = "_REPAIRING";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.repairing = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.repairing = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.repairing);
        }

        key = "_REPAIR_COST_REMAIN";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.repairRemain = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.repairRemain = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.repairRemain);
        }

        key = "_STARTING";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.starting = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.starting = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.starting);
        }

        key = "_START_COST_REMAIN";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.startRemain = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.startRemain = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.startRemain);
        }

        key = "_STOPPING";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.stopping = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.stopping = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.stopping);
        }

        key = "_STOP_COST_REMAIN";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {
            this.mod.stopRemain = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            this.mod.stopRemain = 0;
            PlayerPrefs.SetInt (this.mod.id + key, this.mod.stopRemain);
        }
    }

    /// <summary>
    /// Restores the first-run defaults, the multiplier's 25 included, in memory only. PlayerPrefs
    /// keep their old values until SaveUserData runs.
    /// </summary>
    public void ResetUserData ()
    {
        this.mod.level = 1;
        this.mod.power = 1;
        this.mod.reliability = 100;
        this.multiplier = 25;
        this.mod.busy = 0;
        this.mod.upgrading = 0;
        this.mod.upgradeRemain = 180;
        this.mod.mchecking = 0;
        this.mod.mcheckRemain = 0;
        this.mod.repairing = 0;
        this.mod.repairRemain = 0;
        this.mod.starting = 0;
        this.mod.startRemain = 0;
        this.mod.stopping = 0;
        this.mod.stopRemain = 0;
    }

    /// <summary>
    /// Writes every key that LoadUserData reads.
    /// </summary>
    public void SaveUserData ()
    {
        // Writes the same fifteen suffixes that LoadUserData reads. A suffix spelled differently
        // here would be missed on the next load and replaced by its default.
        PlayerPrefs.SetInt (this.mod.id + "_LEVEL", this.mod.level);
        PlayerPrefs.SetInt (this.mod.id + "_POWER", this.mod.power);
        PlayerPrefs.SetInt (this.mod.id + "_RELIABILITY", this.mod.reliability);
        // Saved from this class's own field, in the same position it is loaded.
        PlayerPrefs.SetInt (this.mod.id + "_MULTIPLIER", this.multiplier);
        PlayerPrefs.SetInt (this.mod.id + "_BUSY", this.mod.busy);
        PlayerPrefs.SetInt (this.mod.id + "_UPGRADING", this.mod.upgrading);
        PlayerPrefs.SetInt (this.mod.id + "_UPGRADE_COST_REMAIN", this.mod.upgradeRemain);
        PlayerPrefs.SetInt (this.mod.id + "_MCHECKING", this.mod.mchecking);
        PlayerPrefs.SetInt (this.mod.id + "_MCHECK_COST_REMAIN", this.mod.mcheckRemain);
        PlayerPrefs.SetInt (this.mod.id + "_REPAIRING", this.mod.repairing);
        PlayerPrefs.SetInt (this.mod.id + "_REPAIR_COST_REMAIN", this.mod.repairRemain);
        PlayerPrefs.SetInt (this.mod.id + "_STARTING", this.mod.starting);
        PlayerPrefs.SetInt (this.mod.id + "_START_COST_REMAIN", this.mod.startRemain);
        PlayerPrefs.SetInt (this.mod.id + "_STOPPING", this.mod.stopping);
        PlayerPrefs.SetInt (this.mod.id + "_STOP_COST_REMAIN", this.mod.stopRemain);
    }
}
