/*
 * Central game controller kept as one shared instance. It holds the run's mutable state: resource
 * amounts and their difference values, scores, objective states, alarm and notification flags,
 * animation switches and the mission day. It also holds references to UI panels, texts, buttons,
 * animators and sprites, and to the per-system scripts. Awake runs in this order: it claims the
 * static instance slot, applies application-wide run, frame-rate and sleep settings, records the
 * screen size, restores the saved language, then calls GetGameObjects followed by InitGame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Static, so Unity never serializes it. The first GameManager whose Awake runs fills it, and a
	/// later GameManager leaves it pointing at that first one.
	/// </summary>
	public static GameManager instance = null;

	/// <summary>
	/// Private and unserialized, so 44 stands until code changes it. The inspector cannot override
	/// it, unlike the public fields such as gameOver.
	/// </summary>
	private int finalDay = 44;
	/// <summary>
	/// Public fields like this one are serialized by Unity. A value saved in the scene or prefab
	/// therefore replaces the initializer written here.
	/// </summary>
	public bool gameOver = false;
	
	public int currentModuleIndex = 0;
					// -1 : closed, 0 : dmg ctrl, 1 : habit ctrl, 2 : medical, 3 : plantation
	private int sandbox = -1;
	/// <summary>
	/// Both indicator states start at -1, the same starting value as the three objective states and
	/// currentMsgIndex.
	/// </summary>
	private int detailIndicatorState = -1;
	private int detailIndicator2State = -1;
	/// <summary>
	/// Starts true, unlike the private flags further down (notifications, waitingResponse,
	/// tutorialOK, storyOpenned), which all start false.
	/// </summary>
	private bool storyCountOK = true;
	/// <summary>
	/// Public and serialized, so the scene value, not necessarily 0, is what Awake sees.
	/// </summary>
	public int loadingSceneIndex = 0;

	
	/// <summary>
	/// Awake overwrites this only when PlayerPrefs holds a LANGUAGE key; otherwise the serialized
	/// inspector value is kept.
	/// </summary>
	public string language;

	private int bioScale = 0;
	private int difficultyMultiplier = 0;

	private int savedGame = 0;
	private int reset_game = 0;

	private int highScore = 0;

	private int currentScore1 = 0;
	private int currentScore2 = 0;
	private int currentScore3 = 0;
	private int currentScore4 = 0;

	private int currentObjective = 0;
	private int currentObjectiveState1 = -1;
	private int currentObjectiveState2 = -1;
	private int currentObjectiveState3 = -1;

	private Text txtLog;

	/// <summary>
	/// Private, so every new manager starts with none of these notifications raised, regardless of
	/// scene data.
	/// </summary>
	private bool notifyAlarmCryo = false;
	private bool notifyAlarmMemory = false;
	private bool notifyLowReliability = false;
	private bool notifyAlarmHullDmg = false;

	/// <summary>
	/// Unlike notifyAlarmHullDmg just above, this is a public serialized int, so its starting value
	/// comes from the scene.
	/// </summary>
	public int alarmHullDmg;

	private bool waitingResponse = false;
	private bool tutorialOK = false;

	// Device resolution check
	public static int screenWidth, screenHeight;

	/// <summary>
	/// Private counters starting at zero. They restart at zero for each GameManager created and are
	/// not restored by serialization.
	/// </summary>
	private int secCounter = 0;
	private int resCounter = 0;
	
	private int storyCounter = 0;
	private bool storyOpenned = false;

	private int currentMsgIndex = -1;
	// -1 Default	 1 Desire to live		2 Location		3 Yellow warning		4 Replace life support system
	//				 5 Info support			6 Plantation	7 Plantation Solved 	8 Spacewalk  Main scene before it break
	//				 9 Spacewalk	in floorcutter		10 Curious 1		11 Curious 2		12 First aid
	//				13 Life support replace	14 Store product	15 Force purge 
	//				16 Electricity Gen OK	17 Cryo OK  	18 Hull dmg repair start



	// earth controller
	private int currentAlisonIndex = -1;

	private int electricityTotalGen = 0;		//	(zz)total produce amount of power
	private int electricityTotalCon = 0;		//	(zz)total consume amount of power
	
	
	/// <summary>
	/// Animation switch flags, all false at start. The hull monitor has a general flag plus five
	/// numbered ones that line up with animHullMonitor1 to animHullMonitor5 further down.
	/// </summary>
	private bool animSwPowerPlant1 = false;
	private bool animSwPowerPlant2 = false;
	private bool animSwPowerDist = false;
	
	private bool animSwStorage = false;
	
	private bool animSwAnn = false;
	
	private bool animSwBattery1 = false;
	private bool animSwBattery2 = false;
	private bool animSwBattery3 = false;
	
	private bool animSwBioMonitor = false;
	
	private bool animSwHullMonitor = false;
	private bool animSwHullMonitor1 = false;
	private bool animSwHullMonitor2 = false;
	private bool animSwHullMonitor3 = false;
	private bool animSwHullMonitor4 = false;
	private bool animSwHullMonitor5 = false;

	private bool animSwLifeSupport = false;
	private bool animSwCO2Reclaimer = false;
	private bool animSwO2Generator = false;
	private bool animSwPlantation = false;

	private bool swBtnRepair = false;
	
	// Message
	public string returnMessage = "";

	// Mission(배경 좌측 디테일)
	private int missionCounter = 0;
	
	/// <summary>
	/// Memory, point and pointGen are floats while component and electricity are ints. Writing a
	/// float result back into one of the int fields needs an explicit cast in C#.
	/// </summary>
	private float memory = 64f;
	
	// currency
	private float point = 15000f;
	private float pointGen = 0;
	
	// component
	private int component = 10;
	
	private int electricity = 100;
	private int electricityGen = 0;
	
	/// <summary>
	/// Oxygen and carbon dioxide start at 499 and hydrogen at 500. Private initializers like these
	/// are applied before Awake, so these are the values in place when InitGame is called.
	/// </summary>
	private float oxygen = 499;
	private float carbondioxide = 499;
	
	private float food = 0;
	
	private float hydrogen = 500;
	private float water = 119;
	
	//대강 맞지는않게 차이값
	private float oxygenDiff = -30f;
	/// <summary>
	/// Difference values: oxygen, carbon dioxide and food start negative (-30, -30, -10), while
	/// hydrogen and water start positive (30, 30).
	/// </summary>
	private float carbonDiff = -30f;
	private float foodDiff = -10f;
	private float hydrogenDiff = 30f;
	private float waterDiff = 30f;
	
	
	//대미지발생
	public bool hullDamageExist = false;
	
	/// <summary>
	/// Public and serialized like gameOver, whereas the related finalDay (44) is private and fixed
	/// by its initializer.
	/// </summary>
	public int missionDay = 0;

	// ouside panel
	private Text txtMission;
	/// <summary>
	/// Private and unserialized, so none of these UI references can be wired in the inspector. Each
	/// must be assigned in code before use or it stays null.
	/// </summary>
	private Button btnMenu;
	private Text txtMemory;
	private Text txtPoint;
	private Text txtPointGen;
	private Text txtComponent;
	private Text txtElectricity;
	private Text txtElectricityGen;

	private Button btnPowerPlant1;
	private Button btnPowerPlant2;
	private Button btnPowerDist;
	private Button btnAnn;
	private Button btnBattery1;
	private Button btnBattery2;
	private Button btnBattery3;

	private Button btnStorageControl;
	
	private Button btnBioMonitor;

	private Button btnHullMonitor;
	
	private Button btnTankMonitor;
	private Button btnFuelCellMonitor;
	
	private Button btnCryoChamber1;
	private Button btnCryoChamber2;
	private Button btnCryoChamber3;
	private Button btnLifeSupport;
	private Button btnPlantation;
	private Button btnO2Generator;
	private Button btnCO2Reclaimer;

	private Animator animPowerPlant1;
	private Animator animPowerPlant2;
	private Animator animPowerDist;
	private Animator animAnn;
	private Animator animBattery1;
	private Animator animBattery2;
	private Animator animBattery3;
	private Animator animStorageControl;
	private Animator animBioMonitor;
	
	private Animator animHullMonitor;
	
	private Animator animLifeSupport;
	private Animator animPlantation;
	private Animator animCO2Reclaimer;
	private Animator animO2Generator;

	// game elements
	public PowerPlantScript powerPlant1;
	/// <summary>
	/// The first eight element scripts (two power plants, distribution, ann, three batteries,
	/// storage control) are public and can be wired in the inspector. From bioMonitor onward they
	/// are private and can only be set from code.
	/// </summary>
	public PowerPlantScript powerPlant2;
	public PowerDistScript powerdist;
	public AnnScript ann;
	public BatteryScript battery1;
	public BatteryScript battery2;
	public BatteryScript battery3;
	public StorageControlScript storageControl;
	private BioMonitorScript bioMonitor;
	private HullMonitorScript hullMonitor;
	private ExternalTankMonitor tankMonitor;
	private FuelCellMonitor fuelCellMonitor;
	private CryoChamberScript cryoChamber1;
	private CryoChamberScript cryoChamber2;
	private CryoChamberScript cryoChamber3;
	private LifeSupportScript lifeSupport;
	private PlantationScript plantation;
	private O2GeneratorScript o2Generator;
	private CO2ReclaimerScript co2Reclaimer;
	
	// current detail and tab status
	public string currentDetail = "";
	public string currentTab = "";
	public string currentDetailAction = "";
	/// <summary>
	/// Both flags are public and serialized, so a scene value could start the manager with a detail
	/// already marked open or in background.
	/// </summary>
	public bool detailOpen = false;
	public bool detailInBg = false;	// true when other detail button is open, if background panel is touched then detail close before processing another.

	/// <summary>
	/// Each indicator image is paired with its own Animator, and there are two such pairs, matching
	/// detailIndicatorState and detailIndicator2State.
	/// </summary>
	private Image imgIndicator;
	private Animator animImgIndicator;
	private Image imgIndicator2;
	private Animator animImgIndicator2;

	// game objects of detail
	private GameObject pnlShade;

	/// <summary>
	/// The shade is stored both as a GameObject, for toggling visibility, and as a Button, for
	/// receiving clicks.
	/// </summary>
	private Button pnlShadeBtn;

	private GameObject pnlDetailWindow;
	private Text pnlDetailTitle;
	private Text pnlDetailTxtRel;
	
	// 1st panel(op1, op2, op3)
	private GameObject pnlDetailAddon;
	/// <summary>
	/// Options 1 to 3 each keep a text, an image and a button in separate fields. Changing the
	/// option count means adding a field to each of the three groups.
	/// </summary>
	private Text pnlDetailAddonOp1Txt;
	private Text pnlDetailAddonOp2Txt;
	private Text pnlDetailAddonOp3Txt;
	private Image pnlDetailAddonOp1Img;
	private Image pnlDetailAddonOp2Img;
	private Image pnlDetailAddonOp3Img;
	private Button pnlDetailAddonOp1Btn;
	private Button pnlDetailAddonOp2Btn;
	private Button pnlDetailAddonOp3Btn;
	
	// 2nd panel(descriptions)
	private GameObject pnlDetailDesc;
	private Text pnlDetailDescTxt;
	
	// 3rd panel(button tabs)
	private Button pnlDetailBtnClose;
	/// <summary>
	/// Three separate close buttons and four tab buttons, each a distinct field rather than an
	/// array.
	/// </summary>
	private Button pnlDetailBtnClose2;
	private Button pnlDetailBtnClose3;
	private Button pnlDetailBtnTab1;
	private Button pnlDetailBtnTab2;
	private Button pnlDetailBtnTab3;
	private Button pnlDetailBtnTab4;
	
	// 4th panel(cost)
	private GameObject pnlDetailCost;
	private Text pnlDetailCostTitle;
	/// <summary>
	/// Four cost value texts sit under one title, with a single button for the cost panel.
	/// </summary>
	private Text pnlDetailCostVal1;
	private Text pnlDetailCostVal2;
	private Text pnlDetailCostVal3;
	private Text pnlDetailCostVal4;
	private Button pnlDetailCostBtn;
	
	// 5th panel(exanple for Cryo - status)
	private GameObject pnlDetailReq;
	private Text pnlDetailReqTitle;
	
	private GameObject pnlDetailReqPnl1;
	private Text pnlDetailReqPnl1Val;
	private GameObject pnlDetailReqPnl2;
	private Text pnlDetailReqPnl2Val;
	
	// 6th panel(Progress bar)
	private GameObject pnlDetailProg;
	private Text pnlDetailProgTitle;
	private Image pnlDetailProgImg;
	private Text pnlDetailProgVal;
	private Button pnlDetailProgBtn;

	// 7th panel(exanple for Cryo - status 2)
	private GameObject pnlDetailStat;
	private Text pnlDetailStatTitle;
	
	private GameObject pnlDetailStatPnl1;
	private Text pnlDetailStatPnl1Param;
	private Text pnlDetailStatPnl1Val;
	
	private GameObject pnlDetailStatPnl2;
	private Text pnlDetailStatPnl2Param;
	private Text pnlDetailStatPnl2Val;
	
	private GameObject pnlDetailStatPnl3;
	private Text pnlDetailStatPnl3Param;
	private Text pnlDetailStatPnl3Val;
	
	private GameObject pnlDetailStatPnl4;
	private Text pnlDetailStatPnl4Param;
	private Text pnlDetailStatPnl4Val;
	
	
	// extra panels
	
	// different content of details
	private GameObject pnlDetailPowerPlant;
	private Image pnlDetailPowerPlantImg;
	private Animator pnlDetailPowerPlantImgAnim;
	
	private GameObject pnlDetailPowerDist;

	private GameObject pnlDetailStorage;
	
	private GameObject pnlDetailBattery;

	private GameObject pnlDetailAnn;

	private GameObject pnlDetailBioMonitor;
	
	private GameObject pnlDetailHullMonitor;

	private GameObject pnlDetailTankMonitor;
	
	private GameObject pnlDetailFuelCellMonitor;
	
	private GameObject pnlDetailLifeSupport;

	private GameObject pnlDetailCryoChamber;

	private GameObject pnlDetailPlantation;

	private GameObject pnlDetailCO2Reclaimer;

	private GameObject pnlDetailO2Generator;
	
	// Detail sprites
	private Sprite spBtnTabInfoOver;
	/// <summary>
	/// The Mcheck tab has two Up sprites (Up0 and Up1) but one Over sprite; the other tabs have one
	/// of each. A single disabled sprite exists for all tab states.
	/// </summary>
	private Sprite spBtnTabInfoUp;
	private Sprite spBtnTabMcheckOver;
	private Sprite spBtnTabMcheckUp0;
	private Sprite spBtnTabMcheckUp1;
	private Sprite spBtnTabOnOffOver;
	private Sprite spBtnTabOnOffUp;
	private Sprite spBtnTabAddonOver;
	private Sprite spBtnTabAddonUp;
	private Sprite spBtnTabDisabled;
	
	// Connector extra game object
	private Image powerDistImg0;
	private Image powerDistImg1;
	private Image powerDistImg2;
	private Image powerDistImg3;
	private Text powerDistTxt0;
	private Text powerDistTxt00;
	private Text powerDistTxt01;
	private Text powerDistTxt1;
	private Text powerDistTxt11;
	private Text powerDistTxt2;
	private Text powerDistTxt22;
	private Text powerDistTxt3;
	
	private Button powerDistCellBtn1;
	private Button powerDistCellBtn2;
	private Button powerDistCellBtn3;
	private Button powerDistCellBtn4;
	
	// Storage extra game object
	private Image detailStorageImg0;
	private Image detailStorageImg1;
	private Image detailStorageImg2;
	private Image detailStorageImg3;

	private Text detailStorageTxtX;
	private Text detailStorageTxt0;
	private Text detailStorageTxt1;
	private Text detailStorageTxt2;
	private Text detailStorageTxt3;
	
	// Battery extra game object
	private Sprite detailBatteryIcon00;
	/// <summary>
	/// Eleven battery icons numbered 00 to 10 live in separate fields rather than an array, so any
	/// numeric level has to be mapped to a field by code.
	/// </summary>
	private Sprite detailBatteryIcon01;
	private Sprite detailBatteryIcon02;
	private Sprite detailBatteryIcon03;
	private Sprite detailBatteryIcon04;
	private Sprite detailBatteryIcon05;
	private Sprite detailBatteryIcon06;
	private Sprite detailBatteryIcon07;
	private Sprite detailBatteryIcon08;
	private Sprite detailBatteryIcon09;
	private Sprite detailBatteryIcon10;
	
	// Bio monitor extra game object
	private Image detailBioMonitorImg0;
	private Image detailBioMonitorImg1;
	private Image detailBioMonitorImg2;
	private Image detailBioMonitorImg3;

	private Text detailBioMonitorTxt0;
	private Text detailBioMonitorTxt1;
	private Text detailBioMonitorTxt2;
	private Text detailBioMonitorTxt3;
	
	private Sprite detailBioMonitorOuter1;
	private Sprite detailBioMonitorOuter3;

	private Image detailBioMonitorOxygenImg;
	private Text detailBioMonitorOxygenTxt;
	private Image detailBioMonitorCarbonImg;
	private Text detailBioMonitorCarbonTxt;
	private Image detailBioMonitorFoodImg;
	private Text detailBioMonitorFoodTxt;
	
	// Hull monitor extra game object
	private Image pnlDetailHullMonitorImg1;
	private Image pnlDetailHullMonitorImg2;
	private Image pnlDetailHullMonitorImg3;
	private Image pnlDetailHullMonitorImg4;
	private Image pnlDetailHullMonitorImg5;
	private Button pnlDetailHullMonitorBtn;
	private Text pnlDetailHullMonitorTxt0;
	private Text pnlDetailHullMonitorTxt1;
	private Text pnlDetailHullMonitorTxt2;
	private Text pnlDetailHullMonitorTxt3;
	private Text pnlDetailHullMonitorTxt4;
	private Text pnlDetailHullMonitorTxt5;
	
	/// <summary>
	/// The five hull animators line up with pnlDetailHullMonitorImg1-5 and Txt1-5. Txt0 has no
	/// matching image or animator.
	/// </summary>
	private Animator animHullMonitor1;
	private Animator animHullMonitor2;
	private Animator animHullMonitor3;
	private Animator animHullMonitor4;
	private Animator animHullMonitor5;
	
	// Life support extra game object
	private Image detailSupportImg0;
	private Image detailSupportImg1;
	private Image detailSupportImg2;
	private Image detailSupportImg3;
	
	private Text detailSupportTxt0;
	private Text detailSupportTxt1;
	private Text detailSupportTxt2;
	private Text detailSupportTxt3;

	private Image detailSupportCryo1Img;
	private Text detailSupportCryo1Txt;
	private Text detailSupportCryo1Txt1;
	
	private Image detailSupportCryo2Img;
	private Text detailSupportCryo2Txt;
	private Text detailSupportCryo2Txt1;
	
	private Image detailSupportCryo3Img;
	private Text detailSupportCryo3Txt;
	private Text detailSupportCryo3Txt1;
	
	// Tank monitor extra game object
	private Image pnlDetailTankMonitorImg1;
	private Image pnlDetailTankMonitorImg2;
	private Image pnlDetailTankMonitorImg3;
	private Image pnlDetailTankMonitorImg4;
	private Image pnlDetailTankMonitorImg5;

	private Text pnlDetailTankMonitorTxt1;
	private Text pnlDetailTankMonitorTxt2;
	private Text pnlDetailTankMonitorTxt3;
	private Text pnlDetailTankMonitorTxt4;
	private Text pnlDetailTankMonitorTxt5;
	
	// Fuel Cell monitor extra game object
	private Button pnlDetailFuelCellMonitorBtn1;
	private Button pnlDetailFuelCellMonitorBtn2;
	private Button pnlDetailFuelCellMonitorBtn3;
	private Button pnlDetailFuelCellMonitorBtn4;

	private Text pnlDetailFuelCellMonitorTxt1;
	private Text pnlDetailFuelCellMonitorTxt2;
	private Text pnlDetailFuelCellMonitorTxt3;
	private Text pnlDetailFuelCellMonitorTxt4;
	
	// Ann extra game object
	// 18 pairs
	private Text pnlDetailAnnTxt011;
	private Text pnlDetailAnnTxt012;

	private Text pnlDetailAnnTxt021;
	private Text pnlDetailAnnTxt022;
	
	private Text pnlDetailAnnTxt031;
	private Text pnlDetailAnnTxt032;
	
	private Text pnlDetailAnnTxt041;
	private Text pnlDetailAnnTxt042;
	
	private Text pnlDetailAnnTxt051;
	private Text pnlDetailAnnTxt052;
	
	private Text pnlDetailAnnTxt061;
	private Text pnlDetailAnnTxt062;
	
	private Text pnlDetailAnnTxt071;
	private Text pnlDetailAnnTxt072;
	
	private Text pnlDetailAnnTxt081;
	private Text pnlDetailAnnTxt082;
	
	private Text pnlDetailAnnTxt091;
	private Text pnlDetailAnnTxt092;
	
	private Text pnlDetailAnnTxt101;
	private Text pnlDetailAnnTxt102;
	
	private Text pnlDetailAnnTxt111;
	private Text pnlDetailAnnTxt112;
	
	private Text pnlDetailAnnTxt121;
	private Text pnlDetailAnnTxt122;
	
	private Text pnlDetailAnnTxt131;
	private Text pnlDetailAnnTxt132;
	
	private Text pnlDetailAnnTxt141;
	private Text pnlDetailAnnTxt142;
	
	private Text pnlDetailAnnTxt151;
	private Text pnlDetailAnnTxt152;
	
	private Text pnlDetailAnnTxt161;
	private Text pnlDetailAnnTxt162;
	
	private Text pnlDetailAnnTxt171;
	private Text pnlDetailAnnTxt172;
	
	private Text pnlDetailAnnTxt181;
	private Text pnlDetailAnnTxt182;
	
	// Cryo chamber extra game object
	private Image pnlDetailCryoImg1;
	private Image pnlDetailCryoImg2;
	private Image pnlDetailCryoImg3;
	private Image pnlDetailCryoImg4;
	private Image pnlDetailCryoImg5;
	
	private Text pnlDetailCryoTxt1;
	private Text pnlDetailCryoTxt2;
	private Text pnlDetailCryoTxt3;
	private Text pnlDetailCryoTxt4;
	private Text pnlDetailCryoTxt5;

	// Plantation extra game object
	private Image pnlDetailPlantationImg;

	private Text pnlDetailPlantationTxt0;
	private Text pnlDetailPlantationTxt1;
	private Text pnlDetailPlantationTxt2;
	private Text pnlDetailPlantationTxt3;
	private Text pnlDetailPlantationTxt4;
	
	/// <summary>
	/// Plantation, O2 generator and CO2 reclaimer detail panels share the same layout: one image,
	/// several texts and one slider.
	/// </summary>
	private Slider pnlDetailPlantationSlider;
	
	// O2 Generator extra game object
	private Image pnlDetailO2GeneratorImg;
	
	private Text pnlDetailO2GeneratorTxt0;
	private Text pnlDetailO2GeneratorTxt1;
	private Text pnlDetailO2GeneratorTxt2;
	private Text pnlDetailO2GeneratorTxt3;
	
	private Slider pnlDetailO2GeneratorSlider;
	
	// CO2 Reclaimer extra game object
	private Image pnlDetailCO2ReclaimerImg;
	
	private Text pnlDetailCO2ReclaimerTxt0;
	private Text pnlDetailCO2ReclaimerTxt1;
	private Text pnlDetailCO2ReclaimerTxt2;
	private Text pnlDetailCO2ReclaimerTxt3;
	
	private Slider pnlDetailCO2ReclaimerSlider;

	// ANN message
	private GameObject pnlAnn;
	private Button btnAnnMsg;

	// Message Panel
	private GameObject pnlMessage;
	private Text pnlMessageTxt;
	/// <summary>
	/// The message panel holds two sub-panels, a yes/no one with two buttons and an OK one with a
	/// single button.
	/// </summary>
	private GameObject pnlMessagePnlYN;
	private Button pnlMessageBtnYs;
	private Button pnlMessageBtnNo;
	private GameObject pnlMessagePnlOK;
	private Button pnlMessageBtnOk;
	
	// Option panel
	private GameObject pnlOption;
	/// <summary>
	/// Option panel controls: close, back, a save button with its own label, and separate sound and
	/// music sliders.
	/// </summary>
	private Button btnOptionClose;
	private Button btnOptionBackTo;
	private Button btnSave;
	private Text btnSaveTxt;
	private Slider sliderOptionSound;
	private Slider sliderOptionMusic;
	// Game over panel
	private GameObject pnlOver;
	/// <summary>
	/// The game-over panel holds two buttons, title and description texts, and four numbered texts,
	/// matching the four currentScore fields.
	/// </summary>
	private Button btnOver;
	private Button btnRestart;
	private Text btnRestartTxt;
	private Text pnlOverTxtTitle;
	private Text pnlOverTxtDesc;
	private Text pnlOverTxt1;
	private Text pnlOverTxt2;
	private Text pnlOverTxt3;
	private Text pnlOverTxt4;
	
	// Help panel
	private GameObject pnlHelp;
	private Text pnlHelpTitle;
	private Text pnlHelpTxt;
	private Button pnlHelpBtn;
	
	// Objective panel
	private Text pnlObjTitle;
	/// <summary>
	/// Three image and text rows, the same count as the currentObjectiveState fields, plus two
	/// sprites pnlObjSp0 and pnlObjSp1 available for those images.
	/// </summary>
	private Image pnlObj1Img;
	private Text pnlObj1Txt;
	private Image pnlObj2Img;
	private Text pnlObj2Txt;
	private Image pnlObj3Img;
	private Text pnlObj3Txt;
	
	private Sprite pnlObjSp0;
	private Sprite pnlObjSp1;
	
	/// <summary>
	/// Unity calls Awake once per instance, after field initializers and serialized values are
	/// applied and before Start. The first manager to wake takes the static slot, and any other one
	/// destroys its own GameObject.
	/// </summary>
	private void Awake() {
		//Check if instance already exists
		if (instance == null) {
			//if not, set instance to this
			instance = this;		
		}
		//If instance already exists and it's not this:
		else if (instance != this) {
			//Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
			Destroy(gameObject);	
		}

        // Asks the player to keep updating while the application is not focused, on platforms that
        // honor this setting.
        Application.runInBackground = true;
        // Requests a 30 frames-per-second cap for the whole application.
        Application.targetFrameRate = 30;
        // Stops the device screen from dimming or sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // resolution check
        screenWidth = Screen.width;
        // Captured once here, so a later change in resolution is not reflected in these static
        // values. For example, a 1920 by 1080 screen logs 1920x1080.
        screenHeight = Screen.height;
        Debug.Log(screenWidth+"x"+screenHeight);

        // Language

        string key = "LANGUAGE";
		// The HasKey guard keeps the serialized language on first launch instead of replacing it
		// with GetString's default.
		if (PlayerPrefs.HasKey(key))
			language = PlayerPrefs.GetString(key);

        // GetGameObjects is called before InitGame, and both come after the language has been
        // read.
        GetGameObjects();
        InitGame();
	}
}
