using UnityEngine;

/// <summary>
/// A candy bowl's candy ("candy1" or "candy2"). A tap serves the first open order for it and takes
/// one from the saved count (isCandy1_count_fifth / isCandy2_count_fifth); a count of 1000 is
/// unlimited and never goes down.
/// </summary>
public class candyFunctionality_fifth : MonoBehaviour {

	GameObject ServingCustomer;

	void OnMouseDown () {
		// Candies are not part of the walkthrough.
		if (!PlayerPrefsX.GetBool ("IsTutorial"))
			return;
		GetComponent<Animation> ().Play ("button2");
		string countKey = transform.name == "candy1" ? "isCandy1_count_fifth" : "isCandy2_count_fifth";
		if (PlayerPrefs.GetInt (countKey) > 0 && customer_generator_fifth.CustomerList != null) {
			foreach (GameObject customerChk in customer_generator_fifth.CustomerList) {
				if (customerChk.name == "customer_1") {
					ServingCustomer = customer_generator_fifth.customer1;
				} else if (customerChk.name == "customer_2") {
					ServingCustomer = customer_generator_fifth.customer2;
				} else if (customerChk.name == "customer_3") {
					ServingCustomer = customer_generator_fifth.customer3;
				} else if (customerChk.name == "customer_4") {
					ServingCustomer = customer_generator_fifth.customer4;
				}
				Transform order = customerChk.transform.GetChild (2);
				if (ServingCustomer.tag != "customerDone" && customerChk.GetComponent<customers_fifth> ().currentTym >= 1f && order.gameObject.activeSelf) {
					for (int i = 4; i < order.childCount; i++) {
						if (order.GetChild (i).name == transform.name && order.GetChild (i).tag == "order" && order.GetChild (i).gameObject.activeSelf) {
							order.GetChild (i).tag = "ordered";
							order.GetChild (i).gameObject.SetActive (false);
							if (customerChk.GetComponent<customers_fifth> ().currentTym >= 80f) {
								customerChk.GetComponent<customers_fifth> ().currentTym += 5f;
							} else {
								customerChk.GetComponent<customers_fifth> ().currentTym += 20f;
							}
							if (PlayerPrefs.GetInt (countKey) != 1000) {
								PlayerPrefs.SetInt (countKey, PlayerPrefs.GetInt (countKey) - 1);
							}
							return;
						}
					}
				}
			}
		}
		// None left, or nobody waiting for this candy.
		NewSoundController.Static.Play_invalidItemTouch ();
	}
}
