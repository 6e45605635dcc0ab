/*
 * Puts a base food into the first free boiling pot when its source object is clicked. Each
 * clickable source, named food1 or food2, carries this component. A click first refreshes pot tags
 * from the shared static food references, then claims pot1, pot2 or pot3 in that order. The food
 * is created from a prefab, seated on the pot's "place" child, and the boiling animation and
 * sounds start. Pot tags read "empty" or "filled", and the static fields let separate instances
 * agree on which pot holds what.
 */
using UnityEngine;
using System.Collections;

public class mainFoodtaping_fifth : MonoBehaviour {
	GameObject pot1, pot2, pot3;
	/// <summary>
	/// These fields are static, so every instance shares them. The first digit is the food type and
	/// the second the pot, so food23 is food2 in pot3. A pot counts as free again once both of its
	/// entries compare equal to null, which in Unity includes objects destroyed elsewhere.
	/// </summary>
	public static GameObject food11, food12, food13, food21, food22, food23;
	public GameObject food1_p ,food2_p;
	// Use this for initialization
	void Start () {
		// The pots are found once by hierarchy path. chk_emptyPlace allows pot2 and pot3 to be
		// null when they are not found.
		pot1 = GameObject.Find ("boilingPot/pot1");
		pot2 = GameObject.Find ("boilingPot/pot2");
		pot3 = GameObject.Find ("boilingPot/pot3");
	}

	/// <summary>
	/// Only the food1 source is gated by the tutorial. While IsTutorial is false it accepts clicks
	/// only at steps 1 and 13, and it advances those steps to 2 and 14 before placing the food.
	/// </summary>
	void OnMouseDown(){
				if (transform.name == "food1") {
					if (!PlayerPrefsX.GetBool ("IsTutorial") && Tutorial_fifth.TutorialValue != 1 && Tutorial_fifth.TutorialValue != 13) {
							return;
					}
					
					if (Tutorial_fifth.TutorialValue == 1 && !PlayerPrefsX.GetBool("IsTutorial")) {
						Tutorial_fifth.TutorialValue = 2;
					}
					if (Tutorial_fifth.TutorialValue == 13 && !PlayerPrefsX.GetBool("IsTutorial") ) {
						Tutorial_fifth.TutorialValue = 14;
					}
							chkFood1_place ();
				}
				else if (transform.name == "food2") {
					// The food2 source has no tutorial gate and tries to place on every click.
					chkFood2_place ();
				}
	}

	/// <summary>
	/// Frees a pot whose foods are gone by setting its tag back to "empty". pot2 and pot3 are freed
	/// only when potCount_fifth covers them and the IsTutorial flag is true; otherwise their tag
	/// stays as it was.
	/// </summary>
	private void chk_emptyPlace(){
		if (pot1.tag != "empty" && food11 == null && food21 == null){
			pot1.tag = "empty";
		}
		if (pot2 != null && PlayerPrefs.GetInt("potCount_fifth") >= 2 && PlayerPrefsX.GetBool("IsTutorial") && pot2.tag != "empty" && food12 == null && food22 == null){
			pot2.tag = "empty";
		}
		if(pot3 != null && PlayerPrefs.GetInt("potCount_fifth") >= 3 && PlayerPrefsX.GetBool("IsTutorial") && pot3.tag != "empty" && food13 == null && food23 == null){
			pot3.tag = "empty";
		}
	}

	/// <summary>
	/// Fills the lowest-numbered free pot within potCount_fifth. Example: with potCount_fifth = 2,
	/// pot1 filled and pot2 empty, the second branch creates food12 with FoodIndex 2.
	/// </summary>
	void chkFood1_place(){
		chk_emptyPlace ();
		if (PlayerPrefs.GetInt ("potCount_fifth") >= 1 && pot1.tag == "empty") {
            NewSoundController.Static.Play_NoodalPastaClk();
                        pot1.tag = "filled";
						food11 = Instantiate(food1_p) as GameObject;
						pot1.GetComponent<Animation>().Play("button2");
						food11.transform.position = pot1.transform.FindChild("place").transform.position;
						// Each branch sets FoodIndex to its pot number (1, 2 or 3) and the name to
						// "food1", matching the static field it assigns.
						food11.GetComponent<mainfood_making_fifth>().FoodIndex = 1;
						food11.transform.name = "food1";
						food11.transform.parent = pot1.transform;
						food11.transform.localScale = pot1.transform.FindChild("place").transform.localScale;
						// Scale and sorting order are copied from the pot's "place" child, so the
						// food takes the slot's size and draw layer.
						food11.GetComponent<SpriteRenderer>().sortingOrder = pot1.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
						
						pot1.transform.FindChild("boiling_anim").gameObject.SetActive(true);
                        // The coroutine is started by its string name, so renaming BoilerSound
                        // without changing these strings means StartCoroutine finds no method to
                        // run.
                        StartCoroutine("BoilerSound");
		} else if (PlayerPrefs.GetInt ("potCount_fifth") >= 2 && pot1.tag != "empty" && pot2.tag == "empty") {
            NewSoundController.Static.Play_NoodalPastaClk();
                        pot2.tag = "filled";
						food12 = Instantiate(food1_p) as GameObject;
						food12.transform.position = pot2.transform.FindChild("place").transform.position;
						food12.GetComponent<mainfood_making_fifth>().FoodIndex = 2;
						food12.transform.name = "food1";
						food12.transform.parent = pot2.transform;
						pot2.GetComponent<Animation>().Play("button2");
						food12.transform.localScale = pot2.transform.FindChild("place").transform.localScale;
						food12.GetComponent<SpriteRenderer>().sortingOrder = pot2.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
						
						pot2.transform.FindChild("boiling_anim").gameObject.SetActive(true);
                        StartCoroutine("BoilerSound");
		} else if (PlayerPrefs.GetInt ("potCount_fifth") >= 3 && pot1.tag != "empty" && pot2.tag != "empty" && pot3.tag == "empty") {
            NewSoundController.Static.Play_NoodalPastaClk();
                        pot3.tag = "filled";
						food13 = Instantiate(food1_p) as GameObject;
						food13.transform.position = pot3.transform.FindChild("place").transform.position;
						food13.GetComponent<mainfood_making_fifth>().FoodIndex = 3;
						food13.transform.name = "food1";
						food13.transform.parent = pot3.transform;
						pot3.GetComponent<Animation>().Play("button2");
						food13.transform.localScale = pot3.transform.FindChild("place").transform.localScale;
						food13.GetComponent<SpriteRenderer>().sortingOrder = pot3.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
						
						pot3.transform.FindChild("boiling_anim").gameObject.SetActive(true);
                        StartCoroutine("BoilerSound");
		} else {
            // This branch runs when potCount_fifth is 0 or every counted pot is still filled. The
            // click is rejected with a sound and the "button7" animation on the source.
            NewSoundController.Static.Play_invalidItemTouch();
            GetComponent<Animation>().Play("button7");
		}
	}

	/// <summary>
	/// Works like chkFood1_place but creates the food from food2_p, filling food21, food22 or
	/// food23.
	/// </summary>
	void chkFood2_place(){
		chk_emptyPlace ();
		if (PlayerPrefs.GetInt ("potCount_fifth") >= 1 && pot1.tag == "empty") {
            NewSoundController.Static.Play_NoodalPastaClk();
                        pot1.tag = "filled";
						food21 = Instantiate(food2_p) as GameObject;
						food21.transform.position = pot1.transform.FindChild("place").transform.position;
						food21.GetComponent<mainfood_making_fifth>().FoodIndex = 1;
						food21.transform.name = "food2";
						food21.transform.parent = pot1.transform;
						pot1.GetComponent<Animation>().Play("button2");
						food21.transform.localScale = pot1.transform.FindChild("place").transform.localScale;
						food21.GetComponent<SpriteRenderer>().sortingOrder = pot1.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
						
						pot1.transform.FindChild("boiling_anim").gameObject.SetActive(true);
                        StartCoroutine("BoilerSound");
		} else if (PlayerPrefs.GetInt ("potCount_fifth") >= 2 && pot1.tag != "empty" && pot2.tag == "empty") {
            NewSoundController.Static.Play_NoodalPastaClk();
                        pot2.tag = "filled";
						food22 = Instantiate(food2_p) as GameObject;
						food22.transform.position = pot2.transform.FindChild("place").transform.position;
						food22.GetComponent<mainfood_making_fifth>().FoodIndex = 2;
						food22.transform.name = "food2";
						food22.transform.parent = pot2.transform;
						pot2.GetComponent<Animation>().Play("button2");
						food22.transform.localScale = pot2.transform.FindChild("place").transform.localScale;
						food22.GetComponent<SpriteRenderer>().sortingOrder = pot2.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
						
						pot2.transform.FindChild("boiling_anim").gameObject.SetActive(true);
                        StartCoroutine("BoilerSound");
		} else if (PlayerPrefs.GetInt ("potCount_fifth") >= 3 && pot1.tag != "empty" && pot2.tag != "empty" && pot3.tag == "empty") {
            NewSoundController.Static.Play_NoodalPastaClk();
                        pot3.tag = "filled";
						food23 = Instantiate(food2_p) as GameObject;
						food23.transform.position = pot3.transform.FindChild("place").transform.position;
						food23.GetComponent<mainfood_making_fifth>().FoodIndex = 3;
						food23.transform.name = "food2";
						pot3.GetComponent<Animation>().Play("button2");
						food23.transform.parent = pot3.transform;
						food23.transform.localScale = pot3.transform.FindChild("place").transform.localScale;
						food23.GetComponent<SpriteRenderer>().sortingOrder = pot3.transform.FindChild("place").GetComponent<SpriteRenderer>().sortingOrder;
						
						pot3.transform.FindChild("boiling_anim").gameObject.SetActive(true);
                        StartCoroutine("BoilerSound");
		}
		else {
            NewSoundController.Static.Play_invalidItemTouch();
            GetComponent<Animation>().Play("button7");
		
		}

	}

    /// <summary>
    /// Plays the add sound 0.1 s after placement and the boiling-start sound 0.2 s after that.
    /// </summary>
    System.Collections.IEnumerator BoilerSound()
    {
        yield return new WaitForSeconds(0.1f);
        NewSoundController.Static.Play_AddToBoiler();
        yield return new WaitForSeconds(0.2f);
        NewSoundController.Static.Play_BoilerBegin();
    }
}
