/*
 * Builds and persists one cryo chamber module, numbered by the constructor argument. The
 * constructor fills a new ModuleScript with localized text found by keys derived from the id,
 * fixed flags, tab and parameter masks, and consumption and maintenance costs, then calls
 * LoadUserData to fill the changeable fields. Those fields live in PlayerPrefs under keys made of
 * the module id plus a suffix, so each chamber number keeps its own set. SaveUserData writes the
 * fields back, ResetUserData restores defaults in memory only, and DeleteUserData removes the
 * keys.
 */
using UnityEngine;

public class CryoChamberScript
{
    /// <summary>
    /// Holds every value for this chamber; it is assigned in the constructor, and the other methods
    /// read its id to build their keys.
    /// </summary>
    public ModuleScript mod;

    // Module constructor
    public CryoChamberScript (int no)
    {
        // Construct a module
        mod = new ModuleScript ();

        // Setup text
        mod.id = "CRYOCHAMBER" + no;
        // The id is the prefix for both the description lookups and the PlayerPrefs keys; for no =
        // 2 it is CRYOCHAMBER2, so the title key becomes CRYOCHAMBER2_TITLE.
        mod.title =
            GameManager.instance.GetDesc (mod.id + "_TITLE", string.Empty);
        mod.desc =
            GameManager.instance.GetDesc (mod.id + "_DESC", string.Empty);
        // Four slots, with 1 set in the first two; the code that reads this array decides what
        // each slot means.
        mod.tabs = new int[] { 1, 1, 0, 0 };
        // Maintenance is allowed here but upgrading and stopping are not, which fits the nonzero
        // mcheck costs and the zero repair costs set below.
        mod.upgradeable = false;
        mod.maintainable = true;
        mod.stoppable = false;
        // Only 1, 2 and 3 assign a crew name; for any other number, mod.name keeps whatever
        // ModuleScript starts with, while the id and the keys still use the number.
        switch (no)
        {
                case 1:
                mod.name = "Daniel Collins";
                break;
                
                case 2:
                mod.name = "Gordon  Springer";
                break;
                
                case 3:
                mod.name = "Alison Brown";
                break;
        }
        // The labels are memory and electricity consumption, followed by two empty slots; bin1
        // sets 1 in the same two positions.
        mod.param1 =
            new string[] { GameManager.instance.GetDesc ("MEMORY_CONSP", string.Empty), GameManager.instance.GetDesc ("ELECTRICITY_CONSP", string.Empty), string.Empty, string.Empty };
        mod.bin1 = new int[] { 1, 1, 0, 0 }; 
        // A single reliability label in the first slot, matched by the single 1 in bin2.
        mod.param2 = 
            new string[] { GameManager.instance.GetDesc ("RELIABILITY", string.Empty), string.Empty, string.Empty, string.Empty };
        mod.bin2 = new int[] { 1, 0, 0, 0 };
        // Assign module-specific parameters
        mod.conspMemory = new float[] { 0.25f, 3f, 3f, 3f, 3f };
        // Every entry is negative, the same value at each index.
        mod.conspElectricity = new int[] { -20, -20, -20, -20, -20};
        mod.repairTotal = 0;
        mod.repairMemory = 0;
        mod.repairPoint = 0;
        mod.repairComponent = 0;
        // Maintenance check costs for total, memory, point and component; the point cost is
        // negative, unlike the others.
        mod.mcheckTotal = 60;
        mod.mcheckMemory = 17.5f;
        mod.mcheckPoint = -100;
        mod.mcheckComponent = 20;
        // Load in user data
        LoadUserData ();
    }

    // Load in user data unique to CryoChamberScript object
    private void LoadUserData ()
    {
        // Every block follows one pattern: read the saved value if its key exists, otherwise
        // assign the default and write it at once, so after the first run all fifteen keys exist.
        // For chamber 1 the first key is CRYOCHAMBER1_LEVEL, and only the suffix in key changes
        // between blocks.
        string key = "_LEVEL";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.level = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.level = 1;
            PlayerPrefs.SetInt (mod.id + key, mod.level);
        }
        key = "_POWER";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.power = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.power = 1;
            PlayerPrefs.SetInt (mod.id + key, mod.power);
        }
        key = "_HEALTH";
        // Health is the one field stored with the float accessors; SaveUserData uses SetFloat for
        // the same key, and the two must stay consistent.
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.health = PlayerPrefs.GetFloat (mod.id + key);
        else
        {
            mod.health = 100f;
            PlayerPrefs.SetFloat (mod.id + key, mod.health);
        }
        key = "_RELIABILITY";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.reliability = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.reliability = 100;
            PlayerPrefs.SetInt (mod.id + key, mod.reliability);
        }
        key = "_BUSY";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.busy = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.busy = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.busy);
        }
        key = "_UPGRADING";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.upgrading = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.upgrading = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.upgrading);
        }
        key = "_UPGRADE_COST_REMAIN";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.upgradeRemain = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            // Unlike the other remaining costs, which start at 0, this one defaults to 180;
            // ResetUserData uses the same 180, so the two must change together.
            mod.upgradeRemain = 180;
            PlayerPrefs.SetInt (mod.id + key, mod.upgradeRemain);
        }
        key = "_MCHECKING";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.mchecking = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.mchecking = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.mchecking);
        }
        key = "_MCHECK_COST_REMAIN";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.mcheckRemain = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.mcheckRemain = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.mcheckRemain);
        }
        key = "_REPAIRING";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.repairing = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.repairing = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.repairing);
        }
        key = "_REPAIR_COST_REMAIN";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.repairRemain = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.repairRemain = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.repairRemain);
        }
        key = "_STARTING";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.starting = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.starting = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.starting);
        }
        key = "_START_COST_REMAIN";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.startRemain = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.startRemain = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.startRemain);
        }
        key = "_STOPPING";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.stopping = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.stopping = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.stopping);
        }
        key = "_STOP_COST_REMAIN";
        if (PlayerPrefs.HasKey (mod.id + key))
            mod.stopRemain = PlayerPrefs.GetInt (mod.id + key);
        else
        {
            mod.stopRemain = 0;
            PlayerPrefs.SetInt (mod.id + key, mod.stopRemain);
        }
    }

    // Reset user data back to default values
    public void ResetUserData ()
    {
        // Mirrors the defaults in LoadUserData field by field. It changes only memory, so the
        // values reach PlayerPrefs only when SaveUserData runs afterwards.
        mod.level = 1;
        mod.power = 1;
        mod.health = 100;
        mod.reliability = 100;
        mod.busy = 0;
        mod.upgrading = 0;
        mod.upgradeRemain = 180;
        mod.mchecking = 0;
        mod.mcheckRemain = 0;
        mod.repairing = 0;
        mod.repairRemain = 0;
        mod.starting = 0;
        mod.startRemain = 0;
        mod.stopping = 0;
        mod.stopRemain = 0;
    }

    // Save user data unique to CryoChamberScript
    public void SaveUserData ()
    {
        // Writes the same fifteen keys that LoadUserData reads, with health as a float; the
        // suffixes must match those in LoadUserData and DeleteUserData exactly.
        PlayerPrefs.SetInt (mod.id + "_LEVEL", mod.level);
        PlayerPrefs.SetInt (mod.id + "_POWER", mod.power);
        PlayerPrefs.SetFloat (mod.id + "_HEALTH", mod.health);
        PlayerPrefs.SetInt (mod.id + "_RELIABILITY", mod.reliability);
        PlayerPrefs.SetInt (mod.id + "_BUSY", mod.busy);
        PlayerPrefs.SetInt (mod.id + "_UPGRADING", mod.upgrading);
        PlayerPrefs.SetInt (mod.id + "_UPGRADE_COST_REMAIN", mod.upgradeRemain);
        PlayerPrefs.SetInt (mod.id + "_MCHECKING", mod.mchecking);
        PlayerPrefs.SetInt (mod.id + "_MCHECK_COST_REMAIN", mod.mcheckRemain);
        PlayerPrefs.SetInt (mod.id + "_REPAIRING", mod.repairing);
        PlayerPrefs.SetInt (mod.id + "_REPAIR_COST_REMAIN", mod.repairRemain);
        PlayerPrefs.SetInt (mod.id + "_STARTING", mod.starting);
        PlayerPrefs.SetInt (mod.id + "_START_COST_REMAIN", mod.startRemain);
        PlayerPrefs.SetInt (mod.id + "_STOPPING", mod.stopping);
        PlayerPrefs.SetInt (mod.id + "_STOP_COST_REMAIN", mod.stopRemain);
    }

    // Delete user data unique to CryoChamberScript
    public void DeleteUserData ()
    {
        // Removes all fifteen keys, so the next LoadUserData for this id falls back to defaults
        // and writes them again; the in-memory mod fields are left unchanged.
        PlayerPrefs.DeleteKey (mod.id + "_LEVEL");
        PlayerPrefs.DeleteKey (mod.id + "_POWER");
        PlayerPrefs.DeleteKey (mod.id + "_RELIABILITY");
        PlayerPrefs.DeleteKey (mod.id + "_HEALTH");
        PlayerPrefs.DeleteKey (mod.id + "_BUSY");
        PlayerPrefs.DeleteKey (mod.id + "_UPGRADING");
        PlayerPrefs.DeleteKey (mod.id + "_UPGRADE_COST_REMAIN");
        PlayerPrefs.DeleteKey (mod.id + "_MCHECKING");
        PlayerPrefs.DeleteKey (mod.id + "_MCHECK_COST_REMAIN");
        PlayerPrefs.DeleteKey (mod.id + "_REPAIRING");
        PlayerPrefs.DeleteKey (mod.id + "_REPAIR_COST_REMAIN");
        PlayerPrefs.DeleteKey (mod.id + "_STARTING");
        PlayerPrefs.DeleteKey (mod.id + "_START_COST_REMAIN");
        PlayerPrefs.DeleteKey (mod.id + "_STOPPING");
        PlayerPrefs.DeleteKey (mod.id + "_STOP_COST_REMAIN");
    }
}
