/*
 * Models one ship system as a plain object whose state drives a detail panel run through the
 * GameManager singleton. The ShowTab methods read power, reliability, level and the busy flags to
 * choose a requirement, cost, progress or stats panel, and store the matching action in
 * currentDetailAction. ActionBtnClick later reads that action to start a timed process. Each
 * process is a flag plus a remaining-tick counter that UpdateModule counts down and then
 * completes, and CancelBtnClick aborts it with a refund. UpdateReliability wears the module down
 * and can break it, and the shared val array carries values from each builder to the panel call
 * that follows it.
 */
using UnityEngine;

public class ModuleScript {
	public string id;
	public string name;
	public string title;
	public string desc;
	public int[] tabs;

	/// <summary>
	/// These three flags each choose between the full panels of ShowTabInfo, ShowTabMaintenance and
	/// ShowTabOnOff and a fixed not-available message.
	/// </summary>
	public bool upgradeable;
	public bool maintainable;
	public bool stoppable;
	public bool addonattachable;
	/// <summary>
	/// Addon flags, each 0 or 1, and each ADDON action in ActionBtnClick sets one and clears the
	/// other two. addon1 scales capacity and electricity by (10 + level) / 10 and adds level to the
	/// ANN point use, addon2 raises the reliability cap by 20 per level, and addon3 subtracts level
	/// from memory use.
	/// </summary>
	public int addon1;
	public int addon2;
	public int addon3;

	/// <summary>
	/// These per-level tables, through conspElectricity, are read at level - 1 for the current
	/// level and at level for the next; SetUpgradeStats runs only below level 5, so five entries
	/// cover every read.
	/// </summary>
	public int[] efficiency;
	public int[] capacity;
	public int[] storred;
	
	public float[] conspMemory;
	/// <summary>
	/// Used only by the ANN module, whose current stats show totalMemory * 500 / efficiency, e.g.
	/// 20 at efficiency 50 gives 200.
	/// </summary>
	public float totalMemory;
	public float[] conspPoint;
	public int[] conspElectricity;
	/// <summary>
	/// 1 while any timed process runs; the tabs then show a "Process Completion" requirement
	/// instead of a cost, and UpdateReliability and ShutDown do nothing.
	/// </summary>
	public int busy;

	/// <summary>
	/// Upgrade costs are read at level - 1, so entry 0 is the cost of going from level 1 to 2 and
	/// four entries reach level 5.
	/// </summary>
	public int[] upgradeTotal;
	public float[] upgradeMemory;
	public float[] upgradePoint;
	public int[] upgradeComponent;

	public int mcheckTotal;
	public float mcheckMemory;
	public float mcheckPoint;
	public int mcheckComponent;

	public int repairTotal;
	public float repairMemory;
	public float repairPoint;
	public int repairComponent;

	public int stored;
	/// <summary>
	/// 1-based, because every per-level lookup subtracts 1, and level 0 would index out of range;
	/// upgrades are offered only while level is not 5.
	/// </summary>
	public int level;
	public int power; //0 OFF, 1 ON
	public float health;
	/// <summary>
	/// Capped at 100 + addon2 * level * 20, e.g. 140 at level 2 with addon2 set; 0 means broken,
	/// and then the panels ask for a repair instead of a restart.
	/// </summary>
	public int reliability;

	/// <summary>
	/// Each process pairs a 0/1 flag with a remaining-tick counter; the counter is loaded from the
	/// matching Total when the process starts and UpdateModule counts it down.
	/// </summary>
	public int upgrading;
	public int upgradeRemain;
	public int mchecking;
	public int mcheckRemain;
	public int repairing;
	public int repairRemain;

	public int startTotal;
	public float startMemory;
	public float startPoint;
	public int startComponent;

	public int stopTotal;
	public float stopMemory;
	public float stopPoint;
	public int stopComponent;

	public int starting;
	public int startRemain;
	public int stopping;
	public int stopRemain;

	/// <summary>
	/// param1 and bin1 go with the four values in val to SetDetailStat on the info tab; param2 and
	/// bin2 go with the single reliability value on the maintenance tab.
	/// </summary>
	public string[] param1;
	public int[] bin1;
	public string[] param2;
	public int[] bin2;
	/// <summary>
	/// Shared scratch array that each builder and cost display replaces with a new array, so the
	/// call that fills it has to come right before the panel call that reads it.
	/// </summary>
	public object[] val;

	/// <summary>
	/// Makes the low-reliability log fire once per drop below 40; completing an upgrade, repair or
	/// maintenance check rearms it.
	/// </summary>
	bool lowReliability = false;

	public ModuleScript () {	
	}

	/// <summary>
	/// Clears the panels and routes by tab name; an unmatched name leaves every panel hidden.
	/// </summary>
	public void ShowTab(string TabName){
		GameManager.instance.HideDetailPanels ();
		switch (TabName) {
		case "INFO":
			ShowTabInfo();
			break;
		case "MCHECK":
			ShowTabMaintenance();
			break;
		case "ONOFF":
			ShowTabOnOff();
			break;
		case "ADDON":
			ShowTabAddon();
			break;
		}
	}

	/// <summary>
	/// Chooses the panel in this order: powered off, upgrading, below level 5, fully upgraded.
	/// While off, it shows only the next requirement (repair if broken, restart otherwise) and the
	/// current stats. An upgrade cost is offered only when the module is on, idle and below level
	/// 5, and only that branch sets UPGRADE as the action.
	/// </summary>
	public void ShowTabInfo(){
		GameManager.instance.HideDetailPanels ();

		if (upgradeable) {
			if (power == 0) {
				if (reliability == 0) {
					if (level != 5){
						GameManager.instance.SetDetailReq("Requirement for upgrading to level " + (level + 1), true, false, string.Empty, "Repair " + title, string.Empty, string.Empty);
					}else{
						GameManager.instance.SetDetailReq("This system is fully upgraded",false, false, string.Empty, string.Empty, string.Empty, string.Empty);
					}
				} else if (level != 5) {
					// Off but not broken, so a restart has to come before any upgrade.
					GameManager.instance.SetDetailReq ("Requirement for upgrading to level " + (level + 1), true, false, string.Empty, "System Restart", string.Empty, string.Empty);
				} else {
					GameManager.instance.SetDetailReq("This system is fully upgraded",false, false, string.Empty, string.Empty, string.Empty, string.Empty);
				}
				SetCurrentStats ();
				GameManager.instance.SetDetailStat ("Current stats - level " + level.ToString(), bin1, param1, val);
			} else if (upgrading == 1) {
				GameManager.instance.SetDetailProg ("Upgrading to level " + (level + 1).ToString());
				SetUpgradeStats ();
				GameManager.instance.SetDetailStat ("Stats after upgrade", bin1, param1, val);
			} else if (level != 5) {
				if (busy == 1) {
					GameManager.instance.SetDetailReq ("Requirement for upgrading to level " + (level + 1), true, false, string.Empty, "Process Completion", string.Empty, string.Empty);
					SetCurrentStats();
					GameManager.instance.SetDetailStat ("Stats after upgrade", bin1, param1, val);
				} else {
					// Cost of going from level to level + 1, e.g. at level 2 this reads index 1.
					// Reassigning val in SetUpgradeStats afterwards leaves the array already
					// passed to SetDetailCost unchanged.
					val = new object[4] {upgradeMemory[level-1], upgradePoint[level-1], upgradeComponent[level-1], upgradeTotal[level-1]};
					GameManager.instance.SetDetailCost ("Cost of upgrade to level " + (level + 1), val);
					SetUpgradeStats ();
					GameManager.instance.SetDetailStat ("Stats after upgrade", bin1, param1, val);
					GameManager.instance.currentDetailAction = "UPGRADE";
				}
			} else {
				GameManager.instance.SetDetailReq ("This system is fully upgraded", false, false, string.Empty, string.Empty, string.Empty, string.Empty);
				SetCurrentStats ();
				GameManager.instance.SetDetailStat ("Current stats - level " + level.ToString(), bin1, param1, val);
			}
		} 
		else {
			GameManager.instance.SetDetailReq ("This system is not upgradeable", false, false, string.Empty, string.Empty, string.Empty, string.Empty);
			SetCurrentStats ();
			GameManager.instance.SetDetailStat ("Current stats", bin1, param1, val);
		}
		// Runs after the panels are set, so a running process shows its remaining ticks at once.
		UpdateProgressBar ();
		UpdateIndicator ();
	}

	/// <summary>
	/// Powered-off modules show a repair if broken, or a restart requirement otherwise; powered
	/// modules show the maintenance check. The reliability stat is shown under every branch,
	/// including for modules that are not maintainable.
	/// </summary>
	public void ShowTabMaintenance(){
		GameManager.instance.HideDetailPanels ();

		if (maintainable) {
			if (power == 0) {
				if (reliability == 0) {
					if (repairing == 1) {
						GameManager.instance.SetDetailProg ("Repair procedure is in progress...");
					} else {
						val = new object[4] {repairMemory, repairPoint, repairComponent, repairTotal};
						GameManager.instance.SetDetailCost ("Cost of system repair", val);
					}
					GameManager.instance.currentDetailAction = "REPAIR";
				}else{
					GameManager.instance.SetDetailReq ("Maintenance check requirement", true, false, string.Empty, "System Restart", string.Empty , string.Empty);
				}
			} else {
				if (mchecking == 1) {
					GameManager.instance.SetDetailProg ("Maintenance check is in progress...");
					GameManager.instance.currentDetailAction = "MCHECK";
				} else if (busy == 1) {
					GameManager.instance.SetDetailReq ("Maintenance check requirement", true, false, string.Empty, "Process Completion", string.Empty, string.Empty);
				} else {
					// Shows what ActionBtnClick charges and runs.
					val = new object[4] {mcheckMemory, mcheckPoint, mcheckComponent, mcheckTotal};
					GameManager.instance.SetDetailCost ("Cost of maintenance check", val);
					GameManager.instance.currentDetailAction = "MCHECK";
				}
			} 
		} 
		else {
			GameManager.instance.SetDetailReq ("This system does not require maintenance", false, false, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		// Reliability goes in as a string, as the single value for the param2 and bin2 entry.
		val = new object[1]{reliability.ToString()};
		GameManager.instance.SetDetailStat ("Current system stats", bin2, param2, val);
		UpdateProgressBar ();
		UpdateIndicator ();
	}

	/// <summary>
	/// Powered modules offer a stop and unpowered ones a restart. A broken module must be repaired
	/// before a restart is offered, and a running process shows its progress or hides the cost.
	/// </summary>
	public void ShowTabOnOff(){
		GameManager.instance.HideDetailPanels ();
		if (stoppable) {
			if (power == 1) {
				if (stopping == 1) {
					GameManager.instance.SetDetailProg ("System shutdown is in progress...");
					GameManager.instance.currentDetailAction = "STOP";
				} else if (busy == 1) {
					GameManager.instance.SetDetailReq ("Power on/off requirement", true, false, string.Empty, "Process Completion", string.Empty, string.Empty);
				}else{
					val = new object[4] {stopMemory, stopPoint, stopComponent, stopTotal};
					GameManager.instance.SetDetailCost ("Cost of systen shutdown", val);
					GameManager.instance.currentDetailAction = "STOP";
				}
			} else {
				if (starting == 1) {
					GameManager.instance.SetDetailProg ("System restart is in progress...");
					GameManager.instance.currentDetailAction = "START";
				} else if (busy == 1) {
					GameManager.instance.SetDetailReq ("Power on/off requirement", true, false, string.Empty, "Process Completion", string.Empty, string.Empty);
				} else if (reliability == 0) {
					GameManager.instance.SetDetailReq ("Power on/off requirement", true, false, string.Empty, "Repair " + title, string.Empty, string.Empty);
				}else{
					val = new object[4] {startMemory, startPoint, startComponent, startTotal};
					GameManager.instance.SetDetailCost ("Cost of system restart", val);
					GameManager.instance.currentDetailAction = "START";
				}
			} 
		} 
		else {
			GameManager.instance.SetDetailReq ("This system can not be stopped.", false, false, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		UpdateProgressBar ();
		UpdateIndicator ();
	}

	/// <summary>
	/// Reapplies the reliability cap before drawing the addon icons, because switching away from
	/// addon2 lowers the cap, e.g. at level 2 a reliability of 140 drops to 100.
	/// </summary>
	public void ShowTabAddon(){
		if (reliability > (100 + addon2 * level * 20)) {
			reliability = 100 + addon2 * level * 20;
		}
		GameManager.instance.HideDetailPanels ();
		GameManager.instance.SetDetailAddonIcons (id, addon1, addon2, addon3);
	}

	/// <summary>
	/// Fills val with four display values for the current level, scaled by the active addons.
	/// Integer terms use integer division, e.g. capacity 50 with addon1 at level 2 gives 50 * 12 /
	/// 10 = 60, and memory 8 with addon3 at level 3 shows 8 - 3 = 5. An id with no case leaves val
	/// as it was.
	/// </summary>
	void SetCurrentStats(){
		switch (id) {
		case "POWERPLANT1":
			val = new object[4] {efficiency[level-1], (conspMemory[level-1] - (addon3 * level)), string.Empty, (conspElectricity[level-1] * (10 + addon1 * level) / 10)};
			break;
		case "POWERPLANT2":
			val = new object[4] {efficiency[level-1], (conspMemory[level-1] - (addon3 * level)), string.Empty, (conspElectricity[level-1] * (10 + addon1 * level) / 10)};
			break;
		case "POWERDIST":
			val = new object[4] {efficiency[level-1], (conspMemory[level-1] - (addon3 * level)), string.Empty, (capacity[level-1] * (10 + addon1 * level) / 10)};
			break;
		case "BATTERY1":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10), (conspMemory[level-1] - (addon3 * level)), string.Empty};
			break;
		case "BATTERY2":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10), (conspMemory[level-1] - (addon3 * level)), string.Empty};
			break;
		case "BATTERY3":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10), (conspMemory[level-1] - (addon3 * level)), string.Empty};
			break;
		case "BATTERY4":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10), (conspMemory[level-1] - (addon3 * level)), string.Empty};
			break;
		case "STORAGE":
			val = new object[4] {conspMemory[level-1], "LVL-" + level, string.Empty, string.Empty};
			break;
		case "BIOMONITOR":
			val = new object[4] {efficiency[level-1], "LVL-" + level, conspMemory[level-1], conspElectricity[level-1]};
			break;
		case "HULLMONITOR":
			val = new object[4] {level, string.Empty, conspMemory[level-1], conspElectricity[level-1]};
			break;
		case "TANKMONITOR":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], string.Empty, string.Empty};
			break;
		case "FUELCELLMONITOR":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], string.Empty, string.Empty};
			break;
		case "LIFESUPPORT":
			val = new object[4] {efficiency[level-1], "LVL-" + level, conspMemory[level-1], conspElectricity[level-1]};
			break;
		case "CRYOCHAMBER1":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], string.Empty, string.Empty};
			break;
		case "CRYOCHAMBER2":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], string.Empty, string.Empty};
			break;
		case "CRYOCHAMBER3":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], string.Empty, string.Empty};
			break;
		case "PLANTATION":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], conspPoint[level-1], string.Empty};
			break;
		case "CO2RECLAIMER":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], conspPoint[level-1], string.Empty};
			break;
		case "O2GENERATOR":
			val = new object[4] {conspMemory[level-1], conspElectricity[level-1], conspPoint[level-1], string.Empty};
			break;
		case "ANN":
			// The last value uses float division, so fractions are kept.
			val = new object[4] {efficiency[level-1], totalMemory, (conspPoint[level-1] + (addon1 * level)), (totalMemory * 500f / efficiency[level-1])};
			break;
		}
	}

	/// <summary>
	/// Builds "current &gt; next" strings for the upgrade view, reading the tables at level - 1 and
	/// level and applying the addons at level and level + 1; e.g. conspMemory of 8 then 6 with
	/// addon3 at level 2 reads "6 &gt; 3".
	/// </summary>
	void SetUpgradeStats(){
		switch (id) {
		case "POWERPLANT1":
			val = new object[4] {(efficiency[level-1] + " > " + efficiency[level]), ((conspMemory[level-1] - (addon3 * level)) + " > " + (conspMemory[level] - (addon3 * (level+1)))), string.Empty, (conspElectricity[level-1] * (10 + addon1 * level) / 10 + " > " + conspElectricity[level] * (10 + addon1 * (level + 1)) / 10)};
			break;
		case "POWERPLANT2":
			val = new object[4] {(efficiency[level-1] + " > " + efficiency[level]), ((conspMemory[level-1] - (addon3 * level)) + " > " + (conspMemory[level] - (addon3 * (level+1)))), string.Empty, (conspElectricity[level-1] * (10 + addon1 * level) / 10 + " > " + conspElectricity[level] * (10 + addon1 * (level + 1)) / 10)};
			break;
		case "POWERDIST":
			val = new object[4] {(efficiency[level-1] + " > " + efficiency[level]), ((conspMemory[level-1] - (addon3 * level)) + " > " + (conspMemory[level] - (addon3 * (level+1)))), string.Empty, (capacity[level-1] * (10 + addon1 * level) / 10 + " > " + capacity[level] * (10 + addon1 * (level + 1)) / 10)};
			break;
		case "BATTERY1":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10 + " > " + (capacity[level] * (10 + addon1 * (level + 1)) / 10)), ((conspMemory[level-1] - (addon3 * level)) + " > " + (conspMemory[level] - (addon3 * (level+1)))), string.Empty};
			break;
		case "BATTERY2":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10 + " > " + (capacity[level] * (10 + addon1 * (level + 1)) / 10)), ((conspMemory[level-1] - (addon3 * level)) + " > " + (conspMemory[level] - (addon3 * (level+1)))), string.Empty};
			break;
		case "BATTERY3":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10 + " > " + (capacity[level] * (10 + addon1 * (level + 1)) / 10)), ((conspMemory[level-1] - (addon3 * level)) + " > " + (conspMemory[level] - (addon3 * (level+1)))), string.Empty};
			break;
		case "BATTERY4":
			val = new object[4] {stored, (capacity[level-1] * (10 + addon1 * level) / 10 + " > " + (capacity[level] * (10 + addon1 * (level + 1)) / 10)), ((conspMemory[level-1] - (addon3 * level)) + " > " + (conspMemory[level] - (addon3 * (level+1)))), string.Empty};
			break;
		case "STORAGE":
			val = new object[4] {(conspMemory[level-1] + " > " + conspMemory[level]), ("LVL-" + level + " > LVL-" + (level+1)), string.Empty, string.Empty};
			break;
		case "BIOMONITOR":
			val = new object[4] {(efficiency[level-1] + " > " + efficiency[level]), ("LVL-" + level + " > LVL-" + (level+1)), (conspMemory[level-1] + " > " + conspMemory[level]), (conspElectricity[level-1] + " > " + conspElectricity[level])};
			break;
		case "HULLMONITOR":
			val = new object[4] {(level + " > " + (level+1)), string.Empty, (conspMemory[level-1] + " > " + conspMemory[level]), (conspElectricity[level-1] + " > " + conspElectricity[level])};
			break;
		case "LIFESUPPORT":
			val = new object[4] {(efficiency[level-1] + " > " + efficiency[level]), ("LVL-" + level + " > LVL-" + (level+1)), (conspMemory[level-1] + " > " + conspMemory[level]), (conspElectricity[level-1] + " > " + conspElectricity[level])};
			break;
		case "ANN":
			// The (int) cast applies only to totalMemory, so the ratio uses integer division and
			// drops fractions, e.g. 21 * 500 / 40 shows 262.
			val = new object[4] {(efficiency[level-1] + " > " + efficiency[level]), (totalMemory + " > " + totalMemory), ((conspPoint[level-1] + (addon1 * level)) + " > " + (conspPoint[level] + (addon1 * (level + 1)))), (((int)totalMemory * 500/ efficiency[level-1]) + " > " + ((int)totalMemory * 500/ efficiency[level]))};
			break;
		}
	}

	/// <summary>
	/// Runs the action that the last shown tab stored in currentDetailAction. A timed action starts
	/// only when CheckResourceAvailibility returns true: the counter is loaded from its Total, busy
	/// and the process flag are set, and the tab is redrawn to show progress. An addon action
	/// switches to that one addon, and does nothing if it is already active.
	/// </summary>
	public void ActionBtnClick(){
		switch (GameManager.instance.currentDetailAction) {
		case "UPGRADE":
			// The fourth argument is 0 in every check here, so the Total tick counts are not part
			// of the resource check.
			if (GameManager.instance.CheckResourceAvailibility(upgradeMemory[level-1], upgradePoint[level-1], upgradeComponent[level-1], 0)){
				upgradeRemain = upgradeTotal[level-1];
				busy = 1;
				upgrading = 1;
				ShowTabInfo();
			}
			break;
		case "REPAIR":
			if (GameManager.instance.CheckResourceAvailibility(repairMemory, repairPoint, repairComponent, 0)){
				repairRemain = repairTotal;
				busy = 1;
				repairing = 1;
				ShowTabMaintenance();
			}
			break;
		case "MCHECK":
			if (GameManager.instance.CheckResourceAvailibility(mcheckMemory, mcheckPoint, mcheckComponent, 0)){
				mcheckRemain = mcheckTotal;
				busy = 1;
				mchecking = 1;
				ShowTabMaintenance();
			}
			break;
		case "STOP":
			if (GameManager.instance.CheckResourceAvailibility(stopMemory, stopPoint, stopComponent, 0)){
				stopRemain = stopTotal;
				busy = 1;
				stopping = 1;
				ShowTabOnOff();
			}
			break;
		case "START":
			if (GameManager.instance.CheckResourceAvailibility(startMemory, startPoint, startComponent, 0)){
				startRemain = startTotal;
				busy = 1;
				starting = 1;
				ShowTabOnOff();
			}
			break;
		case "ADDON1":
			if (addon1 != 1){
				addon1 = 1;
				addon2 = 0;
				addon3 = 0;
				ShowTabAddon();
				Debug.Log("ADDON1");
			}
			break;
		case "ADDON2":
			if (addon2 != 1){
				addon1 = 0;
				addon2 = 1;
				addon3 = 0;
				ShowTabAddon();
				Debug.Log("ADDON2");
			}
			break;
		case "ADDON3":
			if (addon3 != 1){
				addon1 = 0;
				addon2 = 0;
				addon3 = 1;
				ShowTabAddon();
				Debug.Log("ADDON3");
			}
			break;
		}
	}

	/// <summary>
	/// Advances each running process by one call. While its counter is above 0, the counter is
	/// decremented and the bar is updated if this module is on display; the first call that finds
	/// it at 0 completes the process, so a Total of 3 completes on the fourth call. Completion
	/// clears busy and the flag, and passes the memory part of the cost, negated, to
	/// UpdateAnnMemory.
	/// </summary>
	public void UpdateModule(){
		if (upgrading == 1) {
			if (upgradeRemain > 0){
				upgradeRemain -= 1;
				if (GameManager.instance.currentDetail == id){
					GameManager.instance.UpdateDetailProgress(upgradeTotal[level-1], upgradeRemain);
				}
			}else{
				busy = 0;
				upgrading = 0;
				// Reliability and the memory release both use the level from before it increments:
				// the memory matches what this upgrade was charged, and with addon2 set, going
				// from level 2 to 3 gives reliability 140, not 160.
				reliability = 100 + addon2 * level * 20;
				lowReliability = false;
				GameManager.instance.UpdateAnnMemory(-upgradeMemory[level-1]);
				level += 1;
				GameManager.instance.UpdateResources();
				GameManager.instance.UpdateLog(title + " " + GameManager.instance.GetDesc("LOG_UPGRADED",string.Empty));
				GameManager.instance.UpdateScore(3);
				UpdateView();
			}
		}
		
		if (repairing == 1) {
			if (repairRemain > 0){
				repairRemain -= 1;
				if (GameManager.instance.currentDetail == id){
					GameManager.instance.UpdateDetailProgress(repairTotal, repairRemain);
				}
			}else{
				busy = 0;
				repairing = 0;
				GameManager.instance.UpdateAnnMemory(-repairMemory);
				// A repair turns the module straight back on, with no restart step.
				power = 1;
				reliability = 100 + addon2 * level * 20;
				lowReliability = false;
				GameManager.instance.UpdateResources();
				GameManager.instance.UpdateLog(title + " " + GameManager.instance.GetDesc("LOG_REPAIR",string.Empty));
				GameManager.instance.UpdateAnim(id, true);
				UpdateView();
			}
		}
		
		if (mchecking == 1) {
			if (mcheckRemain > 0){
				mcheckRemain -= 1;
				if (GameManager.instance.currentDetail == id){
					GameManager.instance.UpdateDetailProgress(mcheckTotal, mcheckRemain);
				}
			}else{
				busy = 0;
				mchecking = 0;
				GameManager.instance.UpdateAnnMemory(-mcheckMemory);
				reliability = 100 + addon2 * level * 20;
				lowReliability = false;
				GameManager.instance.UpdateLog(title + " " + GameManager.instance.GetDesc("LOG_MCHECK",string.Empty));
				UpdateView();
			}
		}
		
		if (stopping == 1) {
			if (stopRemain > 0){
				stopRemain -= 1;
				if (GameManager.instance.currentDetail == id){
					GameManager.instance.UpdateDetailProgress(stopTotal, stopRemain);
				}
			}else{
				busy = 0;
				stopping = 0;
				power = 0;
				// A stop clears stored, as a breakdown does.
				stored = 0;
				GameManager.instance.UpdateAnnMemory(-stopMemory);
				GameManager.instance.UpdateLog(title + " " + GameManager.instance.GetDesc("LOG_SHUTDOWN",string.Empty));
				GameManager.instance.UpdateAnim(id, false);
				UpdateView();
			}
		}
		
		if (starting == 1) {
			if (startRemain > 0){
				startRemain -= 1;
				if (GameManager.instance.currentDetail == id){
					GameManager.instance.UpdateDetailProgress(startTotal, startRemain);
				}
			}else{
				busy = 0;
				starting = 0;
				power = 1;
				reliability = 100 + addon2 * level * 20;
				GameManager.instance.UpdateAnnMemory(-startMemory);
				GameManager.instance.UpdateLog(title + " " + GameManager.instance.GetDesc("LOG_RESTART",string.Empty));
				GameManager.instance.UpdateAnim(id, true);
				UpdateView();
			}
		}
	}

	/// <summary>
	/// Redraws the bar from the remaining counters without changing them, so the show methods can
	/// call it at any time.
	/// </summary>
	public void UpdateProgressBar(){
		if (upgrading == 1) {
			if (GameManager.instance.currentDetail == id){
				GameManager.instance.UpdateDetailProgress(upgradeTotal[level-1], upgradeRemain);
			}
		}
		
		if (repairing == 1) {
			if (GameManager.instance.currentDetail == id){
				GameManager.instance.UpdateDetailProgress(repairTotal, repairRemain);
			}
		}
		
		if (mchecking == 1) {
			if (GameManager.instance.currentDetail == id){
				GameManager.instance.UpdateDetailProgress(mcheckTotal, mcheckRemain);
			}
		}
		
		if (stopping == 1) {
			if (GameManager.instance.currentDetail == id){
				GameManager.instance.UpdateDetailProgress(stopTotal, stopRemain);
			}
		}
		
		if (starting == 1) {
			if (GameManager.instance.currentDetail == id){
				GameManager.instance.UpdateDetailProgress(startTotal, startRemain);
			}
		}
	}

	/// <summary>
	/// Aborts every active process and refunds its full cost through RestoreResources, however many
	/// ticks have passed. The upgrade refund reads the same level index as the charge, since level
	/// changes only on completion.
	/// </summary>
	public void CancelBtnClick(){
		if (upgrading == 1) {
			busy = 0;
			upgrading = 0;
			GameManager.instance.RestoreResources(upgradeMemory[level-1], upgradePoint[level-1], upgradeComponent[level-1], 0);
			UpdateView();
		}
		
		if (repairing == 1) {
			busy = 0;
			repairing = 0;
			GameManager.instance.RestoreResources(repairMemory, repairPoint, repairComponent, 0);
			UpdateView();
		}
		
		if (mchecking == 1) {
			busy = 0;
			mchecking = 0;
			GameManager.instance.RestoreResources(mcheckMemory, mcheckPoint, mcheckComponent, 0);
			UpdateView();
		}
		
		if (stopping == 1) {
			busy = 0;
			stopping = 0;
			GameManager.instance.RestoreResources(stopMemory, stopPoint, stopComponent, 0);
			UpdateView();
		}
		
		if (starting == 1) {
			busy = 0;
			starting = 0;
			GameManager.instance.RestoreResources(startMemory, startPoint, startComponent, 0);
			UpdateView();
		}
	}

	/// <summary>
	/// Redraws only if this module is in the detail view and its tab is INFO, MCHECK or ONOFF; the
	/// ADDON tab is not redrawn here.
	/// </summary>
	void UpdateView(){
		if (GameManager.instance.currentDetail == id) {
			if (GameManager.instance.currentTab == "INFO"){
				ShowTabInfo();
			}
			if (GameManager.instance.currentTab == "MCHECK"){
				ShowTabMaintenance();
			}
			if (GameManager.instance.currentTab == "ONOFF"){
				ShowTabOnOff();
			}
		}
	}

	/// <summary>
	/// The first indicator gets 0 when off and broken, 1 when off but not broken, and 2 when on.
	/// The second gets 1 only when the module is on with reliability at or below 50.
	/// </summary>
	void UpdateIndicator(){
		if (power != 1) {
			if (reliability == 0) {
				GameManager.instance.DetailIndicatorAnim (0);
				GameManager.instance.DetailIndicator2Anim (0);
			} else {
				GameManager.instance.DetailIndicatorAnim (1);
				GameManager.instance.DetailIndicator2Anim (0);
			}
		} else {
			GameManager.instance.DetailIndicatorAnim (2);
			if (reliability > 50) {
				GameManager.instance.DetailIndicator2Anim (0);
			} else {
				GameManager.instance.DetailIndicator2Anim (1);
			}
		}
	}

	/// <summary>
	/// Wear applies only while running and idle. A negative damage raises reliability, and the
	/// result is clamped to the cap.
	/// </summary>
	public void UpdateReliability(int damage){
		// A breakdown sets power to 0, so later calls do nothing until a repair or restart turns
		// the module on again.
		if (busy != 1 && reliability != 0 && power == 1) {
			reliability -= damage;
			// E.g. reliability 95 with damage -10 and a cap of 100 ends at 100.
			if (reliability > (100 + addon2 * level * 20)) {
				reliability = 100 + addon2 * level * 20;
			}
			// The flag stays set even if reliability climbs back above 40, so the log does not
			// repeat until a completed upgrade, repair or maintenance check clears the flag.
			if (reliability < 40 && lowReliability == false) {
				lowReliability = true;
				GameManager.instance.UpdateLog (GameManager.instance.GetDesc ("LOG_LOW_RELIABILITY", string.Empty) + " " + title);
			}
			// Breakdown: score, log and message box come first; then reliability, power, stored
			// and health are zeroed, resources are refreshed, the animation is stopped and the
			// open tab is redrawn.
			if (reliability <= 0) {
				GameManager.instance.UpdateScore (4);
				GameManager.instance.UpdateLog (title + " " + GameManager.instance.GetDesc ("LOG_BREAKDOWN", string.Empty));
				GameManager.instance.ShowMessageBox (title + " " + GameManager.instance.GetDesc ("LOG_BREAKDOWN", string.Empty), "OK");
				reliability = 0;
				power = 0;
				stored = 0;
				health = 0;
				GameManager.instance.UpdateResources ();
				GameManager.instance.UpdateAnim (id, false);
				UpdateView ();
			}
		}
	}

	/// <summary>
	/// Forced shutdown takes the stop's cost without the resource check, so that a cancel refunds
	/// it and completion releases its memory. It follows the normal stop countdown and is ignored
	/// while busy or already off.
	/// </summary>
	public void ShutDown(){
		if (busy != 1 && power == 1) {
			GameManager.instance.ShowMessageBox ("Automatic System Shutdown! " + title + " has been shutdown.", "OK");
			GameManager.instance.RestoreResources(-stopMemory, -stopPoint, -stopComponent, 0);
			stopRemain = stopTotal;
			busy = 1;
			stopping = 1;
		}
	}
}
