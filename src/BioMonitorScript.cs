/*
 * Builds the bio monitor's ModuleScript record: the constructor fills in fixed labels and
 * per-level cost and consumption tables, then LoadUserData restores the module's changing state
 * from PlayerPrefs under keys made of the id plus a suffix, such as "BIOMONITOR_LEVEL".
 * ResetUserData puts that state back to the same defaults in memory only. SaveUserData writes
 * every state field back, and DeleteUserData removes every key so the next construction seeds
 * defaults again. A reset that must survive a restart therefore needs ResetUserData followed by
 * SaveUserData.
 */
using UnityEngine;

public class BioMonitorScript
{
    /// <summary>
    /// Holds all of this module's data; every method here reads or writes it, and the constructor
    /// creates it before any other step touches it.
    /// </summary>
    public ModuleScript mod;

    //Modules
    //	-Starting requirement: 10 minutes, 9 Memory, 15 Component, Point -50
    //	-Stopping requirement: 10 minutes, 9 Memory, 15 Component, Point -50
    //	-Maintaining need 10 minutes, 18 Memory, 120 Component, Point -200
    //	-Maintenance Checking need 40 minutes, 4.5 Memory, 30 Component, Point -50
    public BioMonitorScript ()
    {
        // Created first because every later line, including the PlayerPrefs keys built in
        // LoadUserData, reads or writes this object.
        this.mod = new ModuleScript ();
        
        // The id prefixes both the description lookups below and every PlayerPrefs key, so
        // changing it leaves saved progress stranded under the old keys.
        this.mod.id = "BIOMONITOR";
        // Looks up the text under the key "BIOMONITOR_TITLE"; the description line below uses
        // "BIOMONITOR_DESC" the same way.
        this.mod.title = GameManager.instance.GetDesc (this.mod.id + "_TITLE", string.Empty);
        this.mod.desc = GameManager.instance.GetDesc (this.mod.id + "_DESC", string.Empty);

        // Four tab flags; the first three are on and the last is off for this module.
        this.mod.tabs = new int[] { 1, 1, 1, 0 };
        this.mod.upgradeable = true;
        this.mod.maintainable = true;
        this.mod.stoppable = true;

        //Information in Tab 1
        this.mod.param1 = new string[] { GameManager.instance.GetDesc("BIO_SYSTEM_EFFICIENCY", string.Empty), 
                                        GameManager.instance.GetDesc("BIO_SYSTEM_RELIABILITY", string.Empty), 
                                        GameManager.instance.GetDesc("MEMORY_CONSP", string.Empty), 
                                        GameManager.instance.GetDesc("ELECTRICITY_CONSP", string.Empty) };
        // One flag per param1 label; all four are set here, while bin2 below sets only its first,
        // matching the single filled label in param2.
        this.mod.bin1 = new int[] { 1, 1, 1, 1 };

        //Information in Tab 2
        this.mod.param2 = new string[] { GameManager.instance.GetDesc("RELIABILITY", string.Empty), string.Empty, string.Empty, string.Empty };
        this.mod.bin2 = new int[] { 1, 0, 0, 0 };

        // Each per-level table holds five entries, one more than the four upgrade steps below;
        // efficiency rises by 4 per entry, from 80 to 96.
        this.mod.efficiency = new int[] { 80, 84, 88, 92, 96 };

        // Memory use falls by 0.5 per entry, from 2.25 down to 0.25, and electricity is stored as
        // negative values that shrink in size from -60 to -20.
        this.mod.conspMemory = new float[] { 2.25f, 1.75f, 1.25f, 0.75f, 0.25f };
        this.mod.conspElectricity = new int[] { -60, -50, -40, -30, -20 };

        //Level 1 to Level 4 (Level 2 - Level 5)
        this.mod.upgradeTotal = new int[] { 60, 120, 180, 300 };              
        // The four upgrade arrays line up entry for entry with upgradeTotal, and point and
        // component costs are stored as negative numbers.
        this.mod.upgradeMemory = new float[] { 17.5f, 22.5f, 27.5f, 32.5f };
        this.mod.upgradePoint = new float[] { -600f, -1800f, -3200f, -4800f };
        this.mod.upgradeComponent = new int[] { -75, -150, -225, -325 };

        //Maintenance
        this.mod.repairTotal = 10;
        this.mod.repairMemory = 18f;
        this.mod.repairPoint = -200f;
        this.mod.repairComponent = -120;

        //Maintenance Checking
        this.mod.mcheckTotal = 40;
        this.mod.mcheckMemory = 4.5f;
        this.mod.mcheckPoint = -50f;
        this.mod.mcheckComponent = 30;

        //Starting
        this.mod.startTotal = 10;
        this.mod.startMemory = 9f;
        this.mod.startPoint = -50f;
        this.mod.startComponent = 15;

        //Stopping
        this.mod.stopTotal = 10;
        this.mod.stopMemory = 9f;
        this.mod.stopPoint = -50f;
        this.mod.stopComponent = 15;

        // Runs last because it needs the id set above to build its keys; for any key not yet saved
        // it writes the default straight away.
        this.LoadUserData ();
    }

    /// <summary>
    /// Restores each saved field from its id-prefixed key. When a key is missing, it applies a
    /// default and writes it at once, so after the first run every key exists and later loads
    /// always take the saved branch. Values go through GetInt and SetInt, so only whole numbers
    /// persist.
    /// </summary>
    private void LoadUserData ()
    {
        // One string is reused for every key; each block reassigns it before building the full
        // key.
        string key = "_LEVEL";
        if (PlayerPrefs.HasKey (this.mod.id + key)) {

            this.mod.level = PlayerPrefs.GetInt (this.mod.id + key);
        } else {
            // On a first run the module starts at level 1, power 1 and reliability 100, the same
            // values ResetUserData uses.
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
            // A fresh module starts with 180 in upgradeRemain, while every other remaining-cost
            // counter starts at 0; ResetUserData repeats this value.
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
    /// Resets the in-memory state to the same defaults LoadUserData seeds. Nothing is written to
    /// PlayerPrefs here, so the stored values stay until SaveUserData runs. Keep these defaults in
    /// step with LoadUserData.
    /// </summary>
    public void ResetUserData ()
    {
        this.mod.level = 1;
        this.mod.power = 1;
        this.mod.reliability = 100;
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
    /// Writes the fourteen changing fields under the same keys LoadUserData reads. The fixed tables
    /// are not saved because the constructor rebuilds them each time. Unity keeps PlayerPrefs
    /// writes in memory until it flushes them on quit or on PlayerPrefs.Save.
    /// </summary>
    public void SaveUserData ()
    {
        PlayerPrefs.SetInt (this.mod.id + "_LEVEL", this.mod.level);
        PlayerPrefs.SetInt (this.mod.id + "_POWER", this.mod.power);
        PlayerPrefs.SetInt (this.mod.id + "_RELIABILITY", this.mod.reliability);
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

    /// <summary>
    /// Removes the same fourteen keys but leaves the fields on mod untouched; a module built
    /// afterwards finds no keys and seeds the defaults again.
    /// </summary>
    public void DeleteUserData ()
    {
        PlayerPrefs.DeleteKey (this.mod.id + "_LEVEL");
        PlayerPrefs.DeleteKey (this.mod.id + "_POWER");
        PlayerPrefs.DeleteKey (this.mod.id + "_RELIABILITY");
        PlayerPrefs.DeleteKey (this.mod.id + "_BUSY");
        PlayerPrefs.DeleteKey (this.mod.id + "_UPGRADING");
        PlayerPrefs.DeleteKey (this.mod.id + "_UPGRADE_COST_REMAIN");
        PlayerPrefs.DeleteKey (this.mod.id + "_MCHECKING");
        PlayerPrefs.DeleteKey (this.mod.id + "_MCHECK_COST_REMAIN");
        PlayerPrefs.DeleteKey (this.mod.id + "_REPAIRING");
        PlayerPrefs.DeleteKey (this.mod.id + "_REPAIR_COST_REMAIN");
        PlayerPrefs.DeleteKey (this.mod.id + "_STARTING");
        PlayerPrefs.DeleteKey (this.mod.id + "_START_COST_REMAIN");
        PlayerPrefs.DeleteKey (this.mod.id + "_STOPPING");
        PlayerPrefs.DeleteKey (this.mod.id + "_STOP_COST_REMAIN");
    }

}
