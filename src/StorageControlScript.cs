/*
 * Builds and persists the state of the storage module. The constructor creates a ModuleScript,
 * fills its title, description and display labels through GameManager.instance.GetDesc, sets the
 * fixed cost tables, and then calls LoadUserData to restore the run state from PlayerPrefs.
 * SaveUserData writes the same fourteen keys, DeleteUserData removes them, and ResetUserData sets
 * only the in-memory fields back to their defaults. GameManager.instance must be set before
 * construction, since the constructor reads it straight away.
 */
using UnityEngine;

public class StorageControlScript{
		
		/// <summary>
		/// Every method in this class only reads or writes fields of this object, so callers reach
		/// the module state through it.
		/// </summary>
		public ModuleScript mod;	// a class for module roles
		
		/* constructor */
		public StorageControlScript(){
			mod = new ModuleScript();
			// The id is the prefix for both description lookups and storage keys, giving
			// "STORAGE_TITLE" and "STORAGE_LEVEL"; changing it leaves earlier saved keys unread.
			mod.id = "STORAGE";
			mod.title = GameManager.instance.GetDesc( mod.id + "_TITLE" );
			mod.desc = GameManager.instance.GetDesc( mod.id + "_DESC" );
			
			/* info for inspection */
			mod.tabs = new int[]{1,1,1,0};	// show mconsp, batterystatus, reliability (max value = 3 = || OR conjuction)
			/* default display params for the three */
			mod.param1 = new string[]{ GameManager.instance.GetDesc( "MEMORY_CONSP" ), GameManager.instance.GetDesc( "BATTERY_RELIABILITY" ), "", "" };
			// Each bin1 slot lines up with the param1 entry at the same index; the two set slots
			// match the two non-empty labels, and bin2 does the same for param2.
			mod.bin1 = new int[]{ 1,1,0,0 };
			mod.param2 = new string[]{ GameManager.instance.GetDesc( "RELIABILITY" ), "", "", "" };
			mod.bin2 = new int[]{ 1,0,0,0 };
			
			mod.upgradeable = true;
			mod.maintainable = true;
			mod.stoppable = true;
			
			/* values for operation */
			mod.conspMemory = new float[]{ 4f, 4.5f, 5f, 5.5f, 6f }; // level 0,1,2,3 OFF=4
			// The four upgrade arrays are indexed together, one entry per upgrade step, so they
			// must keep the same length.
			mod.upgradeTotal = new int[]{ 60,120,180,300 };
			mod.upgradeMemory = new float[]{ 17.5f,22.5f,27.5f,32.5f };
			// Point and component costs are negative, because CheckResourceAvailibility adds them to
			// the balance; the check, start and stop component values below are positive.
			mod.upgradePoint = new float[]{ -600,-1800,-3200,-4800 };
			mod.upgradeComponent = new int[]{ -75,-150,-225,-325 };
			
			// Repair, check, start and stop costs are single values rather than per-level tables.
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
			
			/* if storage control already has been operated, it would have a storage status. */
			LoadUserData();
		}
		/* from Player Prefs */
		private void LoadUserData(){
			// Every block below follows one pattern: read the stored int if the key exists,
			// otherwise assign the default and write it back. After the constructor, all fourteen
			// keys therefore exist in PlayerPrefs.
			string tag = "_LEVEL";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				// Stored values are taken as they are, with no check against the 0 or 1 and 0 to
				// 100 ranges noted below.
				mod.level = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				// A first run starts at level 1, not 0, matching ResetUserData.
				mod.level = 1;
				PlayerPrefs.SetInt( mod.id + tag, mod.level );	// LEVEL format START_LEVEL
			}
			
			tag = "_POWER";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.power = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.power = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.power );	// POWER format 0 or 1
			}
			
			tag = "_RELIABILITY";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.reliability = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.reliability = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.reliability );	// RELIABILITY format 0 to 100
			}
			
			tag = "_BUSY";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.busy = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.busy = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.busy );	// BUSY format 0 or 1
			}
			
			tag = "_UPGRADING";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.upgrading = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.upgrading = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.upgrading );	// UPGRADING format 0 or 1
			}
			tag = "_UPGRADE_COST_REMAIN";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.upgradeRemain = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				// Unlike the other remaining-cost fields, this one defaults to 180 rather than 0;
				// ResetUserData repeats the value, so the two must be changed together.
				mod.upgradeRemain = 180;
				PlayerPrefs.SetInt( mod.id + tag, mod.upgradeRemain );	// COST REMAIN 180 default
			}
			
			tag = "_MCHECKING";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.mchecking = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.mchecking = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.mchecking );	// MCHECKING format 0 or 1
			}
			tag = "_MCHECK_COST_REMAIN";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.mcheckRemain = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.mcheckRemain = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.mcheckRemain );	// 0 default
			}
			
			tag = "_REPAIRING";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.repairing = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.repairing = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.repairing );	// REPAIRING format 0 or 1
			}
			tag = "_REPAIR_COST_REMAIN";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.repairRemain = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.repairRemain = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.repairRemain );	// 0 default
			}
			
			tag = "_STARTING";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.starting = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.starting = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.starting );	// starting format 0 or 1
			}
			tag = "_START_COST_REMAIN";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.startRemain = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.startRemain = 0;	// 0 default
				PlayerPrefs.SetInt( mod.id + tag, mod.startRemain );
			}
			
			tag = "_STOPPING";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.stopping = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.stopping = 0;
				PlayerPrefs.SetInt( mod.id + tag, mod.stopping );	// stopping format 0 or 1
			}
			tag = "_STOP_COST_REMAIN";
			if( PlayerPrefs.HasKey( mod.id + tag ) ){
				mod.stopRemain = PlayerPrefs.GetInt( mod.id + tag );
			}
			else{
				mod.stopRemain = 0;	// 0 default
				PlayerPrefs.SetInt( mod.id + tag, mod.stopRemain );
			}
		}
		/* from initial default */
		public void ResetUserData(){
			// Only the in-memory fields change here. Unless SaveUserData follows, the next
			// construction reloads the old stored values.
			mod.level = 1;
			mod.power = 0;
			mod.reliability = 0;	// 0 default
			mod.busy = 0;
			mod.upgrading = 0;
			mod.upgradeRemain = 180;	// 180 default
			mod.mchecking = 0;
			mod.mcheckRemain = 0;
			mod.repairing = 0;
			mod.repairRemain = 0;	//  0 default
			mod.starting = 0;
			mod.startRemain = 0;	//  0 default
			mod.stopping = 0;
			mod.stopRemain = 0;	//  0 default
		}
		/* save to Player Prefs */
		public void SaveUserData(){
			// Writes every field that LoadUserData reads, under the same key strings; a key
			// spelled differently in either method would be read back as its default.
			PlayerPrefs.SetInt( mod.id + "_LEVEL", mod.level );
			PlayerPrefs.SetInt( mod.id + "_POWER", mod.power );
			PlayerPrefs.SetInt( mod.id + "_RELIABILITY", mod.reliability );
			PlayerPrefs.SetInt( mod.id + "_BUSY", mod.busy );
			PlayerPrefs.SetInt( mod.id + "_UPGRADING", mod.upgrading );
			PlayerPrefs.SetInt( mod.id + "_UPGRADE_COST_REMAIN", mod.upgradeRemain );
			PlayerPrefs.SetInt( mod.id + "_MCHECKING", mod.mchecking );
			PlayerPrefs.SetInt( mod.id + "_MCHECK_COST_REMAIN", mod.mcheckRemain );
			PlayerPrefs.SetInt( mod.id + "_REPAIRING", mod.repairing );
			PlayerPrefs.SetInt( mod.id + "_REPAIR_COST_REMAIN", mod.repairRemain );
			PlayerPrefs.SetInt( mod.id + "_STARTING", mod.starting );
			PlayerPrefs.SetInt( mod.id + "_START_COST_REMAIN", mod.startRemain );
			PlayerPrefs.SetInt( mod.id + "_STOPPING", mod.stopping );
			PlayerPrefs.SetInt( mod.id + "_STOP_COST_REMAIN", mod.stopRemain );
		}
		/* delete from Player Prefs */
		public void DeleteUserData(){
			// Removes the keys but leaves the values in mod unchanged. A later new
			// StorageControlScript finds no keys and writes the defaults again through
			// LoadUserData.
			PlayerPrefs.DeleteKey( mod.id + "_LEVEL" );
			PlayerPrefs.DeleteKey( mod.id + "_POWER" );
			PlayerPrefs.DeleteKey( mod.id + "_RELIABILITY" );
			PlayerPrefs.DeleteKey( mod.id + "_BUSY" );
			PlayerPrefs.DeleteKey( mod.id + "_UPGRADING" );
			PlayerPrefs.DeleteKey( mod.id + "_UPGRADE_COST_REMAIN" );
			PlayerPrefs.DeleteKey( mod.id + "_MCHECKING" );
			PlayerPrefs.DeleteKey( mod.id + "_MCHECK_COST_REMAIN" );
			PlayerPrefs.DeleteKey( mod.id + "_REPAIRING" );
			PlayerPrefs.DeleteKey( mod.id + "_REPAIR_COST_REMAIN" );
			PlayerPrefs.DeleteKey( mod.id + "_STARTING" );
			PlayerPrefs.DeleteKey( mod.id + "_START_COST_REMAIN" );
			PlayerPrefs.DeleteKey( mod.id + "_STOPPING" );
			PlayerPrefs.DeleteKey( mod.id + "_STOP_COST_REMAIN" );
		}
}
