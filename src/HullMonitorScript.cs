/*
 * Describes the hull monitor module to the game and keeps its persistent state. The constructor
 * fills a ModuleScript with localized labels and per-level cost tables, then LoadUserData restores
 * or seeds every value from PlayerPrefs under keys prefixed with mod.id. Five section health
 * values are tracked alongside a repairPoint pool. UpdateModuleHealth lowers one random section,
 * RepairModules spends the pool on damaged sections, and both report through the Alarm methods,
 * which drive GameManager.instance's hull alarm counter, damage flag and section animations.
 * ResetUserData changes memory only, so SaveUserData must follow it for the defaults to persist.
 */
using UnityEngine;

public class HullMonitorScript {
	public ModuleScript mod;
	/// <summary>
	/// Bots per level, read with mod.level - 1, so level 1 gives 1 bot and level 5 gives 5; a level
	/// outside 1 to 5 makes RepairModules throw IndexOutOfRangeException.
	/// </summary>
	public int[] repair_bot_count;
	public int available_bot;
	/// <summary>
	/// Pool spent by RepairModules in steps of 100, persisted under the HULLMONITOR_REPAIR_POINT
	/// key.
	/// </summary>
	public int repairPoint;
	/// <summary>
	/// Section health values; the methods here keep them between 10 and maxHealth, but values
	/// loaded from PlayerPrefs are taken as stored.
	/// </summary>
	public int module1_health;
	public int module2_health;
	public int module3_health;
	public int module4_health;
	public int module5_health;
	/// <summary>
	/// Starting health of each section and the cap the Alarm methods clamp to.
	/// </summary>
	private int maxHealth = 5000;

	/// <summary>
	/// GameManager.instance must be set before construction, since every label comes from its
	/// GetDesc.
	/// </summary>
	public HullMonitorScript() {
		mod = new ModuleScript ();

		mod.id = "HULLMONITOR";

		mod.title = GameManager.instance.GetDesc (mod.id + "_TITLE");
		mod.desc = GameManager.instance.GetDesc (mod.id + "_DESC");

		mod.tabs = new int[] { 1, 1, 0, 0 };
		mod.upgradeable = true;
		mod.maintainable = true;
		mod.stoppable = false;

		mod.param1 = new string[] { GameManager.instance.GetDesc("REPAIR_BOTS"), "", GameManager.instance.GetDesc("MEMORY_CONSP"), GameManager.instance.GetDesc("ELECTRICITY_CONSP") };
		// Each 0 in bin1 and bin2 lines up with an empty string in param1 and param2.
		mod.bin1 = new int[] { 1, 0, 1, 1 };

		mod.param2 = new string[] { GameManager.instance.GetDesc("RELIABILITY"), "", "", "" };
		mod.bin2 = new int[] { 1, 0, 0, 0 };

		this.repair_bot_count = new int[] { 1, 2, 3, 4, 5 };
		// The consumption tables have five entries, matching repair_bot_count, while the upgrade
		// tables below have four.
		mod.conspMemory = new float[] { 2.25f, 1.75f, 1.25f, 0.75f, 0.25f};
		mod.conspElectricity = new int[]{ -60, -50, -40, -30, -20 };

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

		// Runs last because every key it reads is built from mod.id.
		LoadUserData ();
	}

	/// <summary>
	/// Each block reads its key if present, otherwise assigns the default and writes it back, so
	/// every key exists after this call; the defaults must stay in step with ResetUserData.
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

		key = "_REPAIR_POINT";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			repairPoint = PlayerPrefs.GetInt (mod.id + key);
		} else {
			repairPoint = 0;
			PlayerPrefs.SetInt (mod.id + key, repairPoint);
		}

		key = "_MODULE1_HEALTH";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			module1_health = PlayerPrefs.GetInt (mod.id + key);
		} else {
			// A section with no saved value starts undamaged at 5000.
			module1_health = maxHealth; 
			PlayerPrefs.SetInt (mod.id + key, module1_health);
		}

		key = "_MODULE2_HEALTH";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			module2_health = PlayerPrefs.GetInt (mod.id + key);
		} else {
			module2_health = maxHealth; 
			PlayerPrefs.SetInt (mod.id + key, module2_health);
		}

		key = "_MODULE3_HEALTH";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			module3_health = PlayerPrefs.GetInt (mod.id + key);
		} else {
			module3_health = maxHealth; 
			PlayerPrefs.SetInt (mod.id + key, module3_health);
		}

		key = "_MODULE4_HEALTH";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			module4_health = PlayerPrefs.GetInt (mod.id + key);
		} else {
			module4_health = maxHealth; 
			PlayerPrefs.SetInt (mod.id + key, module4_health);
		}

		key = "_MODULE5_HEALTH";
		if (PlayerPrefs.HasKey (mod.id + key)) {
			module5_health = PlayerPrefs.GetInt (mod.id + key);
		} else {
			module5_health = maxHealth;
			PlayerPrefs.SetInt (mod.id + key, module5_health);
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
			// Unlike the other remain counters, which default to 0, the upgrade counter defaults
			// to 180, the same value ResetUserData uses.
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
	/// Restores the same defaults LoadUserData seeds, in memory only; nothing reaches PlayerPrefs
	/// until SaveUserData runs.
	/// </summary>
	public void ResetUserData() {
		mod.level = 1;
		mod.power = 1;
		mod.reliability = 100;
		repairPoint = 0;
		module1_health = maxHealth; 
		module2_health = maxHealth; 
		module3_health = maxHealth; 
		module4_health = maxHealth; 
		module5_health = maxHealth;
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
	/// Writes every field under the same keys LoadUserData reads, so a key renamed in one must be
	/// renamed in the other.
	/// </summary>
	public void SaveUserData() {
		PlayerPrefs.SetInt (mod.id + "_LEVEL", mod.level);
		PlayerPrefs.SetInt (mod.id + "_POWER", mod.power);
		PlayerPrefs.SetInt (mod.id + "_RELIABILITY", mod.reliability);
		PlayerPrefs.SetInt (mod.id + "_REPAIR_POINT", repairPoint);
		PlayerPrefs.SetInt (mod.id + "_MODULE1_HEALTH", module1_health);
		PlayerPrefs.SetInt (mod.id + "_MODULE2_HEALTH", module2_health);
		PlayerPrefs.SetInt (mod.id + "_MODULE3_HEALTH", module3_health);
		PlayerPrefs.SetInt (mod.id + "_MODULE4_HEALTH", module4_health);
		PlayerPrefs.SetInt (mod.id + "_MODULE5_HEALTH", module5_health);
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
	/// Each point of damage takes 100 health; for example, 3 gives 300 damage to one section
	/// chosen at random.
	/// </summary>
	public void UpdateModuleHealth(int damage) {
		// The integer overload of Random.Range excludes the upper bound, so moduleID is 0 to 4,
		// one case per section.
		int moduleID = Random.Range (0, 5);
		int damagePoint = 100 * damage;

		switch (moduleID) {
		case 0:
			module1_health -= damagePoint;
			// Health never drops below 10: at 250 health, damage 3 gives -50, which is raised to
			// 10.
			if (module1_health <= 10) {
				module1_health = 10;
			}
			// The alarm then counts this section if it is still below maxHealth, and clamps it
			// back to maxHealth if a negative damage pushed it over.
			Alarm1 ();
			break;
		case 1:
			module2_health -= damagePoint;
			if (module2_health <= 10) {
				module2_health = 10;
			}
			Alarm2 ();
			break;
		case 2:
			module3_health -= damagePoint;
			if (module3_health <= 10) {
				module3_health = 10;
			}
			Alarm3 ();
			break;
		case 3:
			module4_health -= damagePoint;
			if (module4_health <= 10) {
				module4_health = 10;
			}
			Alarm4 ();
			break;
		case 4:
			module5_health -= damagePoint;
			if (module5_health <= 10) {
				module5_health = 10;
			}
			Alarm5 ();
			break;
		}
	}

	/// <summary>
	/// Heals at most one section by 100 per call, walking from section 5 down to section 1; the
	/// first damaged section takes the 100, and later damaged sections get 0 but still have their
	/// alarm reevaluated.
	/// </summary>
	public void RepairModules() {
		available_bot = repair_bot_count [mod.level - 1];
		// The counter is rebuilt from zero by the Alarm calls below, one for each damaged section
		// that is checked.
		GameManager.instance.alarmHullDmg = 0;
		int amount;
		int maxBotPoint = 100;
		// Repair needs more than 100 in the pool; at exactly 100 or less amount stays 0 and no
		// health changes, though section 5's alarm is still evaluated.
		if (repairPoint > maxBotPoint) {
			amount = maxBotPoint;
		} else {
			amount = 0;
		}
		// Section 5 is checked whenever it is damaged, while sections 4 to 1 also need repairPoint
		// above 100. Example: pool 250, section 5 at 4950, section 4 at 3000; section 5 rises to
		// 5050, the pool drops to 150 and Alarm5 clamps it to 5000; section 4 then gets 0 and its
		// alarm leaves the counter at 1.
		if (module5_health < maxHealth) {
			// With power other than 1 nothing is healed and the pool is untouched, but the alarm
			// still runs.
			if (mod.power == 1) {
				module5_health += amount;
				repairPoint -= amount;
				amount = 0;

			}
			Alarm5 ();
		}
		if (module4_health < maxHealth && repairPoint > maxBotPoint) {
			if (mod.power == 1) {
				module4_health += amount;
				repairPoint -= amount;
				amount = 0;

			}
			Alarm4 ();
		}
		if (module3_health < maxHealth && repairPoint > maxBotPoint) {
			if (mod.power == 1) {
				module3_health += amount;
				repairPoint -= amount;
				amount = 0;

			}
			Alarm3 ();
		}
		if (module2_health < maxHealth && repairPoint > maxBotPoint) {
			if (mod.power == 1) {
				module2_health += amount;
				repairPoint -= amount;
				amount = 0;

			}
			Alarm2 ();
		}
		if (module1_health < maxHealth && repairPoint > maxBotPoint) {
			if (mod.power == 1) {
			module1_health += amount;
				repairPoint -= amount;	
				amount = 0;
			}
			Alarm1 ();
		}
	}

	/// <summary>
	/// Any value at or above maxHealth is clamped to it. The alarm is counted only while the
	/// section is still damaged. hullDamageExist ends as true only while the section is damaged.
	/// </summary>
	private void Alarm5() {
		GameManager.instance.alarmHullDmg++;
		// The flag is overwritten on every Alarm call, so after a sequence of calls it reflects
		// the last section checked.
		GameManager.instance.hullDamageExist = false;
		if (module5_health >= maxHealth) {
			module5_health = maxHealth;
			// UpdateAnim receives true only when the section is at full health; the damaged branch
			// leaves the animation as it was.
			GameManager.instance.UpdateAnim ("HULLMONITOR5", true);
			GameManager.instance.alarmHullDmg--;
		} else {
			GameManager.instance.hullDamageExist = true;
		}
	}
	/// <summary>
	/// Alarm4 to Alarm1 repeat Alarm5's steps for sections 4 to 1, each with its own HULLMONITOR
	/// animation key.
	/// </summary>
	private void Alarm4() {
		GameManager.instance.alarmHullDmg++;
		GameManager.instance.hullDamageExist = false;
		if (module4_health >= maxHealth) {
			module4_health = maxHealth;
			GameManager.instance.UpdateAnim ("HULLMONITOR4", true);
			GameManager.instance.alarmHullDmg--;
		} else {
			GameManager.instance.hullDamageExist = true;
		}
	}
	private void Alarm3() {
		GameManager.instance.alarmHullDmg++;
		GameManager.instance.hullDamageExist = false;
		if (module3_health >= maxHealth) {
			module3_health = maxHealth;
			GameManager.instance.UpdateAnim ("HULLMONITOR3", true);
			GameManager.instance.alarmHullDmg--;
		} else {
			GameManager.instance.hullDamageExist = true;
		}
	}
	private void Alarm2() {
		GameManager.instance.alarmHullDmg++;
		GameManager.instance.hullDamageExist = false;
		if (module2_health >= maxHealth) {
			module2_health = maxHealth;
			GameManager.instance.UpdateAnim ("HULLMONITOR2", true);
			GameManager.instance.alarmHullDmg--;
		} else {
			GameManager.instance.hullDamageExist = true;
		}
	}
	private void Alarm1() {
		GameManager.instance.alarmHullDmg++;
		GameManager.instance.hullDamageExist = false;
		if (module1_health >= maxHealth) {
			module1_health = maxHealth;
			GameManager.instance.UpdateAnim ("HULLMONITOR1", true);
			GameManager.instance.alarmHullDmg--;
		} else {
			GameManager.instance.hullDamageExist = true;
		}
	}
}
