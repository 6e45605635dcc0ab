/*
 * Runs an in-game shop for two candy bowl items, keeping their ownership flags, use counts and the
 * player's cash in PlayerPrefs. Start caches scene objects, sets each owned item's badge and then
 * hides the prompt, and openPuddingPrompt pauses the game and shows it. The buy methods spend
 * coins for ten more uses, or send an unowned item to a Page_3 panel. cross_btn steps back from
 * that panel or closes the prompt, and RefillItems then animates each bowl whose purchase flag was
 * set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI; 

public class InGamePudding_fifth : MonoBehaviour {
	private GameObject PuddingBuy_inGame;
	private GameObject NoCoin;
	private GameObject Candy1;
	public GameObject pausePrompt;
	private GameObject Candy2;
	private GameObject trans;
	private bool IsCandy1Buy;
	private bool IsCandy2Buy;
	// Use this for initialization
	void Start () {
		IsCandy1Buy=false;
		IsCandy2Buy=false;
		// GameObject.Find only returns active objects, so these lookups need the prompt and its
		// parts active when Start runs, and they are hidden only afterwards.
		PuddingBuy_inGame = GameObject.Find("PuddingBuy_inGame");
		Candy1 = GameObject.Find ("candy1_Bowl");
		Candy2 = GameObject.Find ("candy2_Bowl");
		NoCoin = GameObject.Find ("no coin");
		trans = GameObject.Find ("prompt_trans");
		NoCoin.SetActive (false);
		trans.SetActive (false);
		if (PlayerPrefsX.GetBool ("isCandy1_Bought_fifth")) {
			// A stored count of 1000 is shown as unlimited, with the badge and price tag hidden
			// and the UnLimited marker shown; any other count goes into the badge label.
			if(PlayerPrefs.GetInt("isCandy1_count_fifth")==1000)
			{
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Badge").gameObject.SetActive (false);
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/PriceTag").gameObject.SetActive (false);
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/UnLimited").gameObject.SetActive (true);
			}
			else
			{
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Badge").gameObject.SetActive (true);
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("isCandy1_count_fifth").ToString();
			}
			PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Bar").gameObject.SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("isCandy2_Bought_fifth")) {
			if(PlayerPrefs.GetInt("isCandy2_count_fifth")==1000)
			{
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Badge").gameObject.SetActive (false);
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/PriceTag").gameObject.SetActive (false);
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/UnLimited").gameObject.SetActive (true);
			}
			else
			{
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Badge").gameObject.SetActive (true);
				PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("isCandy2_count_fifth").ToString();
			}
			PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Bar").gameObject.SetActive (false);
		}
		PuddingBuy_inGame.SetActive (false);
	}

	/// <summary>
	/// Only waits 0.4 seconds and ends; the no-coin prompt shown before it stays up until cross_btn
	/// hides it.
	/// </summary>
	IEnumerator false_coinlblAnim()
	{
		yield return new WaitForSeconds(0.4f);
		StopCoroutine("false_coinlblAnim");
	}

	/// <summary>
	/// If candy1 is owned, this buys ten more uses for 50 coins, so count 3 and cash 120 become
	/// count 13 and cash 70; otherwise it swaps Page_2 for the Page_3 candy1 panel.
	/// </summary>
	void buyCandy1()
		{
			if(PlayerPrefsX.GetBool("isCandy1_Bought_fifth"))
			{
				// With 50 coins the player keeps 0 coins and gets 10 more candies; with 49 the
				// no-coin prompt appears.
				if(PlayerPrefs.GetInt("Total_Cash")>=50)
					{
						NewSoundController.Static.Play_itemBuy();
						// RefillItems reads and clears this flag once the prompt closes.
						IsCandy1Buy=true;
						PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")-50);
						PlayerPrefs.SetInt("isCandy1_count_fifth",PlayerPrefs.GetInt("isCandy1_count_fifth")+10);
						PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("isCandy1_count_fifth").ToString();
					}
				else{
					NewSoundController.Static.Play_popUpin();
					NoCoin.SetActive(true);
					trans.SetActive(true);
					StartCoroutine("false_coinlblAnim");
				}
			}
			else
			{
				NewSoundController.Static.Play_invalidItemTouch();
				PuddingBuy_inGame.transform.Find("prompt2/Page_2").gameObject.SetActive(false);
				PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy1").gameObject.SetActive(true);
				PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy2").gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Same flow as buyCandy1 for candy2, with its own keys and flag.
		/// </summary>
		void buyCandy2()
		{
			if(PlayerPrefsX.GetBool("isCandy2_Bought_fifth"))
			{
				// The price is 60, so exactly 60 coins is enough.
				if(PlayerPrefs.GetInt("Total_Cash")>=60)
				{
					NewSoundController.Static.Play_itemBuy();
					IsCandy2Buy=true;
					PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")-60);
					PlayerPrefs.SetInt("isCandy2_count_fifth",PlayerPrefs.GetInt("isCandy2_count_fifth")+10);
					PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("isCandy2_count_fifth").ToString();
				}
				else{
					NewSoundController.Static.Play_popUpin();
					NoCoin.SetActive(true);
					trans.SetActive(true);
					StartCoroutine("false_coinlblAnim");
				}
			}
			else
			{
				NewSoundController.Static.Play_invalidItemTouch();
				PuddingBuy_inGame.transform.Find("prompt2/Page_2").gameObject.SetActive(false);
				PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy2").gameObject.SetActive(true);
				PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy1").gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Acts as a back button: with either Page_3 panel open it returns to Page_2 and keeps the
		/// prompt up, and otherwise it closes the prompt and the no-coin overlay.
		/// </summary>
		public void cross_btn()
		{
		if(PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy2").gameObject.activeSelf || PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy1").gameObject.activeSelf)
		{
			PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy2").gameObject.SetActive(false);
			PuddingBuy_inGame.transform.Find("prompt2/Page_3/buy candy1").gameObject.SetActive(false);
			PuddingBuy_inGame.transform.Find("prompt2/Page_2").gameObject.SetActive(true);
		}
		else{
			PuddingBuy_inGame.SetActive(false);
			NoCoin.SetActive(false);
			trans.SetActive(false);
			// Time stays frozen while the pause prompt is showing, so closing the shop does not
			// resume play behind it.
			if(!pausePrompt.activeSelf)
			{
				Time.timeScale=1;
			}
			NewSoundController.Static.Play_popUpclose();
			// WaitForSeconds uses scaled time, so if the pause prompt kept timeScale at 0, the
			// refill waits until play resumes.
			StartCoroutine("RefillItems");
		}
		}
			

		void openPuddingPrompt() {
		NewSoundController.Static.Play_popUpin();
		PuddingBuy_inGame.SetActive (true);
		// Pauses the game while the shop is open; cross_btn restores timeScale.
		Time.timeScale = 0;
		// Badges are refreshed from stored counts on every open so they match the current
		// PlayerPrefs values.
		PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("isCandy1_count_fifth").ToString();
		PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("isCandy2_count_fifth").ToString();
			
		}

	/// <summary>
	/// After 0.6 seconds, plays the refill animation for each item bought since the last close and
	/// clears its flag, so closing again without buying plays nothing.
	/// </summary>
	IEnumerator RefillItems()
	{
		yield return new WaitForSeconds (0.6f);
		if(IsCandy1Buy)
		{
			NewSoundController.Static.Play_TableItemRefill();
			Candy1.transform.FindChild ("candy1").GetComponent<Animation> ().Play ("button2");
			IsCandy1Buy=false;
		}
		if(IsCandy2Buy)
		{
			NewSoundController.Static.Play_TableItemRefill();
			Candy2.transform.FindChild ("candy2").GetComponent<Animation> ().Play ("button2");
			IsCandy2Buy=false;
		}
	}
}
