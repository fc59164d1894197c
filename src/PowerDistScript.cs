/*
 * Builds the data record for the POWERDIST module and keeps its changing state in PlayerPrefs. The
 * constructor fills a new ModuleScript with localized text from GameManager and with fixed tables,
 * then calls LoadUserData. LoadUserData reads each saved int under a key made of the module id
 * plus a suffix, and seeds any missing key with its default. ResetUserData puts the same defaults
 * back into the fields, and SaveUserData writes every state field back under the same keys, so all
 * three must stay in step whenever a field is added.
 */
using UnityEngine;

public class PowerDistScript
{
	/// <summary>
	/// Public, so code outside this class can read or change the record; only the fields written in
	/// SaveUserData outlive the session.
	/// </summary>
	public ModuleScript mod;

	public PowerDistScript()
	{
		this.mod = new ModuleScript();
		
		// The id is the prefix of every text lookup and PlayerPrefs key below, for example
		// "POWERDIST_TITLE" for the title and "POWERDIST_LEVEL" for the stored level.
		this.mod.id = "POWERDIST";
		// GameManager.instance is dereferenced here, so it must already be set when this object is
		// constructed.
		this.mod.title = GameManager.instance.GetDesc(this.mod.id+"_TITLE", string.Empty);
		this.mod.desc = GameManager.instance.GetDesc(this.mod.id+"_DESC", string.Empty);
		this.mod.tabs = new int[4] { 1, 1, 1, 1 };
		this.mod.upgradeable = true;
		this.mod.maintainable = true;
		this.mod.stoppable = true;
		// param1 and bin1 line up by index: slot 2 has an empty label and a 0 in bin1, while slots
		// 0, 1 and 3 have a label and a 1. param2 and bin2 follow the same pairing, with only slot
		// 0 filled.
		this.mod.param1 = new string[4] { GameManager.instance.GetDesc("EFFICIENCY", string.Empty),
			GameManager.instance.GetDesc("MEMORY_CONSP", string.Empty), string.Empty, GameManager.instance.GetDesc("TRANSFER_CAPACITY", string.Empty) };
		this.mod.bin1 = new int[4] { 1, 1, 0, 1 };
		this.mod.param2 = new string[4] { GameManager.instance.GetDesc("RELIABILITY", string.Empty), string.Empty, string.Empty, string.Empty };
		this.mod.bin2 = new int[4] { 1, 0, 0, 0 };
		
		// These three tables have five entries each, while the upgrade tables below have four;
		// level starts at 1 in both LoadUserData and ResetUserData.
		this.mod.efficiency = new int[5] { 80, 84, 88, 92, 98 };
		this.mod.capacity = new int[5] { 700, 850, 1000, 1300, 1600 };
		this.mod.conspMemory = new float[5] { 4, 4.5f, 5, 5.5f, 6 };

		this.mod.upgradeTotal = new int[4] { 40, 80, 160, 240 };
		this.mod.upgradeMemory = new float[4] { 17.5f, 22.5f, 27.5f, 32.5f };
		// upgradePoint and upgradeComponent hold only negative numbers that grow in size from step
		// to step, for example -600 at index 0 and -4800 at index 3.
		this.mod.upgradePoint = new float[4] { -600.0f, -1800.0f, -3200.0f, -4800.0f };
		this.mod.upgradeComponent = new int[4] { -75, -150, -225, -325 };

		this.mod.repairTotal = 10;
		this.mod.repairMemory = 18.0f;
		this.mod.repairPoint = -240.0f;
		this.mod.repairComponent = -120;

		this.mod.mcheckTotal = 40;
		this.mod.mcheckMemory = 4.5f;
		this.mod.mcheckPoint = -60.0f;
		this.mod.mcheckComponent = 30;
		
		this.mod.startTotal = 10;
		this.mod.startMemory = 9.0f;
		this.mod.startPoint = -60.0f;
		this.mod.startComponent = 15;

		this.mod.stopTotal = 10;
		this.mod.stopMemory = 9.0f;
		this.mod.stopPoint = -60.0f;
		this.mod.stopComponent = 15;

		// Must run after id is assigned, because every key is built from mod.id; with a null id
		// the concatenation would yield bare keys such as "_LEVEL".
		this.LoadUserData();
	}

	/// <summary>
	/// Every block follows one pattern: if the key exists, its stored int is read; otherwise the
	/// default is assigned and written at once. After the first run every key is present, so later
	/// runs always take the read branch. The defaults must match ResetUserData: level and addon1
	/// start at 1, upgradeRemain at 180, and the rest at 0.
	/// </summary>
	private void LoadUserData()
	{
		//---------- module stats -----------
		string postfix = "_LEVEL";
		// On a first run "POWERDIST_LEVEL" is absent, so level becomes 1 and 1 is stored; from
		// then on the saved value is read back, whatever it is.
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.level = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.level = 1;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.level);
		}

		postfix = "_POWER";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.power = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.power = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.power);
		}
		
		postfix = "_RELIABILITY";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.reliability = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.reliability = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.reliability);
		}

		postfix = "_ADDON1";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.addon1 = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.addon1 = 1;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.addon1);
		}
		
		postfix = "_ADDON2";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.addon2 = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.addon2 = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.addon2);
		}
		
		postfix = "_ADDON3";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.addon3 = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.addon3 = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.addon3);
		}

		postfix = "_BUSY";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.busy = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.busy = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.busy);
		}
		
		postfix = "_UPGRADING";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.upgrading = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.upgrading = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.upgrading);
		}
		
		postfix = "_UPGRADE_COST_REMAIN";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.upgradeRemain = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.upgradeRemain = 180;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.upgradeRemain);
		}
		
		postfix = "_MCHECKING";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.mchecking = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.mchecking = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.mchecking);
		}
		
		postfix = "_MCHECK_COST_REMAIN";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.mcheckRemain = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.mcheckRemain = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.mcheckRemain);
		}
		
		postfix = "_REPAIRING";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.repairing = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.repairing = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.repairing);
		}
		
		postfix = "_REPAIR_COST_REMAIN";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.repairRemain = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.repairRemain = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.repairRemain);
		}
		
		postfix = "_STARTING";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.starting = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.starting = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.starting);
		}
		
		postfix = "_START_COST_REMAIN";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.startRemain = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.startRemain = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.startRemain);
		}
		
		postfix = "_STOPPING";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.stopping = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.stopping = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.stopping);
		}
		
		postfix = "_STOP_COST_REMAIN";
		if (PlayerPrefs.HasKey(this.mod.id + postfix))
		{
			this.mod.stopRemain = PlayerPrefs.GetInt(this.mod.id + postfix);
		}
		else
		{
			this.mod.stopRemain = 0;
			PlayerPrefs.SetInt(this.mod.id + postfix, mod.stopRemain);
		}
	}

	/// <summary>
	/// Restores the defaults that LoadUserData seeds, but only in memory; PlayerPrefs is untouched
	/// until SaveUserData runs, so a new instance built without saving first still loads the old
	/// stored values.
	/// </summary>
	public void ResetUserData()
	{
		mod.level = 1;

		mod.power = 0;
		mod.reliability = 0;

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
	/// Writes back every field that LoadUserData reads, under identical keys; a suffix spelled
	/// differently here would save to one entry and load from another. The texts and fixed tables
	/// set in the constructor are not stored.
	/// </summary>
	public void SaveUserData()
	{
		//---------- module stats -----------
		PlayerPrefs.SetInt(this.mod.id + "_LEVEL", this.mod.level);

		PlayerPrefs.SetInt(this.mod.id + "_POWER", this.mod.power);
		PlayerPrefs.SetInt(this.mod.id + "_RELIABILITY", this.mod.reliability);

		PlayerPrefs.SetInt(this.mod.id + "_ADDON1", this.mod.addon1);
		PlayerPrefs.SetInt(this.mod.id + "_ADDON2", this.mod.addon2);
		PlayerPrefs.SetInt(this.mod.id + "_ADDON3", this.mod.addon3);
		
		PlayerPrefs.SetInt(this.mod.id + "_BUSY", this.mod.busy);
		PlayerPrefs.SetInt(this.mod.id + "_UPGRADING", this.mod.upgrading);
		PlayerPrefs.SetInt(this.mod.id + "_UPGRADE_COST_REMAIN", this.mod.upgradeRemain);
		PlayerPrefs.SetInt(this.mod.id + "_MCHECKING", this.mod.mchecking);
		PlayerPrefs.SetInt(this.mod.id + "_MCHECK_COST_REMAIN", this.mod.mcheckRemain);
		PlayerPrefs.SetInt(this.mod.id + "_REPAIRING", this.mod.repairing);
		PlayerPrefs.SetInt(this.mod.id + "_REPAIR_COST_REMAIN", this.mod.repairRemain);
		PlayerPrefs.SetInt(this.mod.id + "_STARTING", this.mod.starting);
		PlayerPrefs.SetInt(this.mod.id + "_START_COST_REMAIN", this.mod.startRemain);
		PlayerPrefs.SetInt(this.mod.id + "_STOPPING", this.mod.stopping);
		PlayerPrefs.SetInt(this.mod.id + "_STOP_COST_REMAIN", this.mod.stopRemain);
	}
}
