/*
 * Handles one coin left by a customer in slot "1" to "4". The coin is collected either by a tap or
 * automatically once the level has timed out and no slot is tagged "filled", and its value, read
 * from its own GUIText, is added to a total kept in a static field that every coin shares.
 * Collection tags the coin and its customer slot "empty", shows a rising "+N" label for slots 1 to
 * 3, and starts cashIncrease, which updates the on-screen label and the saved "Total_Cash" and
 * then calls fillBarFunction. The bar then climbs in 0.01 steps in fillbar_anim up to the new
 * share of the level's maximum money. After that, star_active lights stars by level tier, and the
 * coin destroys itself.
 */
using UnityEngine;
using System.Collections;

public class onCashClick_fifth : MonoBehaviour
{
	GameObject current_cash;
	/// <summary>
	/// Static, so every coin adds into one running total; Start only displays it and never resets
	/// it, and fillBarFunction divides it by the level maximum.
	/// </summary>
	public static int currentCashAmount = 0;
	int temp;
	/// <summary>
	/// This coin's value, parsed from its GUIText by the collect paths; cashIncrease reads it after
	/// a yield to add it to the saved total.
	/// </summary>
	int coinAmount;
	GameObject total_Cash;
	public static float final_pos = 0;
	GameObject dollar1;
	GameObject doll_anim;
	GameObject panel_tut;
	GameObject currentCash_icon;
	public static bool isTip = false;
	/// <summary>
	/// Sprite swapped in when the coin is tapped, before it flies to coinAnimationPlace.
	/// </summary>
	public Sprite Moving;
	private GameObject  barFill;
	/// <summary>
	/// Latch set by Update so that each coin starts the time-out coroutine at most once.
	/// </summary>
	byte once = 0;
	GameObject coinAnimationPlace;
	
	/// <summary>
	/// Target fill fraction set by fillBarFunction; fillbar_anim steps the bar toward it.
	/// </summary>
	float barFill_value;
	float initial_BarValue;
	
	void Start ()
	{

					// Lookups by object name; later methods use these references directly, so the
					// objects must exist when Start runs.
					barFill = GameObject.Find ("BarFill");
					once = 0;						
					temp = 0;
					coinAnimationPlace = GameObject.Find ("coinAnimationPlace");
					current_cash = GameObject.Find ("current_cash");
					current_cash.GetComponent<UILabel> ().text = currentCashAmount.ToString ();
		
					currentCash_icon = GameObject.Find ("currentCash_icon");

					// Keeps the coin's x, forces y to 0.7 and zeroes z.
					transform.localPosition = new Vector3 (transform.localPosition.x, 0.7f, 0f);
				}

	// Update is called once per frame
	void Update () {
				// Auto-collect waits until no slot is tagged "filled", so the coin is not taken while
				// a customer is still being served; a coin paid at the time-out is collected too.
				if (((DataManager.isTimeOut == true) && (once == 0))) {
						if ((customer_generator_fifth.customer1.tag != "filled") && (customer_generator_fifth.customer2.tag != "filled") && (customer_generator_fifth.customer3.tag != "filled") && (customer_generator_fifth.customer4.tag != "filled")) {
								once = 1;					
								if (transform != null) {
										// Started by name, which is what lets the StopCoroutine
										// call with the same string refer to it.
										StartCoroutine ("time_out_CashClick");
								}
						}
				}
	}

	IEnumerator time_out_CashClick ()
	{
		// The delay lets the timeout state settle before the coin is counted. A coin tapped
		// before then was retagged "empty" and already paid by its tap, so it is not counted again.
		yield return new WaitForSeconds(1.5f);
		if (transform.tag != "cash")
			yield break;
		NewSoundController.Static.Play_coinCollect();
		
		transform.tag = "empty";
		// The particle child is switched on and then unparented, so it keeps playing after
		// fillbar_anim destroys the coin.
		transform.FindChild ("partical").gameObject.SetActive (true);
		transform.FindChild ("partical").transform.FindChild ("partical").gameObject.SetActive (true);
		transform.FindChild ("partical").gameObject.transform.parent = null;


				// The object's name picks the customer slot to free and the label to show; any
				// other name counts nothing, but the coin stays tagged "empty".
				switch (gameObject.name) {
				case "1":
						
						// Text such as "15" gives 15; text that is not an integer throws, which
						// ends the coroutine before anything is added.
						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						// coinAmount must be set before cashIncrease starts, because that coroutine
						// adds coinAmount to the saved total.
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer1.tag = "empty";
			customer_generator_fifth.CashLabel_1.SetActive (true);
			// Each slot's label starts at its own fixed x (0.69, 0.45, 0.2) at y 0.36.
			customer_generator_fifth.CashLabel_1.transform.localPosition = new Vector3 (0.69f, 0.36f, 0f);
			customer_generator_fifth.CashLabel_1.GetComponent<GUIText> ().text = "+ " + coinAmount.ToString ();
			// The label rises 0.18 units over 0.8 s and is hidden when the tween completes.
			LeanTween.moveLocalY (customer_generator_fifth.CashLabel_1, customer_generator_fifth.CashLabel_1.transform.localPosition.y + 0.18f, 0.8f).setOnComplete (() => {
			customer_generator_fifth.CashLabel_1.SetActive (false);
			});

			gameObject.GetComponent<BoxCollider> ().enabled = false;

						break;
				case "2":

						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer2.tag = "empty";
			customer_generator_fifth.CashLabel_2.SetActive (true);
			customer_generator_fifth.CashLabel_2.transform.localPosition = new Vector3 (0.45f, 0.36f, 0f);
			customer_generator_fifth.CashLabel_2.GetComponent<GUIText> ().text = "+ " + coinAmount.ToString ();
			LeanTween.moveLocalY (customer_generator_fifth.CashLabel_2, customer_generator_fifth.CashLabel_2.transform.localPosition.y + 0.18f, 0.8f).setOnComplete (() => {
			customer_generator_fifth.CashLabel_2.SetActive (false);
			});
			gameObject.GetComponent<BoxCollider> ().enabled = false;
						break;
				case "3":
						
						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer3.tag = "empty";
			customer_generator_fifth.CashLabel_3.SetActive (true);
			customer_generator_fifth.CashLabel_3.transform.localPosition = new Vector3 (0.2f, 0.36f, 0f);
			customer_generator_fifth.CashLabel_3.GetComponent<GUIText> ().text = "+ " + coinAmount.ToString ();
			LeanTween.moveLocalY (customer_generator_fifth.CashLabel_3, customer_generator_fifth.CashLabel_3.transform.localPosition.y + 0.18f, 0.8f).setOnComplete (() => {
			customer_generator_fifth.CashLabel_3.SetActive (false);
			});
			gameObject.GetComponent<BoxCollider> ().enabled = false;
						break;
				// Slot 4 frees its customer and disables the collider but shows no floating label.
				case "4":
						
						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer4.tag = "empty";
			gameObject.GetComponent<BoxCollider> ().enabled = false;
						break;
				}
		StopCoroutine ("time_out_CashClick");	
	}

	void OnMouseDown ()
	{
        // While the saved "IsTutorial" flag is false, taps are ignored until the tutorial step
        // reaches 7.
        if (!PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue < 7)
        {
            return;
        }

        // A tap at tutorial step 7 moves it to step 8, and one at step 12 moves it to step 13; any
        // other step is left unchanged.
        if (Tutorial_fifth.TutorialValue == 7 &&  !PlayerPrefsX.GetBool("IsTutorial"))
        {
            Tutorial_fifth.TutorialValue = 8;
        }


        if (Tutorial_fifth.TutorialValue == 12 && !PlayerPrefsX.GetBool("IsTutorial"))
        {
            Tutorial_fifth.TutorialValue = 13;
        }

        NewSoundController.Static.Play_coinCollect();
		GetComponent<SpriteRenderer> ().sprite = Moving;

		// The coin flies linearly to coinAnimationPlace in 0.3 s after a 0.01 s delay, and the
		// cash icon plays "CoinAnimate" when it arrives.
		LeanTween.move (gameObject, coinAnimationPlace.transform.position, 0.3f).setEase (LeanTweenType.linear).setOnComplete (() => {
			currentCash_icon.GetComponent<Animation> ().Play ("CoinAnimate");
		}).setDelay(0.01f);
		
		transform.FindChild ("partical").gameObject.SetActive (true);
		// The particle's local scale is reset to 1 before it is unparented.
		transform.FindChild ("partical").transform.localScale = new Vector3 (1f, 1f, 1f);
		transform.FindChild ("partical").transform.FindChild ("partical").gameObject.SetActive (true);
		transform.FindChild ("partical").gameObject.transform.parent = null;
		// Retagging here, before the amount is counted, is what makes the time-out coroutine skip
		// this coin.
		transform.tag = "empty";

				// Same slot handling as the time-out path; see time_out_CashClick.
				switch (gameObject.name) {
				case "1":

						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer1.tag = "empty";
			customer_generator_fifth.CashLabel_1.SetActive (true);
			customer_generator_fifth.CashLabel_1.transform.localPosition = new Vector3 (0.69f, 0.36f, 0f);
			customer_generator_fifth.CashLabel_1.GetComponent<GUIText> ().text = "+ " + coinAmount.ToString ();
			LeanTween.moveLocalY (customer_generator_fifth.CashLabel_1, customer_generator_fifth.CashLabel_1.transform.localPosition.y + 0.18f, 0.8f).setOnComplete (() => {
			customer_generator_fifth.CashLabel_1.SetActive (false);
			});

			gameObject.GetComponent<BoxCollider> ().enabled = false;
						break;
				case "2":

						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer2.tag = "empty";
			customer_generator_fifth.CashLabel_2.SetActive (true);
			customer_generator_fifth.CashLabel_2.transform.localPosition = new Vector3 (0.45f, 0.36f, 0f);
			customer_generator_fifth.CashLabel_2.GetComponent<GUIText> ().text = "+ " + coinAmount.ToString ();
			LeanTween.moveLocalY (customer_generator_fifth.CashLabel_2, customer_generator_fifth.CashLabel_2.transform.localPosition.y + 0.18f, 0.8f).setOnComplete (() => {
			customer_generator_fifth.CashLabel_2.SetActive (false);
			});
			gameObject.GetComponent<BoxCollider> ().enabled = false;
						break;
				case "3":

						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer3.tag = "empty";
			customer_generator_fifth.CashLabel_3.SetActive (true);
			customer_generator_fifth.CashLabel_3.transform.localPosition = new Vector3 (0.2f, 0.36f, 0f);
			customer_generator_fifth.CashLabel_3.GetComponent<GUIText> ().text = "+ " + coinAmount.ToString ();
			LeanTween.moveLocalY (customer_generator_fifth.CashLabel_3, customer_generator_fifth.CashLabel_3.transform.localPosition.y + 0.18f, 0.8f).setOnComplete (() => {
			customer_generator_fifth.CashLabel_3.SetActive (false);
			});
			gameObject.GetComponent<BoxCollider> ().enabled = false;
						break;
				case "4":

						coinAmount = System.Convert.ToInt32 (gameObject.GetComponent<GUIText> ().text);
						currentCashAmount += coinAmount;
						StartCoroutine ("cashIncrease");
			customer_generator_fifth.customer4.tag = "empty";
			gameObject.GetComponent<BoxCollider> ().enabled = false;
						break;
				}

	}

	IEnumerator cashIncrease ()
	{		
		// Runs first, using currentCashAmount, which the caller has already raised by this coin.
		fillBarFunction();

				int currentCash = System.Convert.ToInt32 (current_cash.GetComponent<UILabel> ().text);
				// Yields once before the saved total is touched.
				yield return new WaitForSeconds (0f);
				// The saved total is re-read from PlayerPrefs before adding, so each coin adds
				// only its own coinAmount to the persisted value rather than a stale copy.
				DataManager.totalCash = PlayerPrefs.GetInt ("Total_Cash");


				// The label shows the shared running total, not the saved lifetime total.
				current_cash.GetComponent<UILabel> ().text = currentCashAmount.ToString ();


				DataManager.totalCash = PlayerPrefs.GetInt ("Total_Cash");

				// For example, a saved 120 and a coin of 15 store 135; each coin adds only its own
				// amount.
				DataManager.totalCash += coinAmount;
				PlayerPrefs.SetInt ("Total_Cash", DataManager.totalCash);

				yield return new WaitForSeconds (0f);
				StopCoroutine ("cashIncrease");
		
	


	}
	void fillBarFunction(){


		// The float cast keeps the fraction, e.g. 30 collected of a 100 maximum gives 0.3.
		barFill_value=((float)currentCashAmount)/DataManager.levelMaximumMoney;
		// Captured again at the start of each fillbar_anim step.
		initial_BarValue=barFill.GetComponent<UI2DSprite>().fillAmount;
		// Started by name so the coroutine can stop itself by the same string.
		StartCoroutine("fillbar_anim");



	}
	
	

	
	
	/// <summary>
	/// One step: read the current fill, wait 0.01 s, then either move up 0.01 and schedule the next
	/// step or finish.
	/// </summary>
	IEnumerator fillbar_anim(){
		
		initial_BarValue=barFill.GetComponent<UI2DSprite>().fillAmount;
		yield return new WaitForSeconds(0.01f);
		
		// The 1f bound stops the stepping at a full bar even if the target is larger.
		if (initial_BarValue < barFill_value&&initial_BarValue<1f) {
			
			
			barFill.GetComponent<UI2DSprite>().fillAmount=initial_BarValue+0.01f;
			// The yellow bar follows the main fill only up to 0.5 and the green bar only up to
			// 0.7; star_active then sets their final values.
			if(barFill.GetComponent<UI2DSprite>().fillAmount<=0.5f){
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=initial_BarValue+0.01f;
			}
			if(barFill.GetComponent<UI2DSprite>().fillAmount<=0.7f){
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=initial_BarValue+0.01f;
			}
			
			
			
			// Each step starts a new coroutine instead of looping; going from 0.2 to 0.3 takes
			// about ten steps of at least 0.01 s each.
			StartCoroutine("fillbar_anim");

		}
		else{
			
			// Snaps to the exact target, so the last step's rounding does not matter.
			barFill.GetComponent<UI2DSprite>().fillAmount=barFill_value;
			star_active();
			// The coin is destroyed 0.35 s later; its particle has been unparented and survives.
			Destroy(gameObject,(0.01f*35));
			StopCoroutine("fillbar_anim");
			
			
		}
		
		
	}
	/// <summary>
	/// Each collected coin calls this once, so once the fill is past a threshold, every later coin
	/// turns that star on again and replays its sound.
	/// </summary>
	void star_active(){
		
		// Level tiers: up to 5, 6 to 35, and above 35; each tier has its own thresholds and star
		// group.
		if (level_fifth.selected_level<=5) {
			
			// At or above the first threshold the yellow bar is capped at that threshold; below it
			// the yellow bar shows the target. For example, at level 10 with fill 0.65, star2's
			// first star lights and yellow shows 0.6.
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.5f){
				
				
				barFill.transform.FindChild("star1/str1/str1").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar1();
				
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=0.5f;
			}
			else{
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=barFill_value;
			}
			
			// The second threshold does the same for the green bar and the second star.
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.7f){
				
				
				barFill.transform.FindChild("star1/str2/str2").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar2();
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=0.7f;
			}
			else{
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=barFill_value;
			}
			
			
			
			// The third star has a threshold but no bar to cap.
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.9f){
				
				
				barFill.transform.FindChild("star1/str3/str3").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar3();
				
				
			}
			
			
		}
		else if(level_fifth.selected_level>5&&level_fifth.selected_level<=35){
			// Tier 6 to 35 uses 0.6, 0.7 and 0.9.
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.6f){
				
				
				barFill.transform.FindChild("star2/str1/str1").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar1();
				
				
				
				
				
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=0.6f;
			}
			else{
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=barFill_value;
			}
			
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.7f){
				
				
				barFill.transform.FindChild("star2/str2/str2").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar2();
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=0.7f;
			}
			else{
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=barFill_value;
			}
			
			
			
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.9f){
				
				
				barFill.transform.FindChild("star2/str3/str3").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar3();
				
				
			}
			
		}
		else if(level_fifth.selected_level>35){
			
			
			// Levels above 35 use 0.7, 0.8 and 0.95.
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.7f){
				
				
				barFill.transform.FindChild("star3/str1/str1").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar1();
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=0.7f;
			}
			else{
				barFill.transform.FindChild("yellow_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=barFill_value;
			}
			
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.8f){
				
				
				barFill.transform.FindChild("star3/str2/str2").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar2();
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=0.8f;
			}
			else{
				barFill.transform.FindChild("green_bar").gameObject.GetComponent<UI2DSprite>().fillAmount=barFill_value;
			}
			
			
			
			if(barFill.GetComponent<UI2DSprite>().fillAmount>=0.95f){
				
				
				barFill.transform.FindChild("star3/str3/str3").gameObject.SetActive(true);
				NewSoundController.Static.Play_InGameStar3();
				
				
			}
			
			
		}
		
		
	}
	
	

}
