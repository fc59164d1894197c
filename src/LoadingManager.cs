/*
 * Runs the start screen: keeps a single instance, shows a localized story label chosen by the
 * saved language and index, loads scene 1 when Start is pressed and scene 0 on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingManager: MonoBehaviour {
	
	public static LoadingManager instance;

	public GameObject pnlStart;
	public Button btnStart;
	public Text txtStart;
	public Text txtLoading;

	public Text txtStory;

	void Awake()
	{
		if (instance == null)
			instance = this;
		else if (instance != this)
			Destroy (gameObject);

		btnStart.onClick.AddListener (StartGame);

		// story label by language and index
		string language = "ENG";
		int index = 0;

		string key = "LANGUAGE";
		if (PlayerPrefs.HasKey (key)) {
			language = PlayerPrefs.GetString (key);
		}

		key = "LOADING_SCENE_INDEX";
		if (PlayerPrefs.HasKey (key)) {
			index = PlayerPrefs.GetInt (key);
		}
		// With neither preference saved the label key is ENG_LOADING_0.
		txtStory.text = DescriptionScript.getLabel(language + "_LOADING_" + index);
	}

	void StartGame() {
		pnlStart.SetActive (false);
		txtLoading.text = "LOADING...";

		SceneManager.LoadScene (1);
	}

	void Update() {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene (0);
		}
	}
}
