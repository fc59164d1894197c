using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves between the game's five module screens, lights the alarm lamps with their sound and opens
/// the alarm help. Lamp indexes are GameManager's: 0 electricity running out, 1 power distribution
/// off, 2 memory overflow, 3 hull damage, 4 food, 5 CO2, 6 oxygen, 7 to 9 cryo chambers 3, 2, 1.
/// </summary>
public class NavigationManager : MonoBehaviour {

	public static NavigationManager instance;

	/// <summary>
	/// The module screen shown: 0 power, 1 ANN and storage, 2 monitors, 3 life support, 4
	/// greenhouse (the groups of GameManager.SaveAnimStates).
	/// </summary>
	public int currentModuleIndex = 0;

	private GameObject[] panelModules = new GameObject[5];
	private Image[] imgAlarms = new Image[10];

	void Awake () {
		if (instance == null)
			instance = this;
		else if (instance != this)
			Destroy (gameObject);
	}

	/// <summary>
	/// Looks up the screens, their buttons, the lamps and the help button by name, so it must run
	/// while they are all active.
	/// </summary>
	public void InitManager () {
		for (int i = 0; i < panelModules.Length; i++) {
			int index = i;
			panelModules[i] = GameObject.Find ("PanelModule" + i);
			GameObject.Find ("BtnModule" + i).GetComponent<Button> ().onClick.AddListener (() => SwitchModule (index));
		}
		for (int i = 0; i < imgAlarms.Length; i++) {
			imgAlarms[i] = GameObject.Find ("ImgAlarm" + i).GetComponent<Image> ();
			imgAlarms[i].enabled = false;
		}
		GameObject.Find ("BtnAlarmHelp").GetComponent<Button> ().onClick.AddListener (GameManager.instance.OpenAlarmHelp);
	}

	public void StartGame () {
		SwitchModule (0);
	}

	void SwitchModule (int index) {
		GameManager.instance.SaveAnimStates (currentModuleIndex);
		for (int i = 0; i < panelModules.Length; i++) {
			panelModules[i].SetActive (i == index);
		}
		currentModuleIndex = index;
		GameManager.instance.LoadAnimStates (index);
	}

	public void SwitchToGreenHouse () {
		SwitchModule (4);
	}

	public void SoundAlarm (int index) {
		imgAlarms[index].enabled = true;
		SoundManager.instance.PlayAlarm1 ();
	}

	public void TurnOffAlarm (int index) {
		imgAlarms[index].enabled = false;
		foreach (Image lamp in imgAlarms) {
			if (lamp.enabled)
				return;
		}
		SoundManager.instance.StopAlarm1 ();
	}
}
