/*
 * Drives an in-game shop panel where five food items each cost 89 coins for 9 units, and all
 * counts and the coin balance live in PlayerPrefs. Start finds the panel by name, swaps each
 * bought item's bar for a quantity badge, then hides the panel. openPuddingPrompt shows the panel,
 * pauses scaled time and refreshes every badge, and cross_btn closes it and resumes time. A buy
 * with too few coins shows that row's indicator, and the false_coinlblAnim coroutine hides all the
 * indicators again after 0.4 seconds of real time.
 */
using UnityEngine;
using System.Collections;

public class InGamePuddingBuy : MonoBehaviour {

	/// <summary>
	/// Looked up by name in Start, so the panel must be active in the scene then, because
	/// GameObject.Find skips inactive objects.
	/// </summary>
	GameObject PuddingBuy_inGame;
	public GameObject pausePrompt;
	public GameObject black_bg;

	void Start () {
		PuddingBuy_inGame = GameObject.Find ("PuddingBuy_inGame");
		// Each item is handled on its own: only items whose bought flag is set lose their Bar and
		// show a badge with the stored quantity.
		if (PlayerPrefsX.GetBool("isCupcakeBought")) {
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cupcake/Bar").gameObject.SetActive (false);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cupcake/Badge").gameObject.SetActive (true);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("cupcake_quantity").ToString();
		} 
		if(PlayerPrefsX.GetBool("isGujiaBought")){
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy gugiya/Bar").gameObject.SetActive (false);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy gugiya/Badge").gameObject.SetActive (true);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("gujia_quantity").ToString();
		}
			if (PlayerPrefsX.GetBool("isCakeBought")) {
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cake/Bar").gameObject.SetActive (false);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cake/Badge").gameObject.SetActive (true);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("cake_quantity").ToString();
		}
		if(PlayerPrefsX.GetBool("isCornBought")){
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy corn/Bar").gameObject.SetActive (false);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy corn/Badge").gameObject.SetActive (true);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("corn_quantity").ToString();
		}
		if(PlayerPrefsX.GetBool("isSandwichBought")){
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy sandwitch/Bar").gameObject.SetActive (false);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy sandwitch/Badge").gameObject.SetActive (true);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy sandwitch/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("sandwich_quantity").ToString();
		}
		// The panel stays hidden from here until openPuddingPrompt shows it.
		PuddingBuy_inGame.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Costs 89 coins for 9 items; a balance of exactly 89 is enough.
	/// </summary>
	void buyCupcake(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 89) {
			NewSoundController.Static.Play_itemBuy();
			// Reads and writes the same keys, so 120 coins becomes 31 and a count of 4 becomes 13.
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 89);
			PlayerPrefs.SetInt ("cupcake_quantity", PlayerPrefs.GetInt ("cupcake_quantity") + 9);
				PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("cupcake_quantity").ToString();
		} else {
			// This row's indicator stays visible until the coroutine started next hides it.
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cupcake/No_coinAnim").gameObject.SetActive(true);
			StartCoroutine("false_coinlblAnim");
		}

	}
	IEnumerator false_coinlblAnim(){
		// Uses realtimeSinceStartup instead of WaitForSeconds so the delay still passes while
		// openPuddingPrompt has Time.timeScale at 0.
		float end = Time.realtimeSinceStartup + 0.4f;
		while (Time.realtimeSinceStartup < end) yield return null;
		// Hides every row's indicator, not only the one shown, so this one coroutine serves all
		// five buy methods.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cupcake/No_coinAnim").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy gugiya/No_coinAnim").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cake/No_coinAnim").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy corn/No_coinAnim").gameObject.SetActive(false);
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy sandwitch/No_coinAnim").gameObject.SetActive(false);
		StopCoroutine("false_coinlblAnim");
	}
	/// <summary>
	/// The same 89-coin, 9-unit trade as buyCupcake, applied to gujia_quantity and the "buy gugiya"
	/// row.
	/// </summary>
	void buyGujia(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 89) {
			NewSoundController.Static.Play_itemBuy();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 89);
			PlayerPrefs.SetInt ("gujia_quantity", PlayerPrefs.GetInt ("gujia_quantity") + 9);
				PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("gujia_quantity").ToString();
		} else {
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy gugiya/No_coinAnim").gameObject.SetActive(true);
			StartCoroutine("false_coinlblAnim");
		}
	}
	void buycake(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 89) {
			NewSoundController.Static.Play_itemBuy();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 89);
			PlayerPrefs.SetInt ("cake_quantity", PlayerPrefs.GetInt ("cake_quantity") + 9);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("cake_quantity").ToString();
		} else {
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cake/No_coinAnim").gameObject.SetActive(true);
			StartCoroutine("false_coinlblAnim");
		}
	}
	void buyCorn(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 89) {
			NewSoundController.Static.Play_itemBuy();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 89);
			PlayerPrefs.SetInt ("corn_quantity", PlayerPrefs.GetInt ("corn_quantity") + 9);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("corn_quantity").ToString();
		} else {
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy corn/No_coinAnim").gameObject.SetActive(true);
			StartCoroutine("false_coinlblAnim");
		}
	}
	void buySandwich(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 89) {
			NewSoundController.Static.Play_itemBuy();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 89);
			PlayerPrefs.SetInt ("sandwich_quantity", PlayerPrefs.GetInt ("sandwich_quantity") + 9);
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy sandwitch/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("sandwich_quantity").ToString();
		} else {
			PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy sandwitch/No_coinAnim").gameObject.SetActive(true);
			StartCoroutine("false_coinlblAnim");
		}
	}
	public void cross_btn(){
		PuddingBuy_inGame.SetActive (false);
		black_bg.SetActive (false);
		// Time resumes only when the pause prompt is not also open, so closing the shop does not
		// unpause a paused game.
		if(!pausePrompt.activeSelf){
			Time.timeScale=1;
		}
		NewSoundController.Static.Play_popUpclose();
	}

	void openPuddingPrompt(){
		NewSoundController.Static.Play_popUpin();
		black_bg.SetActive (true);
		PuddingBuy_inGame.SetActive (true);
		// Freezes scaled time while the panel is open; cross_btn restores it.
		Time.timeScale = 0;
		// All five badges are refreshed on every open, so counts changed since Start are shown.
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy sandwitch/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("sandwich_quantity").ToString();
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("corn_quantity").ToString();
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("cake_quantity").ToString();
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("cupcake_quantity").ToString();
		PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("gujia_quantity").ToString();
		
}
}
