/*
 * Handles a tap on a pot that has a mainfood_making_fifth child: the food is plated if it is ready
 * and not burnt, and is then always passed to Dustbin, with tutorial steps gating and advancing
 * the tap.
 */
using UnityEngine;

public class PotTouch : MonoBehaviour {
	GameObject boilingPot;
	public Sprite openDustbin;
	public Sprite closeDustbin;
	public Sprite plate_img;
	// Use this for initialization
	void Start () {
		boilingPot=GameObject.Find("boilingPot");
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown()
	{
		GetComponent<Animation>().Play("button2");
		if (tag != "filled")
			return;
		// With IsTutorial false, only tutorial steps 4 and 16 let the tap through.
		if(PlayerPrefsX.GetBool ("IsTutorial") == false)
		{
			if(Tutorial_fifth.TutorialValue != 4 && Tutorial_fifth.TutorialValue!=16)
					return;
		}
		if (GetComponentInChildren<mainfood_making_fifth>() != null) {
						if (GetComponentInChildren<mainfood_making_fifth>().isReady && !GetComponentInChildren<mainfood_making_fifth>().isBurn) {
							// A successful plate advances those steps, 16 to 17 and 4 to 5.
							if(Tutorial_fifth.TutorialValue == 16 && !PlayerPrefsX.GetBool ("IsTutorial"))
								Tutorial_fifth.TutorialValue=17;
							if(Tutorial_fifth.TutorialValue == 4 && !PlayerPrefsX.GetBool ("IsTutorial"))
								Tutorial_fifth.TutorialValue=5;
							GetComponentInChildren<mainfood_making_fifth>().chkEmptyPlate();
						}
						GetComponentInChildren<mainfood_making_fifth>().Dustbin();
				}
	}
}
