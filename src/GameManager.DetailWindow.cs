/*
 * Keeps each ship system's "On" animation in step with its module and drives the modal detail
 * window for the system named by currentDetail. UpdateAnim is where a system's animSw flag is
 * written and pushed to its Animator. SetInitialAnimStates feeds it from module power and hull
 * health, and SaveAnimStates/LoadAnimStates copy flags to and from animators one group at a time.
 * Opening the window shows the shade, the window and the diagram chosen by currentDetail. Tab and
 * action buttons reach the matching module's ShowTab or ActionBtnClick through a switch on that
 * same string.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {
    /// <summary>
    /// Sets every listed system's animation from its module: power equal to exactly 1 means on, and
    /// any other value (0, 2, -1) means off. ANN is set on without looking at its power. Each call
    /// goes through UpdateAnim, so the flag fields and the animators end up matching.
    /// </summary>
    private void SetInitialAnimStates () {
		///Power Plant 1
		if (powerPlant1.mod.power == 1) {
			// mod.id must equal one of UpdateAnim's case labels; an id with no matching case is
			// skipped silently and that system's animation keeps its current state.
			UpdateAnim(powerPlant1.mod.id, true);
		} else {
			UpdateAnim(powerPlant1.mod.id, false);
		}

		///Power Plant 2
		if (powerPlant2.mod.power == 1) {
			UpdateAnim(powerPlant2.mod.id, true);
		} else {
			UpdateAnim(powerPlant2.mod.id, false);
		}

		///Power Dist
		if (powerdist.mod.power == 1) {
			UpdateAnim(powerdist.mod.id, true);
		} else {
			UpdateAnim(powerdist.mod.id, false);
		}

		///ANN
		/// Change this value based in the MAIN manager, for now is alway ON by default
		UpdateAnim(ann.mod.id, true);

		///Battery 1
		if (battery1.mod.power == 1) {
			UpdateAnim(battery1.mod.id, true);
		} else {
			UpdateAnim(battery1.mod.id, false);
		}

		///Battery2
		if (battery2.mod.power == 1) {
			UpdateAnim(battery2.mod.id, true);
		} else {
			UpdateAnim(battery2.mod.id, false);
		}

		///Battery 3
		if (battery3.mod.power == 1) {
			UpdateAnim(battery3.mod.id, true);
		} else {
			UpdateAnim(battery3.mod.id, false);
		}

		///Storage Control
		if (storageControl.mod.power == 1) {
			UpdateAnim(storageControl.mod.id, true);
		} else {
			UpdateAnim(storageControl.mod.id, false);
		}

		///Bio Monitor
		if (bioMonitor.mod.power == 1) {
			UpdateAnim(bioMonitor.mod.id, true);
		} else {
			UpdateAnim(bioMonitor.mod.id, false);
		}

		///Hull Monitor
		UpdateAnim("HULLMONITOR", true);
		//# si la nave esta bien = mod y modulos
		if (hullMonitor.mod.power == 1) {
			// The unconditional "HULLMONITOR" call just above sets the main flag true and
			// re-pushes the five segment flags as they stand. Whether this power-based call then
			// overrides that depends on which UpdateAnim case hullMonitor.mod.id matches.
			UpdateAnim(hullMonitor.mod.id, true);
		} else {
			UpdateAnim(hullMonitor.mod.id, false);
		}

		//## si el modulo esta bien
		if (hullMonitor.module1_health == 5000) {
			// A segment counts as healthy only at exactly 5000; 4999 or any other value turns
			// HULLMONITOR1 off. The four checks below repeat this test for segments 2 to 5.
			UpdateAnim("HULLMONITOR1", true);
		} else {
			UpdateAnim("HULLMONITOR1", false);
		}

		if (hullMonitor.module2_health == 5000) {
			UpdateAnim("HULLMONITOR2", true);
		} else {
			UpdateAnim("HULLMONITOR2", false);
		}

		if (hullMonitor.module3_health == 5000) {
			UpdateAnim("HULLMONITOR3", true);
		} else {
			UpdateAnim("HULLMONITOR3", false);
		}

		if (hullMonitor.module4_health == 5000) {
			UpdateAnim("HULLMONITOR4", true);
		} else {
			UpdateAnim("HULLMONITOR4", false);
		}

		if (hullMonitor.module5_health == 5000) {
			UpdateAnim("HULLMONITOR5", true);
		} else {
			UpdateAnim("HULLMONITOR5", false);
		}

		///Life Support
		if (lifeSupport.mod.power == 1) {
			UpdateAnim(lifeSupport.mod.id, true);
		} else {
			UpdateAnim(lifeSupport.mod.id, false);
		}

		///Plantation
		if (plantation.mod.power == 1) {
			UpdateAnim(plantation.mod.id, true);
		} else {
			UpdateAnim(plantation.mod.id, false);
		}

		///O2 Generator
		if (o2Generator.mod.power == 1) {
			UpdateAnim(o2Generator.mod.id, true);
		} else {
			UpdateAnim(o2Generator.mod.id, false);
		}

		///CO2 Reclaimer
		if (co2Reclaimer.mod.power == 1) {
			UpdateAnim(co2Reclaimer.mod.id, true);
		} else {
			UpdateAnim(co2Reclaimer.mod.id, false);
		}

	}

	/// <summary>
	/// Copies the animators' current "On" bools back into the flag fields for one group: 0 is
	/// power, 1 is storage, 2 is the monitors, 3 is life support and 4 is plants and air. Any other
	/// index does nothing. Case 2 stores only the main hull monitor flag; the five segment flags
	/// change only through UpdateAnim.
	/// </summary>
	public void SaveAnimStates (int moduleIndex) {
		switch (moduleIndex) {

		/// PowerPlant 1, PowerPlant 2, PowerDist
		case 0:
			animSwPowerPlant1 = animPowerPlant1.GetBool("On");
			animSwPowerPlant2 = animPowerPlant2.GetBool("On");
			animSwPowerDist	= animPowerDist.GetBool("On");
			break;

		/// ANN, Battery1, Battery2, Battery3, StorageControl
		case 1:
			animSwAnn = animAnn.GetBool("On");
			animSwBattery1 = animBattery1.GetBool("On");
			animSwBattery2 = animBattery2.GetBool("On");
			animSwBattery3 = animBattery3.GetBool("On");
			animSwStorage = animStorageControl.GetBool("On");
			break;

		/// BioMonitor, HullMoitor
		case 2:
			animSwBioMonitor = animBioMonitor.GetBool("On");
			animSwHullMonitor = animHullMonitor.GetBool("On");
			break;

		/// Life Support
		case 3:
			animSwLifeSupport = animLifeSupport.GetBool("On");
			break;

		/// Plantation, O2Generator, CO2Reclaimer
		case 4:
			animSwPlantation = animPlantation.GetBool("On");
			animSwO2Generator = animO2Generator.GetBool("On");
			animSwCO2Reclaimer = animCO2Reclaimer.GetBool("On");
			break;

		}
	}

	/// <summary>
	/// The mirror of SaveAnimStates for the same group indexes. Calling Save(i) and later Load(i)
	/// puts the group's animators back to what they showed at save time.
	/// </summary>
	public void LoadAnimStates (int moduleIndex) {
		// Recorded before the switch, so the index is kept even when it is outside 0 to 4 and no
		// animator is touched.
		currentModuleIndex = moduleIndex;
		switch (moduleIndex) {

		/// PowerPlant 1, PowerPlant 2, PowerDist
		case 0:
			animPowerPlant1.SetBool("On", animSwPowerPlant1);
			animPowerPlant2.SetBool("On", animSwPowerPlant2);
			animPowerDist.SetBool("On", animSwPowerDist);
			break;

		/// ANN, Battery1, Battery2, Battery3, StorageControl
		case 1:
			animAnn.SetBool("On", animSwAnn);
			animBattery1.SetBool("On", animSwBattery1);
			animBattery2.SetBool("On", animSwBattery2);
			animBattery3.SetBool("On", animSwBattery3);
			animStorageControl.SetBool("On", animSwStorage);
			break;

		/// BioMonitor, HullMoitor
		case 2:
			animBioMonitor.SetBool("On", animSwBioMonitor);
			animHullMonitor.SetBool("On", animSwHullMonitor);
			break;

		/// Life Support
		case 3:
			animLifeSupport.SetBool("On", animSwLifeSupport);
			break;

		/// Plantation, O2Generator, CO2Reclaimer
		case 4:
			animPlantation.SetBool("On", animSwPlantation);
			animO2Generator.SetBool("On", animSwO2Generator);
			animCO2Reclaimer.SetBool("On", animSwCO2Reclaimer);
			break;

		}
	}

	/// <summary>
	/// Updates the animator for the system selected by its ID
	/// USE system and animators ID as STRING
	/// </summary>
	/// <param name="system">System ID.</param>
	/// <param name="state">Animation state.</param>
	public void UpdateAnim (string system, bool state) {
		// Each case stores the state in the flag first and then pushes that flag to the animator.
		// This keeps the field and the Animator equal, which SaveAnimStates and LoadAnimStates
		// depend on. An unknown id matches no case and changes nothing.
		switch (system) {
		///Power Plant 1
		case "POWERPLANT1":
			animSwPowerPlant1 = state;
			animPowerPlant1.SetBool("On", animSwPowerPlant1);
			break;

		///Power Plant 2
		case "POWERPLANT2":
			animSwPowerPlant2 = state;
			animPowerPlant2.SetBool("On", animSwPowerPlant2);
			break;

		///Power Dist
		case "POWERDIST":
			animSwPowerDist = state;
			animPowerDist.SetBool("On", animSwPowerDist);
			break;

		///ANN
		case "ANN":
			animSwAnn = state;
			animAnn.SetBool("On", animSwAnn);
			break;

		///Battery 1
		case "BATTERY1":
			animSwBattery1 = state;
			animBattery1.SetBool("On", animSwBattery1);
			break;

		///Battery2
		case "BATTERY2":
			animSwBattery2 = state;
			animBattery2.SetBool("On", animSwBattery2);
			break;

		///Battery 3
		case "BATTERY3":
			animSwBattery3 = state;
			animBattery3.SetBool("On", animSwBattery3);
			break;

		///Storage Control
		case "STORAGE":
			animSwStorage = state;
			animStorageControl.SetBool("On", animSwStorage);
			break;

		///Bio Monitor
		case "BIOMONITOR":
			animSwBioMonitor = state;
			animBioMonitor.SetBool("On", animSwBioMonitor);
			break;

		///Hull Monitor
		case "HULLMONITOR":
			// Besides setting the main flag, this case re-sends the five segment flags without
			// changing them. Toggling the main hull monitor therefore also re-syncs each segment
			// animator to its stored value.
			animSwHullMonitor = state;
			animHullMonitor.SetBool("On", animSwHullMonitor);
			animHullMonitor1.SetBool("On", animSwHullMonitor1);
			animHullMonitor2.SetBool("On", animSwHullMonitor2);
			animHullMonitor3.SetBool("On", animSwHullMonitor3);
			animHullMonitor4.SetBool("On", animSwHullMonitor4);
			animHullMonitor5.SetBool("On", animSwHullMonitor5);
			break;
		case "HULLMONITOR1":
			animSwHullMonitor1 = state;
			animHullMonitor1.SetBool("On", animSwHullMonitor1);
			break;
		case "HULLMONITOR2":
			animSwHullMonitor2 = state;
			animHullMonitor2.SetBool("On", animSwHullMonitor2);
			break;
		case "HULLMONITOR3":
			animSwHullMonitor3 = state;
			animHullMonitor3.SetBool("On", animSwHullMonitor3);
			break;
		case "HULLMONITOR4":
			animSwHullMonitor4 = state;
			animHullMonitor4.SetBool("On", animSwHullMonitor4);
			break;
		case "HULLMONITOR5":
			animSwHullMonitor5 = state;
			animHullMonitor5.SetBool("On", animSwHullMonitor5);
			break;

		///Life Support
		case "LIFESUPPORT":
			animSwLifeSupport = state;
			animLifeSupport.SetBool("On", animSwLifeSupport);
			break;

		///Plantation
		case "PLANTATION":
			animSwPlantation = state;
			animPlantation.SetBool("On", animSwPlantation);
			break;

		///O2 Generator
		case "O2GENERATOR":
			animSwO2Generator = state;
			animO2Generator.SetBool("On", animSwO2Generator);
			break;

		///CO2 Reclaimer
		case "CO2RECLAIMER":
			animSwCO2Reclaimer = state;
			animCO2Reclaimer.SetBool("On", animSwCO2Reclaimer);
			break;
		}
	}
    /// <summary>
    /// currentDetail must already hold the selected system, because OpenCloseDiagrams reads it to
    /// pick the diagram panel. Clearing detailInBg here means a later close runs the full teardown.
    /// CurrentDetailSchemeUpdate runs last, after the panels are active and the flags are set.
    /// </summary>
    private void OpenDetailWindow () {
		pnlShade.SetActive(true);
		pnlDetailWindow.SetActive(true);
		SoundManager.instance.PlaySound("warning_efx");
		OpenCloseDiagrams(true);
		detailOpen = true;
		detailInBg = false;
		CurrentDetailSchemeUpdate();
	}

	/// <summary>
	/// "NULL" is a string sentinel, not a null reference. A click on the shade closes the window
	/// only while some system is selected.
	/// </summary>
	private void ShadeClick () {
		if (currentDetail != "NULL")
		CloseDetailWindow();
	}
	/// <summary>
	/// When the detail is not in the background, the full teardown runs. The diagram is hidden
	/// before currentDetail is reset, because OpenCloseDiagrams reads currentDetail and would match
	/// no case after the reset. When detailInBg is true, the panels, shade and selection stay as
	/// they are, and only the window below is hidden.
	/// </summary>
	private void CloseDetailWindow () {
		if (!detailInBg) {
			HideDetailPanels();
			OpenCloseDiagrams(false);
			pnlShade.SetActive(false);
			currentDetail = "NULL";
			currentDetailAction = "NULL";
			SoundManager.instance.PlaySound("warning_efx");
		}
		///If the detail is in BG then only close the PNL
		pnlDetailWindow.SetActive(false);
		detailOpen = false;
	}

	/// <summary>
	/// Several ids share one panel: POWERPLANT1 and 2 use the power plant diagram, BATTERY1 to 3
	/// use the battery diagram, and CRYOCHAMBER1 to 3 use the cryo diagram. "NULL" or any unlisted
	/// id leaves every panel unchanged.
	/// </summary>
	private void OpenCloseDiagrams (bool state) {
		switch (currentDetail) 
		{
		case "POWERPLANT1":
			pnlDetailPowerPlant.SetActive(state);
			break;
		case "POWERPLANT2":
			pnlDetailPowerPlant.SetActive(state);
			break;
		case "POWERDIST":
			pnlDetailPowerDist.SetActive(state);
			break;
		case "ANN":
			pnlDetailAnn.SetActive(state);
			break;
		case "BATTERY1":
			pnlDetailBattery.SetActive(state);
			break;
		case "BATTERY2":
			pnlDetailBattery.SetActive(state);
			break;	
		case "BATTERY3":
			pnlDetailBattery.SetActive(state);
			break;
		case "STORAGE":
			pnlDetailStorage.SetActive(state);
			break;
		case "BIOMONITOR":
			pnlDetailBioMonitor.SetActive(state);
			break;
		case "HULLMONITOR":
			pnlDetailHullMonitor.SetActive(state);
			break;
		case "TANKMONITOR":
			pnlDetailTankMonitor.SetActive(state);
			break;
		case "FUELCELLMONITOR":
			pnlDetailFuelCellMonitor.SetActive(state);
			break;
		case "LIFESUPPORT":
			pnlDetailLifeSupport.SetActive(state);
			break;
		case "CRYOCHAMBER1":
			pnlDetailCryoChamber.SetActive(state);
			break;
		case "CRYOCHAMBER2":
			pnlDetailCryoChamber.SetActive(state);
			break;
		case "CRYOCHAMBER3":
			pnlDetailCryoChamber.SetActive(state);
			break;
		case "PLANTATION":
			pnlDetailPlantation.SetActive(state);
			break;
		case "O2GENERATOR":
			pnlDetailO2Generator.SetActive(state);
			break;
		case "CO2RECLAIMER":
			pnlDetailCO2Reclaimer.SetActive(state);
			break;
		}
	}

	#region Window Buttons
	/// <summary>
	/// Writes the integer "State" parameter of the indicator animator. Which values are valid
	/// depends on that animator's controller.
	/// </summary>
	public void DetailIndicatorAnim (int val) {
		animImgIndicator.SetInteger("State", val);
	}

	public void DetailIndicator2Anim (int val) {
		animImgIndicator2.SetInteger("State", val);
	}

	/// <summary>
	/// The four Show methods pass an index that is the tab's position in the module's tabs array:
	/// INFO 0, MCHECK 1, ONOFF 2, ADDON 3. currentTab is set even if ShowDetailTab then refuses the
	/// tab.
	/// </summary>
	private void ShowDetailInfo () {
		currentTab = "INFO";
		ShowDetailTab(currentTab, 0);
	}
	private void ShowDetailMaintenance () {
		currentTab = "MCHECK";
		ShowDetailTab(currentTab, 1);
	}
	private void ShowDetailOnOff () {
		currentTab = "ONOFF";
		ShowDetailTab(currentTab, 2);
	}
	private void ShowDetailAddon () {
		currentTab = "ADDON";
		ShowDetailTab(currentTab, 3);
	}
	/// <summary>
	/// Restyles the four tab buttons: the active tab gets its Over sprite, and each other tab gets
	/// its Up sprite when tabsIndex[i] is 1 or the disabled sprite otherwise. tabsIndex needs at
	/// least four entries. Index 0 is never read, so the info button is never shown disabled. The
	/// description panel is shown and the addon panel hidden first, so every non-ADDON tab ends
	/// with the description visible. For example, tabs {1,0,1,1} on "ONOFF" gives InfoUp, disabled,
	/// OnOffOver and AddonUp.
	/// </summary>
	public void NavigateDetailTab (string tabName, int[] tabsIndex) {
		///Hide Addon panel if it's displayed
		pnlDetailDesc.SetActive(true);
		pnlDetailAddon.SetActive(false);
		///Navigates between tabs
		switch (tabName) {
		case "INFO":
			///Update button animations & sprites
			pnlDetailBtnTab1.image.overrideSprite = spBtnTabInfoOver;
			// INFO is active here, so each of the other three buttons is checked against its own
			// tabs entry.
			if (tabsIndex[1] == 1) {
				pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
			} else {
				pnlDetailBtnTab2.image.overrideSprite = spBtnTabDisabled;
			}

			if (tabsIndex[2] == 1) {
				pnlDetailBtnTab3.image.overrideSprite = spBtnTabOnOffUp;
			} else {
				pnlDetailBtnTab3.image.overrideSprite = spBtnTabDisabled;
			}
			if (tabsIndex[3] == 1) {
				pnlDetailBtnTab4.image.overrideSprite = spBtnTabAddonUp;
			} else {
				pnlDetailBtnTab4.image.overrideSprite = spBtnTabDisabled;
			}
			break;
		case "MCHECK":
			pnlDetailBtnTab1.image.overrideSprite = spBtnTabInfoUp;
			pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckOver;
			// MCHECK is the active tab, so its own entry is not tested; only tabs 3 and 4 can show
			// as disabled.
			if (tabsIndex[2] == 1) {
				pnlDetailBtnTab3.image.overrideSprite = spBtnTabOnOffUp;
			} else {
				pnlDetailBtnTab3.image.overrideSprite = spBtnTabDisabled;
			}
			if (tabsIndex[3] == 1) {
				pnlDetailBtnTab4.image.overrideSprite = spBtnTabAddonUp;
			} else {
				pnlDetailBtnTab4.image.overrideSprite = spBtnTabDisabled;
			}
			break;
		case "ONOFF":
			pnlDetailBtnTab1.image.overrideSprite = spBtnTabInfoUp;
			if (tabsIndex[1] == 1) {
				pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
			} else {
				pnlDetailBtnTab2.image.overrideSprite = spBtnTabDisabled;
			}
			pnlDetailBtnTab3.image.overrideSprite = spBtnTabOnOffOver;
			if (tabsIndex[3] == 1) {
				pnlDetailBtnTab4.image.overrideSprite = spBtnTabAddonUp;
			} else {
				pnlDetailBtnTab4.image.overrideSprite = spBtnTabDisabled;
			}
			break;
		case "ADDON":
			///Hide description & show Addon panel
			pnlDetailDesc.SetActive(false);
			pnlDetailAddon.SetActive(true);
			pnlDetailBtnTab1.image.overrideSprite = spBtnTabInfoUp;
			if (tabsIndex[1] == 1) {
				pnlDetailBtnTab2.image.overrideSprite = spBtnTabMcheckUp0;
			} else {
				pnlDetailBtnTab2.image.overrideSprite = spBtnTabDisabled;
			}
			if (tabsIndex[2] == 1) {
				pnlDetailBtnTab3.image.overrideSprite = spBtnTabOnOffUp;
			} else {
				pnlDetailBtnTab3.image.overrideSprite = spBtnTabDisabled;
			}
			pnlDetailBtnTab4.image.overrideSprite = spBtnTabAddonOver;
			break;
		}
	}
	/// <summary>
	/// The option text is keyed on currentDetail, for example "ANN_ADDON_1", while the sprites are
	/// keyed on the id parameter, so the two should name the same system. The sprite path is
	/// "Sprites/addon_" + id + "_" + option number + state digit. For example, id "ANN" with addon2
	/// = 1 loads "Sprites/addon_ANN_21", and any addon value other than 1 uses digit 0. If no such
	/// asset exists, Resources.Load returns null and the Image falls back to its base sprite.
	/// </summary>
	public void SetDetailAddonIcons (string id, int addon1, int addon2, int addon3) {
		///Set option text
		pnlDetailAddonOp1Txt.text = GetDesc(currentDetail+"_ADDON_1", string.Empty);
		pnlDetailAddonOp2Txt.text = GetDesc(currentDetail+"_ADDON_2", string.Empty);
		pnlDetailAddonOp3Txt.text = GetDesc(currentDetail+"_ADDON_3", string.Empty);
		
		///Set option images (using resources because this only happens in the detail window)
		if (addon1 == 1) {
			pnlDetailAddonOp1Img.overrideSprite = Resources.Load<Sprite>("Sprites/addon_"+id+"_11");
		} else {
			pnlDetailAddonOp1Img.overrideSprite = Resources.Load<Sprite>("Sprites/addon_"+id+"_10");
		}
		
		if (addon2 == 1) {
			pnlDetailAddonOp2Img.overrideSprite = Resources.Load<Sprite>("Sprites/addon_"+id+"_21");
		} else {
			pnlDetailAddonOp2Img.overrideSprite = Resources.Load<Sprite>("Sprites/addon_"+id+"_20");
		}
		
		if (addon3 == 1) {
			pnlDetailAddonOp3Img.overrideSprite = Resources.Load<Sprite>("Sprites/addon_"+id+"_31");
		} else {
			pnlDetailAddonOp3Img.overrideSprite = Resources.Load<Sprite>("Sprites/addon_"+id+"_30");
		}
	}
	/// <summary>
	/// currentDetailAction is set before the module's action handler is dispatched, so the handler
	/// runs with this addon selected. UpdateResources runs afterwards, so the inventory display is
	/// refreshed after the action. Addon2Click and Addon3Click follow the same order.
	/// </summary>
	private void Addon1Click () {
		currentDetailAction = "ADDON1";
		DetailActionBtnClick();
		/// Update inventory value changed by button action
		UpdateResources();
	}
	
	private void Addon2Click () {
		currentDetailAction = "ADDON2";
		DetailActionBtnClick();
		/// Update inventory value changed by button action
		UpdateResources();
	}
	
	private void Addon3Click () {
		currentDetailAction = "ADDON3";
		DetailActionBtnClick();
		/// Update inventory value changed by button action
		UpdateResources();
	}
	#endregion

	#region Diagram Menu Control
	/// <summary>
	/// Navigates between tabs of the current module  by  tabname(string)
	/// Also have the tabs array  data  and the index of that tab for the
	/// detail windows generation.
	/// </summary>
	/// <param name="TabName">Tab name.</param>
	/// <param name="index">Tab index.</param>
	public void ShowDetailTab (string TabName, int index) {
		// A tab opens only when the selected module's tabs[index] equals 1. For a disabled tab,
		// neither the module's ShowTab nor the button sprites change. index must be inside the
		// module's tabs array. When currentDetail is "NULL" or unlisted, nothing happens. The
		// module's ShowTab runs before NavigateDetailTab restyles the buttons.
		switch (currentDetail) 
		{
		/// POWER PLANT 1
		case "POWERPLANT1" :
			if (powerPlant1.mod.tabs[index] == 1) {
				powerPlant1.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, powerPlant1.mod.tabs);
			}
			break;
		
		/// POWER PLANT 2
		case "POWERPLANT2" :
			if (powerPlant2.mod.tabs[index] == 1) {
				powerPlant2.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, powerPlant2.mod.tabs);
			}
			break;
		
		/// POWER DIST
		case "POWERDIST" :
			if (powerdist.mod.tabs[index] == 1) {
				powerdist.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, powerdist.mod.tabs);
			}
			break;

		/// ANN
		case "ANN" :
			if (ann.mod.tabs[index] == 1) {
				ann.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, ann.mod.tabs);
			}
			break;

		/// BATTERY 1
		case "BATTERY1" :
			if (battery1.mod.tabs[index] == 1) {
				battery1.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, battery1.mod.tabs);
			}
			break;
			
		///BATTERY 2
		case "BATTERY2" :
			if (battery2.mod.tabs[index] == 1) {
				battery2.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, battery2.mod.tabs);
			}
			break;

		///BATTERY 3
		case "BATTERY3" :
			if (battery3.mod.tabs[index] == 1) {
				battery3.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, battery3.mod.tabs);
			}
			break;

		/// STORAGE CONTROL
		case "STORAGE" :
			if (storageControl.mod.tabs[index] == 1) {
				storageControl.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, storageControl.mod.tabs);
			}
			break;
			
		/// BIO MONITOR
		case "BIOMONITOR" :
			if (bioMonitor.mod.tabs[index] == 1) {
				bioMonitor.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, bioMonitor.mod.tabs);
			}
			break;
			
		/// HULL MONITOR
		case "HULLMONITOR" :
			if (hullMonitor.mod.tabs[index] == 1) {
				hullMonitor.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, hullMonitor.mod.tabs);
			}
			break;

		/// TANK MONITOR
		case "TANKMONITOR":
			if (tankMonitor.mod.tabs[index] == 1) {
				tankMonitor.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, tankMonitor.mod.tabs);
			}
			break;

		/// FUEL CELL MONITOR
		case "FUELCELLMONITOR":
			if (fuelCellMonitor.mod.tabs[index] == 1) {
				// The tank monitor, fuel cell monitor and cryo chambers have tabs and actions here
				// but no case in UpdateAnim, so they have no on/off animation in this class.
				fuelCellMonitor.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, fuelCellMonitor.mod.tabs);
			}
			break;

	/// CRYO CHAMBER 1
	case "CRYOCHAMBER1" :
			if (cryoChamber1.mod.tabs[index] == 1) {
				cryoChamber1.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, cryoChamber1.mod.tabs);
			}
			break;

	/// CRYO CHAMBER 2
	case "CRYOCHAMBER2" :
			if (cryoChamber2.mod.tabs[index] == 1) {
				cryoChamber2.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, cryoChamber2.mod.tabs);
			}
			break;

	/// CRYO CHAMBER 3
	case "CRYOCHAMBER3" :
			if (cryoChamber3.mod.tabs[index] == 1) {
				cryoChamber3.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, cryoChamber3.mod.tabs);
			}
			break;

		/// LIFE SUPPORT
		case "LIFESUPPORT":
			if (lifeSupport.mod.tabs[index] == 1) {
				lifeSupport.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, lifeSupport.mod.tabs);
			}
			break;

		/// PLANTATION
		case "PLANTATION" :
			if (plantation.mod.tabs[index] == 1) {
				plantation.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, plantation.mod.tabs);
			}
			break;
			
		/// O2 GENERATOR
		case "O2GENERATOR":
			if (o2Generator.mod.tabs[index] == 1) {
				o2Generator.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, o2Generator.mod.tabs);
			}
			break;
			
		/// CO2 RECLAIMER
		case "CO2RECLAIMER" :
			if (co2Reclaimer.mod.tabs[index] == 1) {
				co2Reclaimer.mod.ShowTab(TabName);
				/// Navigate between the detail tabs
				NavigateDetailTab(TabName, co2Reclaimer.mod.tabs);
			}
			break;

		}
	}
	#endregion

	#region Action Buttons
	/// <summary>
	/// Calls the action button behavior from the module detail
	/// </summary>
	public void DetailActionBtnClick () {
		// Sends the click to the selected module's ActionBtnClick. It covers the same ids as
		// ShowDetailTab, and when currentDetail is "NULL" nothing is dispatched. Callers such as
		// the addon buttons set currentDetailAction before calling it.
		switch (currentDetail) 
		{
		/// POWER PLANT 1 -----------------------------------------------------
		case "POWERPLANT1" :
			powerPlant1.mod.ActionBtnClick();
			break;
		// POWER PLANT 2 -----------------------------------------------------
		case "POWERPLANT2" :
			powerPlant2.mod.ActionBtnClick();
			break;
		/// POWER DIST -----------------------------------------------------
		case "POWERDIST" :
			powerdist.mod.ActionBtnClick();
			break;		
		/// ANN ----------------------------------------------------------
		case "ANN" :
			ann.mod.ActionBtnClick();
			break;		
		/// BATTERY 1 ----------------------------------------------------
		case "BATTERY1" :
			battery1.mod.ActionBtnClick();
			break;
		/// BATTERY 2 ----------------------------------------------------
		case "BATTERY2" :
			battery2.mod.ActionBtnClick();
			break;
		/// BATTERY 3 ----------------------------------------------------
		case "BATTERY3" :
			battery3.mod.ActionBtnClick();
			break;
		/// STORAGE CONTROL ----------------------------------------------
		case "STORAGE" :
			storageControl.mod.ActionBtnClick();
			break;		
		/// BIO MONITOR --------------------------------------------------
		case "BIOMONITOR" :
			bioMonitor.mod.ActionBtnClick();
			break;		
		/// HULL MONITOR -------------------------------------------------
		case "HULLMONITOR" :
			hullMonitor.mod.ActionBtnClick();
			break;
		/// TANK MONITOR -------------------------------------------------
		case "TANKMONITOR":
			tankMonitor.mod.ActionBtnClick();
			break;
			
		/// FUEL CELL MONITOR --------------------------------------------
		case "FUELCELLMONITOR":
			fuelCellMonitor.mod.ActionBtnClick();
			break;
		/// CYROCHAMBER 1 ------------------------------------------------
		case "CRYOCHAMBER1":
			cryoChamber1.mod.ActionBtnClick();
			break;
		/// CYROCHAMBER 2 ------------------------------------------------
		case "CRYOCHAMBER2":
			cryoChamber2.mod.ActionBtnClick();
			break;
		/// CRYOCHAMBER 3 ------------------------------------------------
		case "CRYOCHAMBER3":
			cryoChamber3.mod.ActionBtnClick();
			break;
		/// LIFE SUPPORT -------------------------------------------------
		case "LIFESUPPORT":
			lifeSupport.mod.ActionBtnClick();
			break;
			
		/// PLANTATION ---------------------------------------------------
		case "PLANTATION" :
			plantation.mod.ActionBtnClick();
			break;	
		/// O2 GENERATOR -------------------------------------------------
		case "O2GENERATOR":
			o2Generator.mod.ActionBtnClick();
			break;	
		/// CO2 RECLAIMER ------------------------------------------------
		case "CO2RECLAIMER" :
			co2Reclaimer.mod.ActionBtnClick();
			break;
		}
	}
	#endregion
}
