/*
 * Builds and persists the state of the module whose id is "ANN". The constructor fills a new
 * ModuleScript with localized labels from GameManager.instance and with fixed tables, then calls
 * LoadUserData. LoadUserData reads each runtime field from PlayerPrefs under the id plus a suffix.
 * If a key is missing, it assigns a default and writes that default back at once. ResetUserData
 * restores the same defaults in memory only, and SaveUserData writes every field under the same
 * keys, so a reset reaches storage only after a later save.
 */
using UnityEngine;

public class AnnScript {
	/// <summary>
	/// Created fresh by the constructor; every method here reads and writes this one record, and
	/// its id prefixes every PlayerPrefs key.
	/// </summary>
	public ModuleScript mod;

	public AnnScript(){
		mod = new ModuleScript ();
		mod.id = "ANN";
		// GameManager.instance is dereferenced without a check, so it must already exist; the
		// lookup keys are built from the id, giving ANN_TITLE and ANN_DESC.
		mod.title = GameManager.instance.GetDesc (mod.id + "_TITLE", string.Empty);
		mod.desc = GameManager.instance.GetDesc (mod.id + "_DESC", string.Empty);
		mod.tabs = new int[]{ 1, 0, 0, 1 };
		mod.upgradeable = true;
		mod.maintainable = false;
		mod.stoppable = false;
		// Each label pairs with the bin1 entry at the same index: all four labels are set and all
		// four bin1 entries are 1, while param2 sets only its first label and only bin2[0] is 1.
		mod.param1 = new string[]{ GameManager.instance.GetDesc ("EFFICIENCY", string.Empty), GameManager.instance.GetDesc ("MEMORY_CONSP", string.Empty), GameManager.instance.GetDesc ("POINT_GEN", string.Empty), GameManager.instance.GetDesc ("ELECTRICITY_CONSP", string.Empty) };
		mod.bin1 = new int[]{ 1, 1, 1, 1 };
		mod.param2 = new string[]{ GameManager.instance.GetDesc ("RELIABILITY", string.Empty), string.Empty, string.Empty, string.Empty };
		mod.bin2 = new int[]{ 1, 0, 0, 0 };
		// The efficiency and conspPoint tables hold five entries, while each upgrade table below
		// holds four.
		mod.efficiency = new int[]{ 70, 75, 80, 85, 90 };
		mod.conspPoint = new float[]{ 3f, 4f, 5f, 6f, 7f };
		mod.upgradeTotal = new int[]{ 180, 240, 300, 420 };
		mod.upgradeMemory = new float[]{ 12f, 15f, 18f, 18f };
		mod.upgradePoint = new float[]{ -1200f, -2400f, -4800f, -6000f };
		mod.upgradeComponent = new int[]{ 500, 700, 900, 1200 };

		// Must run after id is set, because every key LoadUserData builds starts with mod.id.
		LoadUserData ();
	}

	/// <summary>
	/// Every field follows one pattern: a stored value wins, otherwise the default is assigned and
	/// written at once. A fresh install therefore leaves ANN_LEVEL at 1 in PlayerPrefs after the
	/// first construction.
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

		key = "_RELIABILITY";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.reliability = PlayerPrefs.GetInt (mod.id + key);
		} else {
			mod.reliability = 100;
			PlayerPrefs.SetInt (mod.id + key, mod.reliability);
		}

		// The value lands in totalMemory and is stored with SetFloat; SaveUserData also uses
		// SetFloat for this key, and both sides must keep the same type.
		key = "_CONSP_MEMORY";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			mod.totalMemory = PlayerPrefs.GetFloat (mod.id + key);
		} else {
			mod.totalMemory = 2f;
			PlayerPrefs.SetFloat (mod.id + key, mod.totalMemory);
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
			// The default 180 equals upgradeTotal[0]; ResetUserData repeats the literal, so both
			// places must change together.
			mod.upgradeRemain = 180;
			PlayerPrefs.SetInt (mod.id + key, mod.upgradeRemain);
		}

		// Although maintainable and stoppable are false, the check, repair, start and stop fields
		// are still loaded here with zero defaults and saved in SaveUserData.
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
	/// Sets the defaults LoadUserData uses for missing keys but writes nothing to PlayerPrefs;
	/// without a later SaveUserData call, the old values load again on the next construction.
	/// </summary>
	public void ResetUserData(){
		mod.level = 1;
		mod.power = 1;
		mod.reliability = 100;
		mod.totalMemory = 2f;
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
	/// Writes every field LoadUserData reads under identical suffixes; a suffix changed on one side
	/// only would make that field fall back to its default on the next load.
	/// </summary>
	public void SaveUserData(){
		PlayerPrefs.SetInt (mod.id + "_LEVEL", mod.level);
		PlayerPrefs.SetInt (mod.id + "_POWER", mod.power);
		PlayerPrefs.SetInt (mod.id + "_RELIABILITY", mod.reliability);
		PlayerPrefs.SetFloat (mod.id + "_CONSP_MEMORY", mod.totalMemory);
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
