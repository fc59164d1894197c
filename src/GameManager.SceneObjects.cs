/*
 * Connects the game manager to its scene. It looks up the UI texts, images, buttons, sliders and
 * panels by their hierarchy names and caches them in fields. It wires button clicks and slider
 * changes to the manager's handlers, creates one script object per subsystem button, and loads the
 * sprites that the detail window and objectives use. All of this happens in a single method,
 * GetGameObjects, which must run before any of these fields is read. GameObject.Find searches only
 * active objects, so every named panel must be active when the method runs and can be hidden only
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Call this once, early. UnityEvent.AddListener adds a subscriber without replacing earlier
	/// ones, so a second call would run every click and slider handler twice. A second call would
	/// also replace each subsystem script object with a fresh one. Any name that is missing or
	/// inactive makes Find return null, and the chained GetComponent then throws a
	/// NullReferenceException. That aborts every assignment after it, so the failing name is the
	/// first field left unset.
	/// </summary>
	public void GetGameObjects(){

		//Texts
		txtLog = GameObject.Find("TxtTitleLog").GetComponent<Text>(); 
		// These header texts are only cached here and get no listener. If a name is wrong, the
		// method stops at that line and none of the menus below are set up.
		txtMission = GameObject.Find("TxtMissionDay").GetComponent<Text>(); 
		txtMemory = GameObject.Find("TxtMemory").GetComponent<Text>(); 
		txtPoint = GameObject.Find("TxtPoint").GetComponent<Text>(); 
		txtPointGen = GameObject.Find("TxtPointGen").GetComponent<Text>(); 
		txtComponent = GameObject.Find("TxtComponent").GetComponent<Text>(); 
		txtElectricity = GameObject.Find("TxtElectricity").GetComponent<Text>(); 
		txtElectricityGen = GameObject.Find("TxtElectricityGen").GetComponent<Text>(); 

		//engineering menu
		btnMenu = GameObject.Find("BtnMenu").GetComponent<Button>(); btnMenu.onClick.AddListener(OpenOptionWindow);

		// All three buttons are found before their Animators are read, because each Animator
		// lookup goes through the button field. Each Animator must sit on the same GameObject as
		// its button. A missing Animator does not throw here; it fails only when the field is
		// first used.
		btnPowerPlant1 = GameObject.Find("BtnPowerPlant1").GetComponent<Button>(); 
		btnPowerPlant2= GameObject.Find("BtnPowerPlant2").GetComponent<Button>(); 
		btnPowerDist = GameObject.Find("BtnPowerDist").GetComponent<Button>(); 
		animPowerPlant1 = btnPowerPlant1.GetComponent<Animator>(); 
		animPowerPlant2 = btnPowerPlant2.GetComponent<Animator>(); 
		animPowerDist = btnPowerDist.GetComponent<Animator>(); 
		// These listeners are registered before the script objects on the next lines exist. That
		// is harmless: this method runs synchronously on the main thread, so no click can be
		// dispatched before it returns and the objects are created.
		btnPowerPlant1.onClick.AddListener(BtnPowerPlant1Click); btnPowerPlant2.onClick.AddListener(BtnPowerPlant2Click); btnPowerDist.onClick.AddListener(BtnPowerDistClick);
		// The constructor argument matches the button's numeric suffix, so 1 pairs with
		// BtnPowerPlant1 and 2 with BtnPowerPlant2. The batteries and cryo chambers below follow
		// the same rule with 1 to 3.
		powerPlant1 = new PowerPlantScript (1);
		powerPlant2 = new PowerPlantScript (2);
		// There is a single power distribution object, so its constructor takes no index.
		powerdist = new PowerDistScript();

		// The storage group repeats the engineering pattern: find the buttons, then read an
		// Animator from each, then add one click handler per button, then create the script
		// objects.
		btnAnn = GameObject.Find("BtnAnn").GetComponent<Button>(); 
		btnBattery1 = GameObject.Find("BtnBattery1").GetComponent<Button>(); 
		btnBattery2 = GameObject.Find("BtnBattery2").GetComponent<Button>(); 
		btnBattery3 = GameObject.Find("BtnBattery3").GetComponent<Button>(); 
		btnStorageControl = GameObject.Find("BtnStorageControl").GetComponent<Button>(); 
		animAnn = btnAnn.GetComponent<Animator>(); 
		animBattery1 = btnBattery1.GetComponent<Animator>(); 
		animBattery2 = btnBattery2.GetComponent<Animator>(); 
		animBattery3 = btnBattery3.GetComponent<Animator>(); 
		animStorageControl = btnStorageControl.GetComponent<Animator>(); 
		// Five separate handlers are used, one per button, rather than one shared handler with a
		// parameter.
		btnAnn.onClick.AddListener(BtnAnnClick); btnBattery1.onClick.AddListener(BtnBattery1Click); btnBattery2.onClick.AddListener(BtnBattery2Click); btnBattery3.onClick.AddListener(BtnBattery3Click); btnStorageControl.onClick.AddListener(BtnStorageControlClick);
		ann = new AnnScript();
		// Indices 1, 2 and 3 follow the BtnBattery1 to BtnBattery3 names, one BatteryScript per
		// button.
		battery1 = new BatteryScript(1);
		battery2 = new BatteryScript(2);
		battery3 = new BatteryScript(3);
		storageControl = new StorageControlScript();

		//shield menu
		btnBioMonitor = GameObject.Find("BtnBioMonitor").GetComponent<Button>(); 
		// Four monitor buttons are found here. Below, Animators are read only from the bio and
		// hull monitor buttons. The tank and fuel cell monitor buttons get click handlers but no
		// Animator field.
		btnHullMonitor = GameObject.Find("BtnHullMonitor").GetComponent<Button>(); 
		btnTankMonitor = GameObject.Find("BtnTankMonitor").GetComponent<Button>(); 
		btnFuelCellMonitor = GameObject.Find("BtnFuelCellMonitor").GetComponent<Button>(); 
		// The monitor script objects are created before the Animator lookups. Nothing in between
		// depends on them, so the order within this group does not matter.
		bioMonitor = new BioMonitorScript ();
		hullMonitor = new HullMonitorScript();
		tankMonitor = new ExternalTankMonitor ();
		fuelCellMonitor = new FuelCellMonitor ();
		animBioMonitor = btnBioMonitor.GetComponent<Animator>(); 
		animHullMonitor = btnHullMonitor.GetComponent<Animator>(); 
		// The hull monitor panel has five image slots, Img1 to Img5. Each has an Animator read
		// further down, so these five assignments must come first.
		pnlDetailHullMonitorImg1 = GameObject.Find("PnlDetailHullMonitorImg1").GetComponent<Image>(); 
		pnlDetailHullMonitorImg2 = GameObject.Find("PnlDetailHullMonitorImg2").GetComponent<Image>(); 
		pnlDetailHullMonitorImg3 = GameObject.Find("PnlDetailHullMonitorImg3").GetComponent<Image>(); 
		pnlDetailHullMonitorImg4 = GameObject.Find("PnlDetailHullMonitorImg4").GetComponent<Image>(); 
		pnlDetailHullMonitorImg5 = GameObject.Find("PnlDetailHullMonitorImg5").GetComponent<Image>(); 
		// The repair button inside the hull detail panel calls BtnHullRepair directly. It is the
		// only hull detail control with a listener added here.
		pnlDetailHullMonitorBtn = GameObject.Find("PnlDetailHullMonitorBtn").GetComponent<Button>(); pnlDetailHullMonitorBtn.onClick.AddListener(BtnHullRepair);
		// There are six texts, Txt0 to Txt5, against five images, so Txt0 has no matching image
		// slot.
		pnlDetailHullMonitorTxt0 = GameObject.Find("PnlDetailHullMonitorTxt0").GetComponent<Text>(); 
		pnlDetailHullMonitorTxt1 = GameObject.Find("PnlDetailHullMonitorTxt1").GetComponent<Text>(); 
		pnlDetailHullMonitorTxt2 = GameObject.Find("PnlDetailHullMonitorTxt2").GetComponent<Text>(); 
		pnlDetailHullMonitorTxt3 = GameObject.Find("PnlDetailHullMonitorTxt3").GetComponent<Text>(); 
		pnlDetailHullMonitorTxt4 = GameObject.Find("PnlDetailHullMonitorTxt4").GetComponent<Text>(); 
		pnlDetailHullMonitorTxt5 = GameObject.Find("PnlDetailHullMonitorTxt5").GetComponent<Text>(); 
		// Each Animator is read from the image found above with the same number. Reordering these
		// lines before the image lookups would dereference an unassigned field.
		animHullMonitor1 = pnlDetailHullMonitorImg1.GetComponent<Animator>(); 
		animHullMonitor2 = pnlDetailHullMonitorImg2.GetComponent<Animator>(); 
		animHullMonitor3 = pnlDetailHullMonitorImg3.GetComponent<Animator>(); 
		animHullMonitor4 = pnlDetailHullMonitorImg4.GetComponent<Animator>(); 
		animHullMonitor5 = pnlDetailHullMonitorImg5.GetComponent<Animator>();  
		// The four shield menu buttons each get their own handler. The tank and fuel cell monitors
		// are reachable only through these clicks, since they have no Animator.
		btnBioMonitor.onClick.AddListener(BtnBioMonitorClick); btnHullMonitor.onClick.AddListener(BtnHullMonitorClick); btnTankMonitor.onClick.AddListener(BtnTankMonitorClick); btnFuelCellMonitor.onClick.AddListener(BtnFuelCellMonitorClick);

		//life support menu
		btnCryoChamber1 = GameObject.Find("BtnCryoChamber1").GetComponent<Button>(); 
		// Only BtnLifeSupport gets an Animator in this group. The three cryo chamber buttons are
		// used for clicks alone.
		btnCryoChamber2 = GameObject.Find("BtnCryoChamber2").GetComponent<Button>(); 
		btnCryoChamber3 = GameObject.Find("BtnCryoChamber3").GetComponent<Button>(); 
		btnLifeSupport = GameObject.Find("BtnLifeSupport").GetComponent<Button>(); 
		animLifeSupport = btnLifeSupport.GetComponent<Animator>(); 
		btnCryoChamber1.onClick.AddListener(BtnCryoChamber1Click); btnCryoChamber2.onClick.AddListener(BtnCryoChamber2Click); btnCryoChamber3.onClick.AddListener(BtnCryoChamber3Click); btnLifeSupport.onClick.AddListener(BtnLifeSupportClick);
		// The indices 1 to 3 follow the BtnCryoChamber suffixes, one CryoChamberScript per button.
		cryoChamber1 = new CryoChamberScript(1);
		cryoChamber2 = new CryoChamberScript(2);
		cryoChamber3 = new CryoChamberScript(3);
		lifeSupport= new LifeSupportScript();

		// The plantation, O2 generator and CO2 reclaimer buttons follow the same find, create,
		// animate and listen pattern as the other groups.
		btnPlantation = GameObject.Find("BtnPlantation").GetComponent<Button>(); 
		btnO2Generator = GameObject.Find("BtnO2Generator").GetComponent<Button>(); 
		btnCO2Reclaimer = GameObject.Find("BtnCO2Reclaimer").GetComponent<Button>(); 
		plantation = new PlantationScript();
		o2Generator = new O2GeneratorScript();
		co2Reclaimer = new CO2ReclaimerScript ();
		animPlantation = btnPlantation.GetComponent<Animator>(); 
		animO2Generator = btnO2Generator.GetComponent<Animator>(); 
		animCO2Reclaimer = btnCO2Reclaimer.GetComponent<Animator>(); 
		// The CO2 reclaimer button is wired to BtnCo2ReclaimerClick, written with a lower-case
		// "o2". The handler name must match that spelling exactly.
		btnPlantation.onClick.AddListener(BtnPlantationClick); btnO2Generator.onClick.AddListener(BtnO2GeneratorClick); btnCO2Reclaimer.onClick.AddListener(BtnCo2ReclaimerClick);

		//Indicator imgs
		imgIndicator = GameObject.Find("ImgIndicator").GetComponent<Image>(); animImgIndicator =  imgIndicator.GetComponent<Animator>(); 
		// Each indicator image has its Animator read on the same line, right after the image is
		// assigned, so the lookup can never run against an unset field.
		imgIndicator2 = GameObject.Find("ImgIndicator2").GetComponent<Image>(); animImgIndicator2 =  imgIndicator2.GetComponent<Animator>(); 

		//detail panel
		pnlShade = GameObject.Find("PanelShade"); 
		// PanelShade is stored as a GameObject, not as a component, so the field gives access to
		// the whole object. Its separate button, PanelShadeBtn, is what sends clicks to
		// ShadeClick.
		pnlShadeBtn = GameObject.Find("PanelShadeBtn").GetComponent<Button>(); pnlShadeBtn.onClick.AddListener(ShadeClick);
		// PanelDetail and every child panel found after it must be active at this moment, or Find
		// returns null for them.
		pnlDetailWindow = GameObject.Find("PanelDetail"); 
		pnlDetailTitle = GameObject.Find("PnlDetailTitle").GetComponent<Text>(); 
		pnlDetailTxtRel = GameObject.Find("PnlDetailTxtRel").GetComponent<Text>(); 
		// The add-on section has three option slots, each with a text, an image and a button. The
		// slot numbers map one to one onto Addon1Click to Addon3Click below.
		pnlDetailAddon = GameObject.Find("PnlDetailAddon"); 
		pnlDetailAddonOp1Txt = GameObject.Find("PnlDetailAddonOp1Txt").GetComponent<Text>(); 
		pnlDetailAddonOp2Txt = GameObject.Find("PnlDetailAddonOp2Txt").GetComponent<Text>(); 
		pnlDetailAddonOp3Txt = GameObject.Find("PnlDetailAddonOp3Txt").GetComponent<Text>(); 
		pnlDetailAddonOp1Img = GameObject.Find("PnlDetailAddonOp1Img").GetComponent<Image>(); 
		pnlDetailAddonOp2Img = GameObject.Find("PnlDetailAddonOp2Img").GetComponent<Image>(); 
		pnlDetailAddonOp3Img = GameObject.Find("PnlDetailAddonOp3Img").GetComponent<Image>(); 
		pnlDetailAddonOp1Btn = GameObject.Find("PnlDetailAddonOp1Btn").GetComponent<Button>(); 
		pnlDetailAddonOp2Btn = GameObject.Find("PnlDetailAddonOp2Btn").GetComponent<Button>(); 
		pnlDetailAddonOp3Btn = GameObject.Find("PnlDetailAddonOp3Btn").GetComponent<Button>(); 
		// Each option button gets its own handler, so slot 2 always runs Addon2Click regardless of
		// which add-on the slot shows.
		pnlDetailAddonOp1Btn.onClick.AddListener(Addon1Click);pnlDetailAddonOp2Btn.onClick.AddListener(Addon2Click); pnlDetailAddonOp3Btn.onClick.AddListener(Addon3Click);
		pnlDetailDesc = GameObject.Find("PnlDetailDesc"); 
		pnlDetailDescTxt = GameObject.Find("PnlDetailDescTxt").GetComponent<Text>(); 
		// Three close buttons are found here and the next two lines. All three call the same
		// CloseDetailWindow, so closing behaves the same whichever one is pressed.
		pnlDetailBtnClose = GameObject.Find("PnlDetailBtnClose").GetComponent<Button>(); pnlDetailBtnClose.onClick.AddListener(CloseDetailWindow);
		pnlDetailBtnClose2 = GameObject.Find("PnlDetailBtnClose2").GetComponent<Button>(); 
		pnlDetailBtnClose3 = GameObject.Find("PnlDetailBtnClose3").GetComponent<Button>();  pnlDetailBtnClose2.onClick.AddListener(CloseDetailWindow); pnlDetailBtnClose3.onClick.AddListener(CloseDetailWindow);
		// Four tab buttons map in order to ShowDetailInfo, ShowDetailMaintenance, ShowDetailOnOff
		// and ShowDetailAddon. This matches the info, mcheck, onoff and addon tab sprites loaded
		// further down.
		pnlDetailBtnTab1 = GameObject.Find("PnlDetailBtnTab1").GetComponent<Button>(); 
		pnlDetailBtnTab2 = GameObject.Find("PnlDetailBtnTab2").GetComponent<Button>(); 
		pnlDetailBtnTab3 = GameObject.Find("PnlDetailBtnTab3").GetComponent<Button>(); 
		pnlDetailBtnTab4 = GameObject.Find("PnlDetailBtnTab4").GetComponent<Button>(); 
		pnlDetailBtnTab1.onClick.AddListener(ShowDetailInfo);pnlDetailBtnTab2.onClick.AddListener(ShowDetailMaintenance);pnlDetailBtnTab3.onClick.AddListener(ShowDetailOnOff); pnlDetailBtnTab4.onClick.AddListener(ShowDetailAddon);
		// The cost section holds a title, four value texts and one action button. Only the button
		// has a listener, which is DetailActionBtnClick.
		pnlDetailCost = GameObject.Find("PnlDetailCost"); 
		pnlDetailCostTitle = GameObject.Find("PnlDetailCostTitle").GetComponent<Text>(); 
		pnlDetailCostVal1 = GameObject.Find("PnlDetailCostVal1").GetComponent<Text>(); 
		pnlDetailCostVal2 = GameObject.Find("PnlDetailCostVal2").GetComponent<Text>(); 
		pnlDetailCostVal3 = GameObject.Find("PnlDetailCostVal3").GetComponent<Text>(); 
		pnlDetailCostVal4 = GameObject.Find("PnlDetailCostVal4").GetComponent<Text>(); 
		pnlDetailCostBtn = GameObject.Find("PnlDetailCostBtn").GetComponent<Button>(); 	pnlDetailCostBtn.onClick.AddListener(DetailActionBtnClick);
		// The requirement section has two rows. Each row is stored as a GameObject plus its value
		// text.
		pnlDetailReq = GameObject.Find("PnlDetailReq"); 
		pnlDetailReqTitle = GameObject.Find("PnlDetailReqTitle").GetComponent<Text>(); 
		pnlDetailReqPnl1 = GameObject.Find("PnlDetailReqPnl1"); 
		pnlDetailReqPnl1Val = GameObject.Find("PnlDetailReqPnl1Val").GetComponent<Text>(); 
		pnlDetailReqPnl2 = GameObject.Find("PnlDetailReqPnl2"); 
		pnlDetailReqPnl2Val = GameObject.Find("PnlDetailReqPnl2Val").GetComponent<Text>(); 
		// The progress section's button is wired to DetailCancelBtnClick. It is separate from the
		// cost section's action button.
		pnlDetailProg = GameObject.Find("PnlDetailProg"); 
		pnlDetailProgTitle = GameObject.Find("PnlDetailProgTitle").GetComponent<Text>(); 
		pnlDetailProgImg = GameObject.Find("PnlDetailProgImg").GetComponent<Image>(); 
		pnlDetailProgVal = GameObject.Find("PnlDetailProgVal").GetComponent<Text>(); 
		pnlDetailProgBtn = GameObject.Find("PnlDetailProgBtn").GetComponent<Button>(); 	pnlDetailProgBtn.onClick.AddListener(DetailCancelBtnClick);
		// The stats section has four rows. Each row is stored as its GameObject plus a parameter
		// text and a value text.
		pnlDetailStat = GameObject.Find("PnlDetailStat"); 
		pnlDetailStatTitle = GameObject.Find("PnlDetailStatTitle").GetComponent<Text>(); 
		pnlDetailStatPnl1 = GameObject.Find("PnlDetailStatPnl1"); 
		pnlDetailStatPnl1Param = GameObject.Find("PnlDetailStatPnl1Param").GetComponent<Text>(); 
		pnlDetailStatPnl1Val = GameObject.Find("PnlDetailStatPnl1Val").GetComponent<Text>(); 
		pnlDetailStatPnl2 = GameObject.Find("PnlDetailStatPnl2"); 
		pnlDetailStatPnl2Param = GameObject.Find("PnlDetailStatPnl2Param").GetComponent<Text>(); 
		pnlDetailStatPnl2Val = GameObject.Find("PnlDetailStatPnl2Val").GetComponent<Text>(); 
		pnlDetailStatPnl3 = GameObject.Find("PnlDetailStatPnl3"); 
		pnlDetailStatPnl3Param = GameObject.Find("PnlDetailStatPnl3Param").GetComponent<Text>(); 
		pnlDetailStatPnl3Val = GameObject.Find("PnlDetailStatPnl3Val").GetComponent<Text>(); 
		pnlDetailStatPnl4 = GameObject.Find("PnlDetailStatPnl4"); 
		pnlDetailStatPnl4Param = GameObject.Find("PnlDetailStatPnl4Param").GetComponent<Text>(); 
		pnlDetailStatPnl4Val = GameObject.Find("PnlDetailStatPnl4Val").GetComponent<Text>();
		// The power plant detail image is the only sub-panel image here with an Animator. It is
		// read from the image just assigned.
		pnlDetailPowerPlant = GameObject.Find("PnlDetailPowerPlant"); 
		pnlDetailPowerPlantImg = GameObject.Find("PnlDetailPowerPlantImg").GetComponent<Image>(); 
		pnlDetailPowerPlantImgAnim = pnlDetailPowerPlantImg.GetComponent<Animator>();
		// The per-subsystem detail panels from here to the O2 generator are kept only as
		// GameObjects. Each of them must also be active when this runs.
		pnlDetailPowerDist = GameObject.Find("PnlDetailPowerDist"); 
		pnlDetailStorage = GameObject.Find("PnlDetailStorage"); 
		pnlDetailBattery = GameObject.Find("PnlDetailBattery");
		pnlDetailAnn = GameObject.Find("PnlDetailAnn");
		pnlDetailBioMonitor = GameObject.Find("PnlDetailBioMonitor");
		pnlDetailHullMonitor = GameObject.Find("PnlDetailHullMonitor");
		pnlDetailTankMonitor = GameObject.Find("PnlDetailTankMonitor");
		pnlDetailFuelCellMonitor = GameObject.Find("PnlDetailFuelCellMonitor");
		pnlDetailLifeSupport = GameObject.Find("PnlDetailLifeSupport");
		pnlDetailCryoChamber = GameObject.Find("PnlDetailCryoChamber");
		pnlDetailPlantation = GameObject.Find("PnlDetailPlantation");
		pnlDetailCO2Reclaimer = GameObject.Find("PnlDetailCO2Reclaimer");
		pnlDetailO2Generator = GameObject.Find("PnlDetailO2Generator");


		//Detail window sprites
		spBtnTabInfoUp = Resources.Load<Sprite>("Sprites/btn_tab_info_up");
		// Resources.Load looks the path up under a Resources folder, without a file extension.
		// Unlike Find, it returns null on a miss instead of throwing, so a wrong sprite path goes
		// unnoticed here. It only shows later as an empty image where the sprite is applied.
		spBtnTabInfoOver = Resources.Load<Sprite>("Sprites/btn_tab_info_over");
		// The maintenance tab has two up sprites, 0 and 1, against one over sprite. The other tabs
		// have one of each, and a single disabled sprite is loaded for all tabs.
		spBtnTabMcheckUp0 = Resources.Load<Sprite>("Sprites/btn_tab_mcheck_up0");
		spBtnTabMcheckUp1 = Resources.Load<Sprite>("Sprites/btn_tab_mcheck_up1");
		spBtnTabMcheckOver = Resources.Load<Sprite>("Sprites/btn_tab_mcheck_over");
		spBtnTabOnOffUp = Resources.Load<Sprite>("Sprites/btn_tab_onoff_up");
		spBtnTabOnOffOver= Resources.Load<Sprite>("Sprites/btn_tab_onoff_over");
		spBtnTabAddonUp= Resources.Load<Sprite>("Sprites/btn_tab_addon_up");
		spBtnTabAddonOver = Resources.Load<Sprite>("Sprites/btn_tab_addon_over");
		spBtnTabDisabled= Resources.Load<Sprite>("Sprites/btn_tab_disabled");

		// The power distribution panel has four images and eight texts. The texts pair up as 0
		// with 00 and 01, 1 with 11, 2 with 22, and 3 alone.
		powerDistImg0= GameObject.Find("PowerDistImg0").GetComponent<Image>();
		powerDistImg1= GameObject.Find("PowerDistImg1").GetComponent<Image>();
		powerDistImg2= GameObject.Find("PowerDistImg2").GetComponent<Image>();
		powerDistImg3= GameObject.Find("PowerDistImg3").GetComponent<Image>();
		powerDistTxt0= GameObject.Find("PowerDistTxt0").GetComponent<Text>();
		powerDistTxt00= GameObject.Find("PowerDistTxt00").GetComponent<Text>();
		powerDistTxt01= GameObject.Find("PowerDistTxt01").GetComponent<Text>();
		powerDistTxt1= GameObject.Find("PowerDistTxt1").GetComponent<Text>();
		powerDistTxt11= GameObject.Find("PowerDistTxt11").GetComponent<Text>();
		powerDistTxt2= GameObject.Find("PowerDistTxt2").GetComponent<Text>();
		powerDistTxt22= GameObject.Find("PowerDistTxt22").GetComponent<Text>();
		powerDistTxt3= GameObject.Find("PowerDistTxt3").GetComponent<Text>();

		// The four power distribution cell buttons are only cached here. This method adds no
		// listener to them.
		powerDistCellBtn1 = GameObject.Find ("PowerDistCellBtn1").GetComponent<Button> ();
		powerDistCellBtn2 = GameObject.Find ("PowerDistCellBtn2").GetComponent<Button> ();
		powerDistCellBtn3 = GameObject.Find ("PowerDistCellBtn3").GetComponent<Button> ();
		powerDistCellBtn4 = GameObject.Find ("PowerDistCellBtn4").GetComponent<Button> ();


		// The storage panel has four image and text pairs, 0 to 3, plus an extra text, TxtX.
		detailStorageImg0 = GameObject.Find("DetailStorageImg0").GetComponent<Image>();
		detailStorageImg1 = GameObject.Find("DetailStorageImg1").GetComponent<Image>();
		detailStorageImg2 = GameObject.Find("DetailStorageImg2").GetComponent<Image>();
		detailStorageImg3 = GameObject.Find("DetailStorageImg3").GetComponent<Image>();
		detailStorageTxtX = GameObject.Find("DetailStorageTxtX").GetComponent<Text>();
		detailStorageTxt0 = GameObject.Find("DetailStorageTxt0").GetComponent<Text>();
		detailStorageTxt1 = GameObject.Find("DetailStorageTxt1").GetComponent<Text>();
		detailStorageTxt2 = GameObject.Find("DetailStorageTxt2").GetComponent<Text>();
		detailStorageTxt3 = GameObject.Find("DetailStorageTxt3").GetComponent<Text>();

		// Eleven scheme icon sprites, 00 to 10, are loaded into separate fields rather than an
		// array. Any code choosing among them needs its own mapping to these field names.
		detailBatteryIcon00= Resources.Load<Sprite>("Sprites/detail_scheme_icon00");
		detailBatteryIcon01= Resources.Load<Sprite>("Sprites/detail_scheme_icon01");
		detailBatteryIcon02= Resources.Load<Sprite>("Sprites/detail_scheme_icon02");
		detailBatteryIcon03= Resources.Load<Sprite>("Sprites/detail_scheme_icon03");
		detailBatteryIcon04= Resources.Load<Sprite>("Sprites/detail_scheme_icon04");
		detailBatteryIcon05= Resources.Load<Sprite>("Sprites/detail_scheme_icon05");
		detailBatteryIcon06= Resources.Load<Sprite>("Sprites/detail_scheme_icon06");
		detailBatteryIcon07= Resources.Load<Sprite>("Sprites/detail_scheme_icon07");
		detailBatteryIcon08= Resources.Load<Sprite>("Sprites/detail_scheme_icon08");
		detailBatteryIcon09= Resources.Load<Sprite>("Sprites/detail_scheme_icon09");
		detailBatteryIcon10= Resources.Load<Sprite>("Sprites/detail_scheme_icon10");

		// The life support panel has four image and text pairs, 0 to 3.
		detailSupportImg0 = GameObject.Find("DetailSupportImg0").GetComponent<Image>();
		detailSupportImg1 = GameObject.Find("DetailSupportImg1").GetComponent<Image>();
		detailSupportImg2 = GameObject.Find("DetailSupportImg2").GetComponent<Image>();
		detailSupportImg3 = GameObject.Find("DetailSupportImg3").GetComponent<Image>();
		detailSupportTxt0 = GameObject.Find("DetailSupportTxt0").GetComponent<Text>();
		detailSupportTxt1 = GameObject.Find("DetailSupportTxt1").GetComponent<Text>();
		detailSupportTxt2 = GameObject.Find("DetailSupportTxt2").GetComponent<Text>();
		detailSupportTxt3 = GameObject.Find("DetailSupportTxt3").GetComponent<Text>();
		// Each of the three cryo rows has one image and two texts, Txt and Txt1, in the same order
		// for rows 1, 2 and 3.
		detailSupportCryo1Img = GameObject.Find("DetailSupportCryo1Img").GetComponent<Image>();
		detailSupportCryo1Txt = GameObject.Find("DetailSupportCryo1Txt").GetComponent<Text>();
		detailSupportCryo1Txt1 = GameObject.Find("DetailSupportCryo1Txt1").GetComponent<Text>();
		detailSupportCryo2Img = GameObject.Find("DetailSupportCryo2Img").GetComponent<Image>();
		detailSupportCryo2Txt = GameObject.Find("DetailSupportCryo2Txt").GetComponent<Text>();
		detailSupportCryo2Txt1 = GameObject.Find("DetailSupportCryo2Txt1").GetComponent<Text>();
		detailSupportCryo3Img = GameObject.Find("DetailSupportCryo3Img").GetComponent<Image>();
		detailSupportCryo3Txt = GameObject.Find("DetailSupportCryo3Txt").GetComponent<Text>();
		detailSupportCryo3Txt1 = GameObject.Find("DetailSupportCryo3Txt1").GetComponent<Text>();


		//Ann panel texts

		pnlDetailAnnTxt011 = GameObject.Find("PnlDetailAnnTxt011").GetComponent<Text>();
		// The Ann panel texts are paired. Names run from 011 to 182, with two-digit prefixes 01 to
		// 18 each followed by a 1 and a 2. That gives 36 fields in 18 pairs.
		pnlDetailAnnTxt012= GameObject.Find("PnlDetailAnnTxt012").GetComponent<Text>();
		pnlDetailAnnTxt021= GameObject.Find("PnlDetailAnnTxt021").GetComponent<Text>();
		pnlDetailAnnTxt022= GameObject.Find("PnlDetailAnnTxt022").GetComponent<Text>();
		pnlDetailAnnTxt031= GameObject.Find("PnlDetailAnnTxt031").GetComponent<Text>();
		pnlDetailAnnTxt032= GameObject.Find("PnlDetailAnnTxt032").GetComponent<Text>();
		pnlDetailAnnTxt041= GameObject.Find("PnlDetailAnnTxt041").GetComponent<Text>();
		pnlDetailAnnTxt042= GameObject.Find("PnlDetailAnnTxt042").GetComponent<Text>();
		pnlDetailAnnTxt051= GameObject.Find("PnlDetailAnnTxt051").GetComponent<Text>();
		pnlDetailAnnTxt052= GameObject.Find("PnlDetailAnnTxt052").GetComponent<Text>();
		pnlDetailAnnTxt061= GameObject.Find("PnlDetailAnnTxt061").GetComponent<Text>();
		pnlDetailAnnTxt062= GameObject.Find("PnlDetailAnnTxt062").GetComponent<Text>();
		pnlDetailAnnTxt071= GameObject.Find("PnlDetailAnnTxt071").GetComponent<Text>();
		pnlDetailAnnTxt072= GameObject.Find("PnlDetailAnnTxt072").GetComponent<Text>();
		pnlDetailAnnTxt081= GameObject.Find("PnlDetailAnnTxt081").GetComponent<Text>();
		pnlDetailAnnTxt082= GameObject.Find("PnlDetailAnnTxt082").GetComponent<Text>();
		pnlDetailAnnTxt091= GameObject.Find("PnlDetailAnnTxt091").GetComponent<Text>();
		pnlDetailAnnTxt092= GameObject.Find("PnlDetailAnnTxt092").GetComponent<Text>();
		pnlDetailAnnTxt101= GameObject.Find("PnlDetailAnnTxt101").GetComponent<Text>();
		pnlDetailAnnTxt102= GameObject.Find("PnlDetailAnnTxt102").GetComponent<Text>();
		pnlDetailAnnTxt111= GameObject.Find("PnlDetailAnnTxt111").GetComponent<Text>();
		pnlDetailAnnTxt112= GameObject.Find("PnlDetailAnnTxt112").GetComponent<Text>();
		pnlDetailAnnTxt121= GameObject.Find("PnlDetailAnnTxt121").GetComponent<Text>();
		pnlDetailAnnTxt122= GameObject.Find("PnlDetailAnnTxt122").GetComponent<Text>();
		pnlDetailAnnTxt131= GameObject.Find("PnlDetailAnnTxt131").GetComponent<Text>();
		pnlDetailAnnTxt132= GameObject.Find("PnlDetailAnnTxt132").GetComponent<Text>();
		pnlDetailAnnTxt141= GameObject.Find("PnlDetailAnnTxt141").GetComponent<Text>();
		pnlDetailAnnTxt142= GameObject.Find("PnlDetailAnnTxt142").GetComponent<Text>();
		pnlDetailAnnTxt151= GameObject.Find("PnlDetailAnnTxt151").GetComponent<Text>();
		pnlDetailAnnTxt152= GameObject.Find("PnlDetailAnnTxt152").GetComponent<Text>();
		pnlDetailAnnTxt161= GameObject.Find("PnlDetailAnnTxt161").GetComponent<Text>();
		pnlDetailAnnTxt162= GameObject.Find("PnlDetailAnnTxt162").GetComponent<Text>();
		pnlDetailAnnTxt171= GameObject.Find("PnlDetailAnnTxt171").GetComponent<Text>();
		pnlDetailAnnTxt172= GameObject.Find("PnlDetailAnnTxt172").GetComponent<Text>();
		pnlDetailAnnTxt181= GameObject.Find("PnlDetailAnnTxt181").GetComponent<Text>();
		pnlDetailAnnTxt182= GameObject.Find("PnlDetailAnnTxt182").GetComponent<Text>();

		//bio monitor panel vars
		detailBioMonitorImg0= GameObject.Find("DetailBioMonitorImg0").GetComponent<Image>();
		// The bio monitor has four image and text pairs, 0 to 3.
		detailBioMonitorImg1= GameObject.Find("DetailBioMonitorImg1").GetComponent<Image>();
		detailBioMonitorImg2= GameObject.Find("DetailBioMonitorImg2").GetComponent<Image>();
		detailBioMonitorImg3= GameObject.Find("DetailBioMonitorImg3").GetComponent<Image>();
		detailBioMonitorTxt0= GameObject.Find("DetailBioMonitorTxt0").GetComponent<Text>();
		detailBioMonitorTxt1= GameObject.Find("DetailBioMonitorTxt1").GetComponent<Text>();
		detailBioMonitorTxt2= GameObject.Find("DetailBioMonitorTxt2").GetComponent<Text>();
		detailBioMonitorTxt3= GameObject.Find("DetailBioMonitorTxt3").GetComponent<Text>();
		// Only two outer sprites are loaded, c1 and c3. Any code that swaps them has these two to
		// choose from.
		detailBioMonitorOuter1= Resources.Load<Sprite>("Sprites/detail_biomonitor_outerc1");
		detailBioMonitorOuter3= Resources.Load<Sprite>("Sprites/detail_biomonitor_outerc3");
		// The oxygen, carbon and food readouts are each an image and text pair.
		detailBioMonitorOxygenImg= GameObject.Find("DetailBioMonitorOxygenImg").GetComponent<Image>();
		detailBioMonitorOxygenTxt= GameObject.Find("DetailBioMonitorOxygenTxt").GetComponent<Text>();
		detailBioMonitorCarbonImg= GameObject.Find("DetailBioMonitorCarbonImg").GetComponent<Image>();
		detailBioMonitorCarbonTxt= GameObject.Find("DetailBioMonitorCarbonTxt").GetComponent<Text>();
		detailBioMonitorFoodImg= GameObject.Find("DetailBioMonitorFoodImg").GetComponent<Image>();
		detailBioMonitorFoodTxt= GameObject.Find("DetailBioMonitorFoodTxt").GetComponent<Text>();

		//tank monitor panel vars
		pnlDetailTankMonitorImg1= GameObject.Find("PnlDetailTankMonitorImg1").GetComponent<Image>();
		// The tank monitor mirrors the hull monitor's five image slots, but has five texts, 1 to
		// 5, and no Animators.
		pnlDetailTankMonitorImg2= GameObject.Find("PnlDetailTankMonitorImg2").GetComponent<Image>();
		pnlDetailTankMonitorImg3= GameObject.Find("PnlDetailTankMonitorImg3").GetComponent<Image>();
		pnlDetailTankMonitorImg4= GameObject.Find("PnlDetailTankMonitorImg4").GetComponent<Image>();
		pnlDetailTankMonitorImg5= GameObject.Find("PnlDetailTankMonitorImg5").GetComponent<Image>();
		pnlDetailTankMonitorTxt1= GameObject.Find("PnlDetailTankMonitorTxt1").GetComponent<Text>();
		pnlDetailTankMonitorTxt2= GameObject.Find("PnlDetailTankMonitorTxt2").GetComponent<Text>();
		pnlDetailTankMonitorTxt3= GameObject.Find("PnlDetailTankMonitorTxt3").GetComponent<Text>();
		pnlDetailTankMonitorTxt4= GameObject.Find("PnlDetailTankMonitorTxt4").GetComponent<Text>();
		pnlDetailTankMonitorTxt5= GameObject.Find("PnlDetailTankMonitorTxt5").GetComponent<Text>();


		//fuel cell monitor panel vars
		pnlDetailFuelCellMonitorBtn1 = GameObject.Find("PnlDetailFuelCellMonitorBtn1").GetComponent<Button>(); 
		// The four fuel cell buttons map to ChangeStateFuelCell1 to ChangeStateFuelCell4 by their
		// number.
		pnlDetailFuelCellMonitorBtn2 = GameObject.Find("PnlDetailFuelCellMonitorBtn2").GetComponent<Button>(); 
		pnlDetailFuelCellMonitorBtn3 = GameObject.Find("PnlDetailFuelCellMonitorBtn3").GetComponent<Button>(); 
		pnlDetailFuelCellMonitorBtn4 = GameObject.Find("PnlDetailFuelCellMonitorBtn4").GetComponent<Button>(); 
		pnlDetailFuelCellMonitorTxt1= GameObject.Find("PnlDetailFuelCellMonitorTxt1").GetComponent<Text>();
		pnlDetailFuelCellMonitorTxt2= GameObject.Find("PnlDetailFuelCellMonitorTxt2").GetComponent<Text>();
		pnlDetailFuelCellMonitorTxt3= GameObject.Find("PnlDetailFuelCellMonitorTxt3").GetComponent<Text>();
		pnlDetailFuelCellMonitorTxt4= GameObject.Find("PnlDetailFuelCellMonitorTxt4").GetComponent<Text>();
		pnlDetailFuelCellMonitorBtn1.onClick.AddListener(ChangeStateFuelCell1);
		pnlDetailFuelCellMonitorBtn2.onClick.AddListener(ChangeStateFuelCell2);
		pnlDetailFuelCellMonitorBtn3.onClick.AddListener(ChangeStateFuelCell3);
		pnlDetailFuelCellMonitorBtn4.onClick.AddListener(ChangeStateFuelCell4);

		//life support panels

		pnlDetailCryoImg1= GameObject.Find("PnlDetailCryoImg1").GetComponent<Image>();
		// The cryo detail panel has five numbered image and text pairs, 1 to 5.
		pnlDetailCryoImg2= GameObject.Find("PnlDetailCryoImg2").GetComponent<Image>();
		pnlDetailCryoImg3= GameObject.Find("PnlDetailCryoImg3").GetComponent<Image>();
		pnlDetailCryoImg4= GameObject.Find("PnlDetailCryoImg4").GetComponent<Image>();
		pnlDetailCryoImg5= GameObject.Find("PnlDetailCryoImg5").GetComponent<Image>();
		pnlDetailCryoTxt1= GameObject.Find("PnlDetailCryoTxt1").GetComponent<Text>();
		pnlDetailCryoTxt2= GameObject.Find("PnlDetailCryoTxt2").GetComponent<Text>();
		pnlDetailCryoTxt3= GameObject.Find("PnlDetailCryoTxt3").GetComponent<Text>();
		pnlDetailCryoTxt4= GameObject.Find("PnlDetailCryoTxt4").GetComponent<Text>();
		pnlDetailCryoTxt5= GameObject.Find("PnlDetailCryoTxt5").GetComponent<Text>();

		// The plantation detail has five texts, 0 to 4, one image and one slider.
		pnlDetailPlantationImg= GameObject.Find("PnlDetailPlantationImg").GetComponent<Image>();
		pnlDetailPlantationTxt0= GameObject.Find("PnlDetailPlantationTxt0").GetComponent<Text>();
		pnlDetailPlantationTxt1= GameObject.Find("PnlDetailPlantationTxt1").GetComponent<Text>();
		pnlDetailPlantationTxt2= GameObject.Find("PnlDetailPlantationTxt2").GetComponent<Text>();
		pnlDetailPlantationTxt3= GameObject.Find("PnlDetailPlantationTxt3").GetComponent<Text>();
		pnlDetailPlantationTxt4= GameObject.Find("PnlDetailPlantationTxt4").GetComponent<Text>();
		pnlDetailPlantationSlider = GameObject.Find("PnlDetailPlantationSlider").GetComponent<Slider>();
		// The lambda drops the float the slider passes, because ChangePlantationOutput takes no
		// argument. The listener fires on every value change, including changes made from code.
		pnlDetailPlantationSlider.onValueChanged.AddListener((float value)=>ChangePlantationOutput());

		// The O2 generator detail has four texts, 0 to 3, one image and one slider.
		pnlDetailO2GeneratorImg = GameObject.Find("PnlDetailO2GeneratorImg").GetComponent<Image>();
		pnlDetailO2GeneratorTxt0 = GameObject.Find("PnlDetailO2GeneratorTxt0").GetComponent<Text>();
		pnlDetailO2GeneratorTxt1 = GameObject.Find("PnlDetailO2GeneratorTxt1").GetComponent<Text>();
		pnlDetailO2GeneratorTxt2 = GameObject.Find("PnlDetailO2GeneratorTxt2").GetComponent<Text>();
		pnlDetailO2GeneratorTxt3 = GameObject.Find("PnlDetailO2GeneratorTxt3").GetComponent<Text>();
		pnlDetailO2GeneratorSlider = GameObject.Find("PnlDetailO2GeneratorSlider").GetComponent<Slider>();
		// The slider value is dropped here too; the lambda only adapts the float signature to the
		// no-argument ChangeO2GeneratorOutput.
		pnlDetailO2GeneratorSlider.onValueChanged.AddListener((float value)=>ChangeO2GeneratorOutput());

		// The CO2 reclaimer detail has the same layout as the O2 generator: an image, texts 0 to 3
		// and a slider.
		pnlDetailCO2ReclaimerImg= GameObject.Find("PnlDetailCO2ReclaimerImg").GetComponent<Image>();
		pnlDetailCO2ReclaimerTxt0= GameObject.Find("PnlDetailCO2ReclaimerTxt0").GetComponent<Text>();
		pnlDetailCO2ReclaimerTxt1= GameObject.Find("PnlDetailCO2ReclaimerTxt1").GetComponent<Text>();
		pnlDetailCO2ReclaimerTxt2= GameObject.Find("PnlDetailCO2ReclaimerTxt2").GetComponent<Text>();
		pnlDetailCO2ReclaimerTxt3= GameObject.Find("PnlDetailCO2ReclaimerTxt3").GetComponent<Text>();
		pnlDetailCO2ReclaimerSlider = GameObject.Find("PnlDetailCO2ReclaimerSlider").GetComponent<Slider>();
		// As with the other two sliders, every value change calls ChangeCO2ReclaimerOutput without
		// passing the new value.
		pnlDetailCO2ReclaimerSlider.onValueChanged.AddListener((float value)=>ChangeCO2ReclaimerOutput());


		//Ann panels
		pnlAnn = GameObject.Find("PanelAnn"); 
		// PanelAnn and PanelMessage must be active here for Find to reach them and their children.
		btnAnnMsg = GameObject.Find("BtnAnnMsg").GetComponent<Button>(); 
		pnlMessage = GameObject.Find("PanelMessage"); 
		pnlMessageTxt = GameObject.Find("PnlMessageTxt").GetComponent<Text>(); 
		// The message box has two button rows: a yes/no row and an OK row. Each row is kept as a
		// GameObject with its buttons found separately.
		pnlMessagePnlYN = GameObject.Find("PnlMessagePnlYN"); 
		pnlMessageBtnYs = GameObject.Find("PnlMessageBtnYs").GetComponent<Button>(); 
		pnlMessageBtnNo = GameObject.Find("PnlMessageBtnNo").GetComponent<Button>(); 
		pnlMessagePnlOK = GameObject.Find("PnlMessagePnlOK"); 
		pnlMessageBtnOk = GameObject.Find("PnlMessageBtnOk").GetComponent<Button>();
		// BtnAnnMsg opens the story box. Yes and No go to separate result handlers, and OK closes
		// the message box.
		btnAnnMsg.onClick.AddListener(ShowStoryBox);
		pnlMessageBtnYs.onClick.AddListener(ResponseBoxResultYs);
		pnlMessageBtnNo.onClick.AddListener(ResponseBoxResultNo);
		pnlMessageBtnOk.onClick.AddListener(CloseMessageBox);


		//option panel
		pnlOption = GameObject.Find("PanelOption"); 
		// PanelOption and its controls must also be active while this runs.
		btnOptionBackTo = GameObject.Find("BtnOptionBackTo").GetComponent<Button>(); 
		btnSave = GameObject.Find("BtnSave").GetComponent<Button>(); 
		btnSaveTxt = GameObject.Find("BtnSaveTxt").GetComponent<Text>(); 
		btnOptionClose = GameObject.Find("BtnOptionClose").GetComponent<Button>(); 
		sliderOptionSound = GameObject.Find("SliderSound").GetComponent<Slider>();
		sliderOptionMusic = GameObject.Find("SliderMusic").GetComponent<Slider>();
		// Both option sliders drop the passed value, so SoundSettingChange and MusicSettingChange
		// are called with no argument on every change.
		sliderOptionSound.onValueChanged.AddListener((float value)=> SoundSettingChange() );
		sliderOptionMusic.onValueChanged.AddListener((float value)=> MusicSettingChange() );
		btnOptionClose.onClick.AddListener(CloseOptionWindow); 
		// BackToTheMainMenu is also the handler for the game over panel's BtnOver below, so both
		// buttons run the same code.
		btnOptionBackTo.onClick.AddListener(BackToTheMainMenu); btnSave.onClick.AddListener(SaveGame);


		//end game
		pnlOver = GameObject.Find("PanelOver");
		// The end-game panel has two buttons, four numbered texts, a title text and a description
		// text. The restart button's label is cached separately as BtnRestartTxt.
		btnOver = GameObject.Find("BtnOver").GetComponent<Button>();
		btnRestart = GameObject.Find("BtnRestart").GetComponent<Button>();
		btnRestartTxt = GameObject.Find("BtnRestartTxt").GetComponent<Text>();
		pnlOverTxtTitle = GameObject.Find("PnlOverTxtTitle").GetComponent<Text>();
		pnlOverTxtDesc = GameObject.Find("PnlOverTxtDesc").GetComponent<Text>();
		pnlOverTxt1 = GameObject.Find("PnlOverTxt1").GetComponent<Text>();
		pnlOverTxt2 = GameObject.Find("PnlOverTxt2").GetComponent<Text>();
		pnlOverTxt3 = GameObject.Find("PnlOverTxt3").GetComponent<Text>();
		pnlOverTxt4 = GameObject.Find("PnlOverTxt4").GetComponent<Text>();
		// BtnOver reuses BackToTheMainMenu, and BtnRestart runs RestartGame.
		btnOver.onClick.AddListener(BackToTheMainMenu);btnRestart.onClick.AddListener(RestartGame);

		//help window

		pnlHelp = GameObject.Find("PanelHelp");
		// The help window has a title text, a body text and one close button, wired on the same
		// line to CloseHelpWindow.
		pnlHelpTitle = GameObject.Find("PnlHelpTitle").GetComponent<Text>();
		pnlHelpTxt = GameObject.Find("PnlHelpTxt").GetComponent<Text>();
		pnlHelpBtn = GameObject.Find("PnlHelpBtn").GetComponent<Button>(); pnlHelpBtn.onClick.AddListener(CloseHelpWindow);


		//objectives
		pnlObjTitle = GameObject.Find("TxtTitleObjectives").GetComponent<Text>();
		// The objectives section has three image and text slots under TxtTitleObjectives.
		pnlObj1Txt = GameObject.Find("PnlObj1Txt").GetComponent<Text>();
		pnlObj1Img = GameObject.Find("PnlObj1Img").GetComponent<Image>();
		pnlObj2Txt = GameObject.Find("PnlObj2Txt").GetComponent<Text>();
		pnlObj2Img = GameObject.Find("PnlObj2Img").GetComponent<Image>();
		pnlObj3Txt = GameObject.Find("PnlObj3Txt").GetComponent<Text>();
		pnlObj3Img = GameObject.Find("PnlObj3Img").GetComponent<Image>();
		// Only two objective sprites, 0 and 1, are loaded for the three image slots, so the slots
		// share them.
		pnlObjSp0 = Resources.Load<Sprite>("Sprites/rs_obj0");
		pnlObjSp1 = Resources.Load<Sprite>("Sprites/rs_obj1");
	}

}
