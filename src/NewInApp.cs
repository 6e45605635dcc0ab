/*
 * Manages store popups for timer boosters, speed multipliers, ad removal and a privacy policy over
 * a shared overlay object. Awake finds and hides the two boost prompts, and Update keeps the
 * remove-ads button in step with StoreManagerScript.isRemoveAds every frame. Each open method
 * shows the overlay and one prompt, filling its button labels from StoreManagerScript.GooglePrice.
 * The purchase methods pass a product id and a fixed payload string to GoogleIAB.purchaseProduct.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewInApp : MonoBehaviour {

	public GameObject trans;
	public GameObject PrivacyPolicy;
	private GameObject addTimePrompt;
	private GameObject MultipliersPrompt;
	public GameObject RemoveAdButton;
	/// <summary>
	/// Runs in Awake so both prompts are found while still active, because GameObject.Find skips
	/// inactive objects, and only then hides them.
	/// </summary>
	void Awake(){
		addTimePrompt = GameObject.Find("AddTimerPrompt");
		addTimePrompt.SetActive (false);
		MultipliersPrompt = GameObject.Find("MultipliersPrompt");
		MultipliersPrompt.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		// Checked every frame so the button follows the flag whenever it changes; the null checks
		// let a scene leave the button unassigned.
		if(StoreManagerScript.isRemoveAds){
			if(RemoveAdButton!=null && RemoveAdButton.activeSelf){
				RemoveAdButton.SetActive(false);
			}
		}else{
			if(RemoveAdButton!=null && !RemoveAdButton.activeSelf){
				RemoveAdButton.SetActive(true);
			}
		}
	}
	public void openAddPrompt_btn() {
		NewSoundController.Static.Play_popUpin();
		trans.SetActive (true);
		addTimePrompt.SetActive(true);
		// timer booster
		addTimePrompt.transform.FindChild ("prompt2/2x_btn/Label").gameObject.GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [6];
		// Price slots 6 through 9 fill the four timer buttons in order.
		addTimePrompt.transform.FindChild ("prompt2/3x_btn/Label").gameObject.GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [7];
		addTimePrompt.transform.FindChild ("prompt2/5x_btn/Label").gameObject.GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [8];
		addTimePrompt.transform.FindChild ("prompt2/10x_btn/Label").gameObject.GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [9];

		MultipliersPrompt.SetActive(false);
	}
	public void openMultiplierPrompt_btn(){
		NewSoundController.Static.Play_popUpin();
		trans.SetActive (true);
		// Opening one prompt hides the other, so only one sits over the overlay.
		addTimePrompt.SetActive (false);
        MultipliersPrompt.SetActive(true);
		
		// Speed Multiplier
		MultipliersPrompt.transform.FindChild("prompt2/2x_btn/Label").gameObject.GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[10];
		// Price slots 10 through 13 fill the four multiplier buttons in order.
		MultipliersPrompt.transform.FindChild("prompt2/3x_btn/Label").gameObject.GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[11];
		MultipliersPrompt.transform.FindChild("prompt2/5x_btn/Label").gameObject.GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[12];
		MultipliersPrompt.transform.FindChild("prompt2/10x_btn/Label").gameObject.GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[13];

	}
	/// <summary>
	/// Hides every panel this class opens, including the privacy policy, so one close handler
	/// serves all of them.
	/// </summary>
	public void crossBtn_new(){
		NewSoundController.Static.Play_popUpclose();
		trans.SetActive (false);
		addTimePrompt.SetActive (false);
		MultipliersPrompt.SetActive(false);
		PrivacyPolicy.SetActive(false);
	}
	
	/// <summary>
	/// Only starts the purchase for one product id; nothing in this class applies the result.
	/// </summary>
	void x2_btn(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.2x", "payload that gets stored and returned");
	}
	void x3_btn(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.3x", "payload that gets stored and returned");
	}
	void x5_btn(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.5x", "payload that gets stored and returned");
	}
	void x10_btn(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.10x", "payload that gets stored and returned");
	}
	void add_30sec(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.30sec", "payload that gets stored and returned");
	}
	void add_60sec(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.60sec", "payload that gets stored and returned");
	}
	void add_90sec(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.90sec", "payload that gets stored and returned");
	}
	void add_120sec(){
		GoogleIAB.purchaseProduct ("com.games.taptapcook.120sec", "payload that gets stored and returned");
	}
	public void removeAdds_btn(){
		NewSoundController.Static.Play_btnclick();
		GoogleIAB.purchaseProduct ("com.games.taptapcook.removeads", "payload that gets stored and returned");
	}
	void OpenPp(){
		NewSoundController.Static.Play_popUpin();
		trans.SetActive (true);
		PrivacyPolicy.SetActive (true);
		// The scroll bar is reset each time the policy opens, so it does not keep the last scroll
		// position.
		PrivacyPolicy.transform.Find("VerticalScrollBar").GetComponent<UIScrollBar>().value=0;
	}

}
