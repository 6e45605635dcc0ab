/*
 * Models one food item in a boiling pot. It counts seconds until it is ready, then may count on
 * until it burns. A click then sends it to the first empty plate, or to the dustbin if burnt. The
 * counting coroutines wait a second, count, and restart themselves, and they stop counting while
 * loadLevels_fifth.isStoreOpenInGamePlay is true. Start must run before any click, because it
 * looks up boilingPot and the three pots that the later methods use.
 */
using UnityEngine;
using System.Collections;

public class mainfood_making_fifth : MonoBehaviour {
	
	/// <summary>
	/// Count elapsed one-second ticks, and both are reset to zero whenever cooking finishes or
	/// burning finishes.
	/// </summary>
	private int makingCounter, burningCounter;
	/// <summary>
	/// isReady is set when cooking ends; burning sets isBurn and clears isReady, so a burnt item
	/// cannot be plated.
	/// </summary>
	public bool isBurn, isReady;
	public Sprite burnImg,readyImg,openDustbin,closeDustbin,plate_img;
	GameObject boilingPot,pot1,pot2,pot3;
	/// <summary>
	/// Picks pot 1, 2 or 3; any other value skips every pot-specific step.
	/// </summary>
	public int FoodIndex;
	private bool plateFound;
	
	void Start () {
		isBurn=false;
		isReady=false;
		makingCounter=0;
		burningCounter=0;
		// Both coroutines are started by name so the StopCoroutine calls by the same name can
		// reach them.
		StartCoroutine("startFoodMaking");
		StartCoroutine("start_smoke");

		// Only pot1's lights are switched here, to red while cooking.
		boilingPot = GameObject.Find("boilingPot");
		boilingPot.transform.Find("pot1/light/GreenLight").gameObject.SetActive(false);
		boilingPot.transform.Find("pot1/light/RedLight").gameObject.SetActive(true);

		pot1 = GameObject.Find("boilingPot/pot1");
		pot2 = GameObject.Find("boilingPot/pot2");
		pot3 = GameObject.Find("boilingPot/pot3");

	}

	IEnumerator start_smoke(){

		yield return new WaitForSeconds (0.6f);
		transform.FindChild ("makingSmoke").gameObject.SetActive(true);
		StopCoroutine("start_smoke");

	}
	
	/// <summary>
	/// Example: with potCookingTime_fifth at 5, passes raise the counter from 0 to 5, and the sixth
	/// pass finds 5 not below 5, so the food is ready after about six seconds. A missing key reads
	/// as 0, giving ready after one second.
	/// </summary>
	IEnumerator startFoodMaking() {
		yield return new WaitForSeconds (1f);

		if(makingCounter < PlayerPrefs.GetInt("potCookingTime_fifth")) {
			// While the store is open the tick is skipped but the coroutine still restarts, so the
			// timer pauses rather than ends.
			if(!loadLevels_fifth.isStoreOpenInGamePlay)
				makingCounter ++;	
			StartCoroutine("startFoodMaking");
		}
		else{
			makingCounter=0;
			burningCounter=0;
			isReady=true;
			NewSoundController.Static.Play_foodReady();

			// The food1 item snaps to the pot's "makingplace" child and food2 to
			// "makingplacepasta". Any other name keeps its position.
			if(transform.name == "food1"){
				if(FoodIndex==1){
					boilingPot.transform.FindChild("pot1").GetComponent<Animation>().Play("button2");
					transform.position=pot1.transform.FindChild ("makingplace").transform.position;
						
				}
				else if(FoodIndex==2){
					boilingPot.transform.FindChild("pot2").GetComponent<Animation>().Play("button2");
					transform.position=pot2.transform.FindChild ("makingplace").transform.position;
	
				}
				else if(FoodIndex==3){
					boilingPot.transform.FindChild("pot3").GetComponent<Animation>().Play("button2");
					transform.position=pot3.transform.FindChild ("makingplace").transform.position;
		
				}	
			}
			else if(transform.name == "food2"){
				if(FoodIndex==1){
					boilingPot.transform.FindChild("pot1").GetComponent<Animation>().Play("button2");
					transform.position=pot1.transform.FindChild ("makingplacepasta").transform.position;
					
				}
				else if(FoodIndex==2){
					boilingPot.transform.FindChild("pot2").GetComponent<Animation>().Play("button2");
					transform.position=pot2.transform.FindChild ("makingplacepasta").transform.position;
					
				}
				else if(FoodIndex==3){
					boilingPot.transform.FindChild("pot3").GetComponent<Animation>().Play("button2");
					transform.position=pot3.transform.FindChild ("makingplacepasta").transform.position;
					
				}	
			}
			boilingPot.transform.Find("pot1/light/GreenLight").gameObject.SetActive(true);
			boilingPot.transform.Find("pot1/light/RedLight").gameObject.SetActive(false);

			// Tutorial steps 2 and 14 advance only when the IsTutorial flag is false.
			if(Tutorial_fifth.TutorialValue == 2 && !PlayerPrefsX.GetBool("IsTutorial"))
				Tutorial_fifth.TutorialValue = 3;
			if(Tutorial_fifth.TutorialValue == 14 && !PlayerPrefsX.GetBool("IsTutorial"))
				Tutorial_fifth.TutorialValue = 15;
			
			GetComponent<SpriteRenderer>().sprite = readyImg;
			StopCoroutine("startFoodMaking");
			// The burn countdown starts only when the IsTutorial flag is true.
			if(PlayerPrefsX.GetBool("IsTutorial"))
			StartCoroutine("startBreadBurning");
		}
	}

	/// <summary>
	/// Counts the same way as startFoodMaking, against potBurningTime_fifth.
	/// </summary>
	IEnumerator startBreadBurning() {
		yield return new WaitForSeconds (1f);
		if(burningCounter < PlayerPrefs.GetInt("potBurningTime_fifth")) {
			if(!loadLevels_fifth.isStoreOpenInGamePlay)
				burningCounter ++;	
			StartCoroutine("startBreadBurning");
		}
		else{
			burningCounter=0;
			isReady=false;
			isBurn=true;
			NewSoundController.Static.Play_foodBurn();
			transform.FindChild ("burnSmoke").gameObject.SetActive(true);
			GetComponent<SpriteRenderer>().sprite = burnImg;
			StopCoroutine("startBreadBurning");
		}
	}
	
	void OnMouseDown() {
		// With IsTutorial false, clicks are ignored except at tutorial steps 4 and 16.
		if(!PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue != 4 && Tutorial_fifth.TutorialValue != 16)
			return;
		
		if(isReady && !isBurn){
			
			if(Tutorial_fifth.TutorialValue == 16 && !PlayerPrefsX.GetBool("IsTutorial"))
				Tutorial_fifth.TutorialValue = 17;
			if(Tutorial_fifth.TutorialValue == 4 && !PlayerPrefsX.GetBool("IsTutorial"))
				Tutorial_fifth.TutorialValue = 5;

			chkEmptyPlate();
		}
		// Runs on every accepted click, but only acts once the item is burnt.
		Dustbin();
	}

	/// <summary>
	/// Plays the per-pot discard animation and stops that pot's boiling effect. The throwInDustbin
	/// coroutine then removes the item.
	/// </summary>
	public	void Dustbin(){
		
		if(isBurn){

			if(FoodIndex==1){
				GetComponent<Animator>().enabled = true;
				GetComponent<Animator>().Play ("food1");
				boilingPot.transform.FindChild("pot1/boiling_anim").gameObject.SetActive(false);
			}
			else if(FoodIndex==2){
				GetComponent<Animator>().enabled = true;
				GetComponent<Animator>().Play ("food1_2");
				boilingPot.transform.FindChild("pot2/boiling_anim").gameObject.SetActive(false);

			}
			else if(FoodIndex==3){
				GetComponent<Animator>().enabled = true;
				GetComponent<Animator>().Play ("food1_3");
				boilingPot.transform.FindChild("pot3/boiling_anim").gameObject.SetActive(false);

			}

			StartCoroutine ("throwInDustbin");
		}
	}

	
	IEnumerator throwInDustbin()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject dustbin = GameObject.Find("dustBin");
		// The dustbin shows open for 0.04 seconds, then closed.
		dustbin.GetComponent<SpriteRenderer>().sprite = openDustbin;

				/*			Charges			*/
		
		var charge = dustbin.gameObject.transform.FindChild("dustbinCharges").
			gameObject.transform.FindChild("charge").gameObject;
		if(charge != null)
		{
			charge.GetComponent<GUIText>().text = "8";
		}
		DataManager.isDustbinAnim = true;
		yield return new WaitForSeconds (0.04f);
		dustbin.GetComponent<SpriteRenderer>().sprite = closeDustbin;
		// Removes this food item; this coroutine runs on it, so nothing after this matters.
		Destroy(this.gameObject , 0);
		StopCoroutine("throwInDustbin");
	}
	
	/// <summary>
	/// Scans the six plates in order and fills the first non-null one whose first child is tagged
	/// "empty". It copies this item's name onto that child and retags it "filled" so it is not
	/// picked again.
	/// </summary>
	public void chkEmptyPlate(){
		plateFound=false;
		GameObject[] _allPlates={generate_Plates_fifth.Plate_1,generate_Plates_fifth.Plate_2,generate_Plates_fifth.Plate_3,generate_Plates_fifth.Plate_4,generate_Plates_fifth.Plate_5,generate_Plates_fifth.Plate_6};
		foreach(GameObject plateSeleted in _allPlates){
			if(plateSeleted!= null && plateSeleted.transform.GetChild(0).tag == "empty"){
				NewSoundController.Static.Play_NoodalPastaClk();
				plateSeleted.GetComponent<Animation>().Play("button2");
				plateSeleted.transform.GetChild(0).tag="filled";
				plateSeleted.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite=plate_img;
				plateSeleted.transform.GetChild(0).gameObject.SetActive(true);
				plateSeleted.transform.GetChild(0).name = transform.name;
				// The food's collider is disabled at once so a second click cannot fill another
				// plate before it is destroyed.
				GetComponent<BoxCollider>().enabled=false;
				plateSeleted.GetComponent<BoxCollider>().enabled=false;
				StartCoroutine(destroy_(plateSeleted));
				// Stopping the burn countdown keeps a plated item from turning burnt during its
				// short destroy delay.
				StopCoroutine("startBreadBurning");
				burningCounter=0;
				plateFound=true;

				// Only pot1 has its lights reset to red; all three pots have their boiling effect
				// hidden.
				if(FoodIndex==1){
					boilingPot.transform.Find("pot1/light/GreenLight").gameObject.SetActive(false);
					boilingPot.transform.Find("pot1/light/RedLight").gameObject.SetActive(true);
					boilingPot.transform.FindChild("pot1/boiling_anim").gameObject.SetActive(false);
				}
				else if(FoodIndex==2){
					boilingPot.transform.FindChild("pot2/boiling_anim").gameObject.SetActive(false);	
				}
				else if(FoodIndex==3){
					boilingPot.transform.FindChild("pot3/boiling_anim").gameObject.SetActive(false);
				}
				break;
			}
		}
		// When no plate is empty the item stays in the pot. The pot only bumps and plays the
		// invalid sound.
		if(!plateFound){
			NewSoundController.Static.Play_invalidItemTouch();
			if(FoodIndex==1){
				boilingPot.transform.FindChild("pot1").GetComponent<Animation>().Play("button2");
			}
			else if(FoodIndex==2){
				boilingPot.transform.FindChild("pot2").GetComponent<Animation>().Play("button2");
			}
			else if(FoodIndex==3){
				boilingPot.transform.FindChild("pot3").GetComponent<Animation>().Play("button2");
			}
		}
	}
	/// <summary>
	/// Re-enables the plate's collider after a brief wait, then destroys this food item.
	/// </summary>
	IEnumerator destroy_(GameObject plateSeleted){
		yield return new WaitForSeconds(0.01f);
		plateSeleted.GetComponent<BoxCollider>().enabled=true;
		Destroy(this.gameObject , 0);
	}
}
