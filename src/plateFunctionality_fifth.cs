using UnityEngine;
using System.Collections;

/// <summary>
/// A plate on its slot. Once a dish lands, child 0 is tagged "filled" and named as the dish
/// ("food1", "food2+topping1", ...). A tap serves it to the first customer with a matching open
/// order; a double tap throws it in the dustbin. Either way the plate goes, so
/// generate_Plates_fifth frees its slot on the next tap of the plate stack.
/// </summary>
public class plateFunctionality_fifth : MonoBehaviour {

	public Sprite openDustbin, closeDustbin;
	float Movingtime = 0.15f;
	GameObject Dustbin;
	GameObject ServingCustomer;

	private float lastClickTime;
	float delayBetween2Clicks = .2f;

	void Start () {
		Dustbin = GameObject.Find ("dustBin");
	}

	void OnMouseDown () {
		// While IsTutorial is false, the plate responds only at tutorial steps 6 and 17.
		if (!PlayerPrefsX.GetBool ("IsTutorial") && Tutorial_fifth.TutorialValue != 6 && Tutorial_fifth.TutorialValue != 17)
			return;
		// An empty plate takes no tap.
		if (transform.GetChild (0).tag == "filled") {
			OnClickCallBack ();
		}
	}

	//----------------------for single tap anim------------------
	public void OnClickCallBack ()
	{
		if (Time.time - lastClickTime < delayBetween2Clicks) {
			OnDoubleClickMethod ();
		} else {
			// The single tap waits delayBetween2Clicks so a second tap can turn it into a double tap.
			StartCoroutine (OnClickCoroutine ());
		}
		lastClickTime = Time.time;
	}

	IEnumerator OnClickCoroutine ()
	{
		yield return new WaitForSeconds (delayBetween2Clicks);
		if (Time.time - lastClickTime < delayBetween2Clicks) {
			yield break;
		}
		OnSingleClickMethod ();
	}
	//---------------------------------------------------------

	/// <summary>
	/// Customers are checked in list order; their order icons are the children of child 2 from
	/// index 4 on, as the fruit bowl reads them.
	/// </summary>
	void OnSingleClickMethod ()
	{
		string dish = transform.GetChild (0).name;
		if (customer_generator_fifth.CustomerList != null) {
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
						if (order.GetChild (i).name == dish && order.GetChild (i).tag == "order" && order.GetChild (i).gameObject.activeSelf) {
							ConditionSuccess (order.GetChild (i).gameObject);
							return;
						}
					}
				}
			}
		}
		// No open order for this dish.
		GetComponent<Animation> ().Play ("button2");
		NewSoundController.Static.Play_invalidItemTouch ();
	}

	/// <summary>
	/// Flies the plate to the order icon Goal; on arrival the order is marked served and the
	/// customer's patience goes up as the other servers do it.
	/// </summary>
	void ConditionSuccess (GameObject Goal)
	{
		// No second tap while the plate is on its way.
		GetComponent<BoxCollider> ().enabled = false;
		if (Tutorial_fifth.TutorialValue == 6 && !PlayerPrefsX.GetBool ("IsTutorial"))
			Tutorial_fifth.TutorialValue = 7;
		NewSoundController.Static.Play_PlatTap ();
		GetComponent<SpriteRenderer> ().sortingOrder = 8;
		transform.GetChild (0).GetComponent<SpriteRenderer> ().sortingOrder = 9;
		LeanTween.move (gameObject, Goal.transform.position, Movingtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
			if (Goal != null && Goal.tag == "order") {
				Goal.tag = "ordered";
				Goal.SetActive (false);
				customers_fifth currentCustomer = Goal.transform.parent.parent.GetComponent<customers_fifth> ();
				if (currentCustomer.currentTym >= 80f) {
					currentCustomer.currentTym += 5f;
				} else {
					currentCustomer.currentTym += 20f;
				}
			}
			Destroy (gameObject, 0);
		});
	}

	void OnDoubleClickMethod ()
	{
		// In the walkthrough the dish may only be thrown away at step 17.
		if (!PlayerPrefsX.GetBool ("IsTutorial") && Tutorial_fifth.TutorialValue != 17)
			return;
		if (Tutorial_fifth.TutorialValue == 17 && !PlayerPrefsX.GetBool ("IsTutorial"))
			Tutorial_fifth.TutorialValue = 18;
		GetComponent<BoxCollider> ().enabled = false;
		Dustbin.GetComponent<SpriteRenderer> ().sprite = openDustbin;
		LeanTween.move (gameObject, Dustbin.transform.position, Movingtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
			Dustbin.GetComponent<SpriteRenderer> ().sprite = closeDustbin;
			Dustbin.transform.FindChild ("dustbinCharges").FindChild ("charge").GetComponent<GUIText> ().text = "5";
			DataManager.isDustbinAnim = true;
			Destroy (gameObject, 0);
		});
	}
}
