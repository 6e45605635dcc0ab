using UnityEngine;
using System.Collections;

/// <summary>
/// Starts the selected level and runs its clock until the level ends.
/// </summary>
public class loadLevels_fifth : MonoBehaviour {
	public static bool isLevelComplete;
	public static bool isStoreOpenInGamePlay;

	public GameObject time_lbl;
	public GameObject customerLeft_lbl;

	int levelTime;
	bool isTimerStarted;
	bool isCounterClosed;

	/// <summary>
	/// The round's shared values are reset before any other script of the scene starts.
	/// </summary>
	void Awake () {
		isLevelComplete = false;
		isStoreOpenInGamePlay = false;
		DataManager.isTimeOut = false;
		onCashClick_fifth.currentCashAmount = 0;
		isTimerStarted = false;
		isCounterClosed = false;
	}

	void Start () {
		GetComponent<DataEntry_fifth> ().dataEntry ();
		levelTime = DataManager.levelTimeMint * 60 + DataManager.levelTimeSec;
		showTime ();
		customerLeft_lbl.GetComponent<UILabel> ().text = DataManager.totalCustomers.ToString ();
	}

	void Update () {
		if (isLevelComplete) {
			return;
		}
		// The clock runs only once the walkthrough is done.
		if (!isTimerStarted && PlayerPrefsX.GetBool ("IsTutorial")) {
			isTimerStarted = true;
			StartCoroutine ("levelTimer");
		}
		// The level ends when every customer has been and gone, or after time-out once no
		// customer is left at the counter.
		if (customer_generator_fifth.allCustomersDone || (isCounterClosed && customer_generator_fifth.CustomerList.Count == 0)) {
			levelEnd ();
		}
	}

	/// <summary>
	/// One second off per tick, held while the in-game store is open. At zero the time is out:
	/// no more customers come and the counter closes, so the customers still there leave and the
	/// coins waiting on the counter collect themselves 1.5 s later.
	/// </summary>
	IEnumerator levelTimer () {
		while (levelTime > 0) {
			yield return new WaitForSeconds (1f);
			if (!isStoreOpenInGamePlay) {
				levelTime--;
				showTime ();
			}
		}
		DataManager.isTimeOut = true;
		NewSoundController.Static.Play_TimeOver ();
		customer_generator_fifth.customer1.tag = "empty";
		customer_generator_fifth.customer2.tag = "empty";
		customer_generator_fifth.customer3.tag = "empty";
		customer_generator_fifth.customer4.tag = "empty";
		yield return new WaitForSeconds (2f);
		isCounterClosed = true;
	}

	void showTime () {
		time_lbl.GetComponent<UILabel> ().text = (levelTime / 60).ToString () + ":" + (levelTime % 60).ToString ("00");
	}

	/// <summary>
	/// The level passes when its cash reaches the target: the next level is unlocked and the
	/// stars, by the thresholds of the level's bar, are saved if better than before.
	/// </summary>
	void levelEnd () {
		isLevelComplete = true;
		StopCoroutine ("levelTimer");
		int level = level_fifth.selected_level;
		if (onCashClick_fifth.currentCashAmount >= DataManager.levelTarget) {
			NewSoundController.Static.Play_levelComplete ();
			if (level < 60) {
				levelstardata_fifth.Level_no_array_fifth [level] = 1;
			}
			int stars = levelStars ();
			if (stars > levelstardata_fifth.Level_star_array_fifth [level - 1]) {
				levelstardata_fifth.Level_star_array_fifth [level - 1] = stars;
			}
			PlayerPrefsX.SetIntArray ("Level_no_array_fifth", levelstardata_fifth.Level_no_array_fifth);
			PlayerPrefsX.SetIntArray ("Level_star_array_fifth", levelstardata_fifth.Level_star_array_fifth);
		} else {
			NewSoundController.Static.Play_levelfail ();
		}
	}

	int levelStars () {
		float fill = (float)onCashClick_fifth.currentCashAmount / DataManager.levelMaximumMoney;
		float[] thresholds;
		if (level_fifth.selected_level <= 5) {
			thresholds = new float[]{ 0.5f, 0.7f, 0.9f };
		} else if (level_fifth.selected_level <= 35) {
			thresholds = new float[]{ 0.6f, 0.7f, 0.9f };
		} else {
			thresholds = new float[]{ 0.7f, 0.8f, 0.95f };
		}
		int stars = 0;
		foreach (float t in thresholds) {
			if (fill >= t) {
				stars++;
			}
		}
		return stars;
	}
}
