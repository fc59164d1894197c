/*
 * Describes the life support module and keeps its persistent state in PlayerPrefs under keys
 * prefixed with mod.id. The constructor fills a ModuleScript with localized labels, an efficiency
 * table and per-level cost tables, then LoadUserData reads each saved value or seeds it with a
 * default. ResetUserData restores those defaults in memory, SaveUserData writes them back, and
 * DeleteUserData removes the same keys, so the next LoadUserData seeds them again.
 * GameManager.instance must exist before construction, since every label comes from its GetDesc.
 */
using UnityEngine;

public class LifeSupportScript {

	public ModuleScript mod;

	public LifeSupportScript() {
		mod = new ModuleScript ();

		mod.id = "LIFESUPPORT";

		mod.title = GameManager.instance.GetDesc (mod.id + "_TITLE");
		mod.desc = GameManager.instance.GetDesc (mod.id + "_DESC");

		mod.tabs = new int[] { 1, 1, 1, 0 };
		mod.upgradeable = true;
		mod.maintainable = true;
		// stoppable is true here and tabs has a 1 in its third slot, unlike the hull monitor.
		mod.stoppable = true;

		mod.param1 = new string[] { GameManager.instance.GetDesc("LIFE_SUPPORT_EFFICIENCY"), GameManager.instance.GetDesc("LIFE_SUPPORT_RELIABILITY"), GameManager.instance.GetDesc("MEMORY_CONSP"), GameManager.instance.GetDesc("ELECTRICITY_CONSP") };
		// All four param1 labels are filled, so every bin1 entry is 1; param2 has one label and
		// one 1 in bin2.
		mod.bin1 = new int[] { 1, 1, 1, 1 };

		mod.param2 = new string[] { GameManager.instance.GetDesc("RELIABILITY"), "", "", "" };
		mod.bin2 = new int[] { 1, 0, 0, 0 };

		// Five efficiency values, 80 to 96 in steps of 4, the same length as the consumption
		// tables below.
		mod.efficiency = new int[]{ 80, 84, 88, 92, 96 };

		mod.conspMemory = new float[] { 2.25f, 1.75f, 1.25f, 0.75f, 0.25f};
		mod.conspElectricity = new int[]{ -60, -50, -40, -30, -20 };

		// Four upgrade entries against five consumption entries; the cost, repair, check, start
		// and stop values match the hull monitor's.
		mod.upgradeTotal = new int[] { 60, 120, 180, 300 };
		mod.upgradeMemory = new float[] { 17.5f, 22.5f, 27.5f, 32.5f };
		mod.upgradePoint = new float[] { -600, -1800, -3200, -4800 };
		mod.upgradeComponent = new int[] { -75, -150, -225, -325 };

		mod.repairTotal = 10;
		mod.repairMemory = 18;
		mod.repairPoint = -200;
		mod.repairComponent = -120;

		mod.mcheckTotal = 40;
		mod.mcheckMemory = 4.5f;
		mod.mcheckPoint = -50;
		mod.mcheckComponent = 30;

		mod.startTotal = 10;
		mod.startMemory = 9;
		mod.startPoint = -50;
		mod.startComponent = 15;

		mod.stopTotal = 10;
		mod.stopMemory = 9;
		mod.stopPoint = -50;
		mod.stopComponent = 15;

		// Called last because its keys are built from mod.id.
		LoadUserData ();
	}

	/// <summary>
	/// Each block reads the saved value when its key exists, otherwise assigns the default and
	/// writes it, so every key exists afterwards.
	/// </summary>
	void LoadUserData() {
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
			// The upgrade counter defaults to 180 while the other remain counters default to 0;
			// ResetUserData uses the same value.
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
	/// Only memory changes; SaveUserData must run for these defaults to persist.
	/// </summary>
	public void ResetUserData() {
		mod.level = 1;
		mod.power = 1;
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

	/// <summary>
	/// Key names must match LoadUserData and DeleteUserData exactly, or saved values are lost or
	/// left behind.
	/// </summary>
	public void SaveUserData() {
		PlayerPrefs.SetInt (mod.id + "_LEVEL", mod.level);
		PlayerPrefs.SetInt (mod.id + "_POWER", mod.power);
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

	/// <summary>
	/// Removes all fourteen keys this class writes and leaves the in-memory values unchanged; a
	/// later LoadUserData would seed defaults again.
	/// </summary>
	public void DeleteUserData() {
		PlayerPrefs.DeleteKey (mod.id + "_LEVEL");
		PlayerPrefs.DeleteKey (mod.id + "_POWER");
		PlayerPrefs.DeleteKey (mod.id + "_RELIABILITY");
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
