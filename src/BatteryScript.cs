/*
 * Builds and persists the state of one numbered battery module. The constructor turns the number
 * into the id BATTERY plus that number and fills a new ModuleScript with localized labels. It also
 * sets level, upgrade, repair, check, start and stop tables, then calls LoadUserData. LoadUserData
 * reads each runtime field from PlayerPrefs under the id plus a suffix, or stores a default.
 * ResetUserData restores those defaults in memory only, and SaveUserData writes them all back
 * under the same keys.
 */
using UnityEngine;

public class BatteryScript {
	public ModuleScript mod;

	public BatteryScript(int no){
		mod = new ModuleScript ();
		// The number becomes part of every key; for example, no 2 gives BATTERY2_LEVEL and
		// BATTERY2_STORED. Batteries with different numbers keep separate saved state, while two
		// built with the same number share keys.
		mod.id = "BATTERY" + no;
		// GameManager.instance is dereferenced without a check, so it must exist before any
		// battery is constructed.
		mod.title = GameManager.instance.GetDesc (mod.id + "_TITLE", string.Empty);
		mod.desc = GameManager.instance.GetDesc (mod.id + "_DESC", string.Empty);
		mod.tabs = new int[]{ 1, 1, 1, 1 };
		mod.upgradeable = true;
		mod.maintainable = true;
		mod.stoppable = true;
		// Labels pair by index with bin1: the fourth label is empty and bin1[3] is 0, while the
		// other three are set and marked 1. param2 and bin2 follow the same rule with only index 0
		// in use.
		mod.param1 = new string[]{ GameManager.instance.GetDesc ("STORED_ELECTRICITY", string.Empty), GameManager.instance.GetDesc ("TOTAL_CAPACITY", string.Empty), GameManager.instance.GetDesc ("MEMORY_CONSP", string.Empty), string.Empty };
		mod.bin1 = new int[]{ 1, 1, 1, 0 };
		mod.param2 = new string[]{ GameManager.instance.GetDesc ("RELIABILITY", string.Empty), string.Empty, string.Empty, string.Empty };
		mod.bin2 = new int[]{ 1, 0, 0, 0 };
		// conspMemory and capacity hold five entries, while the upgrade tables below hold four;
		// capacity[0] also supplies the default for stored.
		mod.conspMemory = new float[]{ 4f, 4.5f, 5.25f, 6.25f, 7.25f };
		mod.capacity = new int[]{ 10000, 16000, 22000, 30000, 45000 };
		mod.upgradeTotal = new int[]{ 60, 120, 180, 300 };
		mod.upgradeMemory = new float[]{ 17.5f, 22.5f, 27.5f, 32.5f };
		mod.upgradePoint = new float[]{ -600f, -1800f, -3200f, -4800f };
		mod.upgradeComponent = new int[]{ -75, -150, -225, -325 };
		// Repair, check, start and stop each use one fixed total, memory, point and component
		// value rather than a table. All four point values are negative, and the component signs
		// differ.
		mod.repairTotal = 10;
		mod.repairMemory = 18f;
		mod.repairPoint = -240f;
		mod.repairComponent = -120;
		mod.mcheckTotal = 40;
		mod.mcheckMemory = 4.5f;
		mod.mcheckPoint = -60f;
		mod.mcheckComponent = 30;
		mod.startTotal = 10;
		mod.startMemory = 9f;
		mod.startPoint = -60f;
		mod.startComponent = 15;
		mod.stopTotal = 10;
		mod.stopMemory = 9f;
		mod.stopPoint = -60f;
		mod.stopComponent = 15;

		// Has to stay after capacity is filled, because the default for stored reads capacity[0]
		// both here and in ResetUserData.
		LoadUserData ();
	}

	/// <summary>
	/// Same pattern as the other module: a stored value wins, otherwise the default is assigned and
	/// written at once; stored is read as an int, so it holds whole units only.
	/// </summary>
	void LoadUserData(){
		string key = "_LEVEL";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.level = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.level = 1;
			PlayerPrefs.SetInt (mod.id + key, mod.level);
		}

		key = "_POWER";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.power = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.power = 1;
			PlayerPrefs.SetInt (mod.id + key, mod.power);
		}

		key = "_STORED";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.stored = PlayerPrefs.GetInt (mod.id + key);
		} else {
			// A missing stored value starts equal to capacity[0], 10000, the smallest entry in the
			// capacity table.
			mod.stored = mod.capacity[0];
			PlayerPrefs.SetInt (mod.id + key, mod.stored);
		}

		key = "_RELIABILITY";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.reliability = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.reliability = 100;
			PlayerPrefs.SetInt (mod.id + key, mod.reliability);
		}

		key = "_ADDON1";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.addon1 = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.addon1 = 1;
			PlayerPrefs.SetInt (mod.id + key, mod.addon1);
		}

		key = "_ADDON2";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.addon2 = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.addon2 = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.addon2);
		}

		key = "_ADDON3";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.addon3 = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.addon3 = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.addon3);
		}

		key = "_BUSY";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.busy = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.busy = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.busy);
		}

		key = "_UPGRADING";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.upgrading = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.upgrading = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.upgrading);
		}

		key = "_UPGRADE_COST_REMAIN";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.upgradeRemain = PlayerPrefs.GetInt (mod.id + key);
		} else {
			// The default 180 is a literal repeated in ResetUserData, so both places must change
			// together.
			mod.upgradeRemain = 180;
			PlayerPrefs.SetInt (mod.id + key, mod.upgradeRemain);
		}

		key = "_MCHECKING";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.mchecking = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.mchecking = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.mchecking);
		}

		key = "_MCHECK_COST_REMAIN";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.mcheckRemain = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.mcheckRemain = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.mcheckRemain);
		}

		key = "_REPAIRING";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.repairing = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.repairing = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.repairing);
		}

		key = "_REPAIR_COST_REMAIN";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.repairRemain = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.repairRemain = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.repairRemain);
		}

		key = "_STARTING";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.starting = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.starting = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.starting);
		}

		key = "_START_COST_REMAIN";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.startRemain = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.startRemain = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.startRemain);
		}

		key = "_STOPPING";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.stopping = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.stopping = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.stopping);
		}

		key = "_STOP_COST_REMAIN";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.stopRemain = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.stopRemain = 0;
			PlayerPrefs.SetInt (mod.id + key, mod.stopRemain);
		}
	}

	/// <summary>
	/// Restores the load defaults in memory only, including stored back to capacity[0], 10000;
	/// nothing reaches PlayerPrefs until SaveUserData runs.
	/// </summary>
	public void ResetUserData(){
		mod.level = 1;
		mod.power = 1;
		mod.stored = mod.capacity[0];
		mod.reliability = 100;
		mod.addon1 = 1;
		mod.addon2 = 0;
		mod.addon3 = 0;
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

	/// <summary>
	/// Writes every field LoadUserData reads under the same suffixes; unlike AnnScript, it saves
	/// _STORED and has no _CONSP_MEMORY key.
	/// </summary>
	public void SaveUserData(){
		PlayerPrefs.SetInt (mod.id + "_LEVEL", mod.level);
		PlayerPrefs.SetInt (mod.id + "_POWER", mod.power);
		PlayerPrefs.SetInt (mod.id + "_STORED", mod.stored);
		PlayerPrefs.SetInt (mod.id + "_RELIABILITY", mod.reliability);
		PlayerPrefs.SetInt (mod.id + "_ADDON1", mod.addon1);
		PlayerPrefs.SetInt (mod.id + "_ADDON2", mod.addon2);
		PlayerPrefs.SetInt (mod.id + "_ADDON3", mod.addon3);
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
}
