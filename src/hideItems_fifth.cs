/*
 * Sets which purchasable items, machines and plate locks show when the scene starts, from
 * PlayerPrefs purchase flags and counts and from entries in levelstardata_fifth. Most items appear
 * only when bought and IsTutorial is true. Toppings instead switch between their own sprite and
 * their first child. Three seconds later the FirstTime coroutine plays a one-time highlight for
 * newly bought items. The stored stage counter ItemsUnlockFirstTime drives this, and advancing it
 * one step at a time keeps each highlight from repeating across sessions.
 */
using System.Collections;

using UnityEngine;

#pragma warning disable 414, 3021

public class hideItems_fifth : MonoBehaviour
{

	public GameObject tea2Data;
	/// <summary>
	/// These arrays are indexed directly: boilers, teaMac and mainTopping need three elements,
	/// plateLock six and mainFood one, or Start throws.
	/// </summary>
	public GameObject[] boilers;
	public GameObject[] mainTopping;
	public GameObject[] mainFood;
	public GameObject vegetables;
	public GameObject fruits;
	public GameObject[] plateLock;
	public GameObject[] teaMac;

	public GameObject candy1;
	public GameObject candy2;
	int UnlockItems;
	/// <summary>
	/// Count of entries equal to 1 among the first 60 of Level_no_array_fifth, compared against 7,
	/// 23 and 38 to show candy1, candy2 and tea2Data.
	/// </summary>
	int count_unlock;

	// Use this for initialization
	void Start ()
	{
		UnlockItems = 0;
		count_unlock = 0;
		// Reads indices 0 to 59, so the array must hold at least 60 entries.
		for (int i = 0; i < 60; i++) {
			if (levelstardata_fifth.Level_no_array_fifth [i] == 1) {
				count_unlock++;
			}
		}
		// Buying either fruit or salad moves saladFruitBowl_fifth from 0 to 1; any other stored
		// value is kept.
		if (PlayerPrefsX.GetBool ("isFruitBought_fifth")  || PlayerPrefsX.GetBool ("isSaladBought_fifth"))
		{
			if (PlayerPrefs.GetInt ("saladFruitBowl_fifth") == 0)
			{
				PlayerPrefs.SetInt ("saladFruitBowl_fifth", 1);
			}
		}
		// candy1 shows only when bought, with at least 7 counted entries and IsTutorial true;
		// every other case hides it, e.g. bought with 6 entries stays hidden.
		if (!PlayerPrefsX.GetBool ("isCandy1_Bought_fifth"))
		{
			candy1.SetActive (false);
		}
		else if (count_unlock >= 7)
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				candy1.SetActive (true);
			}
			else
			{
				candy1.SetActive (false);
			}
		}
		else
		{
			candy1.SetActive (false);
		}
		// Same rule for candy2 with a threshold of 23.
		if (!PlayerPrefsX.GetBool ("isCandy2_Bought_fifth"))
		{
			candy2.SetActive (false);
		}
		else if (count_unlock >= 23)
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				candy2.SetActive (true);
			}
			else
			{
				candy2.SetActive (false);
			}
		}
		else
		{
			candy2.SetActive (false);
		}

		// tea2Data needs a nonzero juice_count_fifth, at least 38 counted entries and IsTutorial.
		if (PlayerPrefs.GetInt ("juice_count_fifth") == 0)
		{
			tea2Data.SetActive (false);
		}
		else if (count_unlock >= 38)
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				tea2Data.SetActive (true);
			}
			else
			{
				tea2Data.SetActive (false);
			}
		}
		else
		{
			tea2Data.SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("isSaladBought_fifth"))
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				vegetables.SetActive (true);
			}
			else
			{
				vegetables.SetActive (false);
			}
		}
		else
		{
			vegetables.SetActive (false);
		}

		if (PlayerPrefsX.GetBool ("isFruitBought_fifth"))
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				fruits.SetActive (true);
			}
			else
			{
				fruits.SetActive (false);
			}
		}
		else
		{
			fruits.SetActive (false);
		}


		// A bought topping with IsTutorial activates its object and hides its first child.
		// Otherwise the object stays active with its sprite renderer disabled and its first child
		// shown.
		if (PlayerPrefsX.GetBool ("isTopping1Bought_fifth"))
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				mainTopping [0].SetActive (true);
				mainTopping [0].transform.GetChild (0).gameObject.SetActive (false);

			}
			else
			{
				mainTopping [0].GetComponent<SpriteRenderer> ().enabled = false;
				mainTopping [0].transform.GetChild (0).gameObject.SetActive (true);
			}
		}
		else
		{
			mainTopping [0].GetComponent<SpriteRenderer> ().enabled = false;
			mainTopping [0].transform.GetChild (0).gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping2Bought_fifth"))
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				mainTopping [1].SetActive (true);
				mainTopping [1].transform.GetChild (0).gameObject.SetActive (false);
			}
			else
			{
				mainTopping [1].GetComponent<SpriteRenderer> ().enabled = false;
				mainTopping [1].transform.GetChild (0).gameObject.SetActive (true);
			}
		}
		else
		{
			mainTopping [1].GetComponent<SpriteRenderer> ().enabled = false;
			mainTopping [1].transform.GetChild (0).gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping3Bought_fifth"))
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				mainTopping [2].SetActive (true);
				mainTopping [2].transform.GetChild (0).gameObject.SetActive (false);
			}
			else
			{
				mainTopping [2].GetComponent<SpriteRenderer> ().enabled = false;
				mainTopping [2].transform.GetChild (0).gameObject.SetActive (true);
			}
		}
		else
		{
			mainTopping [2].GetComponent<SpriteRenderer> ().enabled = false;
			mainTopping [2].transform.GetChild (0).gameObject.SetActive (true);
		}

		// mainFood[0] follows the same bought-and-IsTutorial rule as the salad and fruit items.
		if (PlayerPrefsX.GetBool ("isfood2Bought_fifth"))
		{
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				mainFood [0].SetActive (true);
			}
			else
			{
				mainFood [0].SetActive (false);
			}
		}
		else
		{
			mainFood [0].SetActive (false);
		}

		// With IsTutorial unset only the first machine shows, whatever the count. With it set, the
		// count picks how many show, e.g. 2 shows the first two. Counts outside 1 to 3 leave the
		// machines as placed in the scene.
		switch (PlayerPrefs.GetInt ("tea_count_fifth"))
		{
		case (1):
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				teaMac [0].SetActive (true);
				teaMac [1].SetActive (false);
				teaMac [2].SetActive (false);
			}
			else
			{
				teaMac [0].SetActive (true);
				teaMac [1].SetActive (false);
				teaMac [2].SetActive (false);	
			}
			break;

		case (2):
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				teaMac [0].SetActive (true);
				teaMac [1].SetActive (true);
				teaMac [2].SetActive (false);
			}
			else
			{
				teaMac [0].SetActive (true);
				teaMac [1].SetActive (false);
				teaMac [2].SetActive (false);	
			}
			break;

		case (3):
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				teaMac [0].SetActive (true);
				teaMac [1].SetActive (true);
				teaMac [2].SetActive (true);
			}
			else
			{
				teaMac [0].SetActive (true);
				teaMac [1].SetActive (false);
				teaMac [2].SetActive (false);	
			}
			break;
		}



		// Same layout for boilers, driven by potCount_fifth.
		switch (PlayerPrefs.GetInt ("potCount_fifth"))
		{
		case (1):
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				boilers [0].SetActive (true);
				boilers [1].SetActive (false);
				boilers [2].SetActive (false);
			}
			else
			{
				boilers [0].SetActive (true);
				boilers [1].SetActive (false);
				boilers [2].SetActive (false);	
			}
			break;

		case (2):
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				boilers [0].SetActive (true);
				boilers [1].SetActive (true);
				boilers [2].SetActive (false);
			}
			else
			{
				boilers [0].SetActive (true);
				boilers [1].SetActive (false);
				boilers [2].SetActive (false);	
			}
			break;

		case (3):
			if (PlayerPrefsX.GetBool ("IsTutorial"))
			{
				boilers [0].SetActive (true);
				boilers [1].SetActive (true);
				boilers [2].SetActive (true);
			}
			else
			{
				boilers [0].SetActive (true);
				boilers [1].SetActive (false);
				boilers [2].SetActive (false);	
			}
			break;
		}


		// The first plateCount_fifth locks are hidden and the rest shown, e.g. 4 hides locks 0 to
		// 3 and keeps 4 and 5; values outside 1 to 6 change nothing.
		switch (PlayerPrefs.GetInt ("plateCount_fifth"))
		{
		case 1:
			plateLock [0].SetActive (false);
			plateLock [1].SetActive (true);
			plateLock [2].SetActive (true);
			plateLock [3].SetActive (true);
			plateLock [4].SetActive (true);
			plateLock [5].SetActive (true);
			break;
		case 2:
			plateLock [0].SetActive (false);
			plateLock [1].SetActive (false);
			plateLock [2].SetActive (true);
			plateLock [3].SetActive (true);
			plateLock [4].SetActive (true);
			plateLock [5].SetActive (true);
			break;
		case 3:
			plateLock [0].SetActive (false);
			plateLock [1].SetActive (false);
			plateLock [2].SetActive (false);
			plateLock [3].SetActive (true);
			plateLock [4].SetActive (true);
			plateLock [5].SetActive (true);
			break;
		case 4:
			plateLock [0].SetActive (false);
			plateLock [1].SetActive (false);
			plateLock [2].SetActive (false);
			plateLock [3].SetActive (false);
			plateLock [4].SetActive (true);
			plateLock [5].SetActive (true);
			break;
		case 5:
			plateLock [0].SetActive (false);
			plateLock [1].SetActive (false);
			plateLock [2].SetActive (false);
			plateLock [3].SetActive (false);
			plateLock [4].SetActive (false);
			plateLock [5].SetActive (true);
			break;
		case 6:
			plateLock [0].SetActive (false);
			plateLock [1].SetActive (false);
			plateLock [2].SetActive (false);
			plateLock [3].SetActive (false);
			plateLock [4].SetActive (false);
			plateLock [5].SetActive (false);
			break;
		}

		// The coroutine is started by name, so renaming FirstTime without changing this string
		// stops the highlights.
		StartCoroutine ("FirstTime");
	}

	/// <summary>
	/// Stages of ItemsUnlockFirstTime run 0 topping1, 1 candy1, 2 fruits, 3 food2, 4 topping2, 5
	/// candy2, 6 vegetables, 7 tea2Data, 8 topping3, ending at 9. Each block plays its sound and
	/// animation and moves to the next stage only when its item is bought and the stored stage
	/// matches.
	/// </summary>
	IEnumerator FirstTime ()
	{
		// WaitForSeconds runs on scaled time, so a timeScale of zero holds the highlights back.
		yield return new WaitForSeconds (3);
		// Blocks run in file order, not stage order, so one call can chain several steps. From
		// stage 1, with candy1, fruit and food2 bought and 7 counted entries, it plays three
		// highlights and ends at 4. From stage 6 the vegetables step runs after the tea2Data
		// check, so tea2Data waits for a later scene load.
		if (PlayerPrefsX.GetBool ("isCandy1_Bought_fifth") && count_unlock >= 7 && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 1)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 2);
			NewSoundController.Static.Play_NewItemAppear();
			candy1.transform.FindChild ("candy1").GetComponent<Animation> ().Play ("button2");
		}

		if (PlayerPrefsX.GetBool ("isCandy2_Bought_fifth") && count_unlock >= 23 && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 5)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 6);
			NewSoundController.Static.Play_NewItemAppear();
			candy2.transform.FindChild ("candy2").GetComponent<Animation> ().Play ("button2");
		}
		// The empty branch skips tea2Data's highlight while juice_count_fifth is 0, leaving the
		// stage at 7.
		if (PlayerPrefs.GetInt ("juice_count_fifth") == 0)
		{

		}
		else if (count_unlock >= 38 && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 7)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 8);
			NewSoundController.Static.Play_NewItemAppear();
			tea2Data.GetComponent<Animation> ().Play ("button2");

		}
		if (PlayerPrefsX.GetBool ("isSaladBought_fifth") && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 6)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 7);
			NewSoundController.Static.Play_NewItemAppear();
			vegetables.GetComponent<Animation> ().Play ("button3");
		}

		if (PlayerPrefsX.GetBool ("isFruitBought_fifth") && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 2)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 3);
			NewSoundController.Static.Play_NewItemAppear();
			fruits.GetComponent<Animation> ().Play ("button3");
		}

		if (PlayerPrefsX.GetBool ("isTopping1Bought_fifth") && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 0)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 1);
			NewSoundController.Static.Play_NewItemAppear();
			mainTopping [0].GetComponent<Animation> ().Play ("button2"); 

		}

		if (PlayerPrefsX.GetBool ("isTopping2Bought_fifth") && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 4)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 5);
			NewSoundController.Static.Play_NewItemAppear();
			mainTopping [1].GetComponent<Animation> ().Play ("button2");
		}
		if (PlayerPrefsX.GetBool ("isTopping3Bought_fifth") && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 8)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 9);
			NewSoundController.Static.Play_NewItemAppear();
			mainTopping [2].GetComponent<Animation> ().Play ("button2");
		}
		if (PlayerPrefsX.GetBool ("isfood2Bought_fifth") && PlayerPrefs.GetInt ("ItemsUnlockFirstTime") == 3)
		{
			PlayerPrefs.SetInt ("ItemsUnlockFirstTime", 4);
			NewSoundController.Static.Play_NewItemAppear();
			mainFood [0].GetComponent<Animation> ().Play ("button7");
		}
	}
}
