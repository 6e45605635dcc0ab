/*
 * Runs one customer seat: once its order child appears, it counts the tagged items, starts a
 * patience timer that drains currentTym and shrinks a spawned bar, and watches the items until all
 * are tagged "ordered". The customer leaves in one of three ways: fully served, patience
 * exhausted, or the level's time-out. Each way calls chkAmount to price the served items by a
 * patience tier. The served and patience ways then set the customer_generator_fifth slot to
 * "empty" when nothing was earned, or to "customerDone" with a detached payment label named after
 * the slot; the time-out way does so only for an amount above 8. Byte flags keep each way to one
 * run, and the order child's item tags and the slot tags are the state shared with other scripts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class customers_fifth : MonoBehaviour
{
		private GameObject[] orderItems;
		private int totalItem;
		private int currentItem;
	/// <summary>
	/// oneTym goes 0 (items not counted), then 1 (counted, so running out of patience can end the
	/// visit), then 2 (patience-out handled). oneTym2 stays 1 until the served path sets it to 2,
	/// which also blocks the time-out payout. oneTym3 lets the timer start only once.
	/// </summary>
	private byte oneTym,oneTym2,oneTym3,oneTym4;
	private int CustomerNo;
	private GameObject tymBar;
		private int itemServed,totalAmount,tipAmount;
		/// <summary>
		/// Shared by every instance: chkAmount adds one for each customer whose served count equals
		/// the counted total.
		/// </summary>
		public static int customerServed = 0;
		private float maxTym = 100;
		/// <summary>
		/// Patience from 100 down to 0. The coroutine removes 1/customerWaitingTime per tick, and
		/// chkAmount turns the value into a price tier.
		/// </summary>
		public float currentTym = 100;
	private GameObject tymBar_tut;
	private float customerWaitingTime, barScale = 1;
		itemPrices_fifth ip;

		public GameObject HealthBar_p;
		float tt;
		public static int bonus_amount;


		void Start(){
			tt = 0;
			ip = GameObject.Find ("levelLoader").GetComponent<itemPrices_fifth> ();	
				oneTym=0;
		oneTym2=1;
		oneTym4=0;
				totalItem=0;
		// A non-zero start makes Update call chkRemainingItems from the first frame; the item
		// count overwrites it once the order is read.
		currentItem = 2;
				totalAmount=0;
				itemServed=0;
				maxTym = 100;
				tipAmount=0;
		// The second child's first child must be named like "x_3". The part after the first
		// underscore becomes CustomerNo, which picks the animation clips; a name with no
		// underscore or a non-numeric part throws here.
		string[] nameParts=this.transform.GetChild(1).GetChild(0).name.Split('_');
		CustomerNo=Convert.ToInt32(nameParts[1]);
		customerWaitingTime = 3f;
				 
		currentTym = 100;

		// The bar is parented under the order child and stays hidden until Update sees the order
		// visible.
		tymBar= Instantiate(HealthBar_p) as GameObject; 
		tymBar.transform.parent=this.gameObject.transform.FindChild("order").gameObject.transform;
		tymBar.transform.rotation = Quaternion.Euler (0,0, 0);
		tymBar.transform.localPosition=new Vector3(-0.43f,-0.82f, this.transform.position.z);
		tymBar.SetActive (false);
	}

		void Update(){

		// When time runs out and no slot is tagged "filled" any more (the time-out empties them all),
		// this pays any customer who still has patience left and was not paid in full before; its
		// slot becomes "customerDone" as with any payment. oneTym4 limits it to one run.
		if(customer_generator_fifth.customer1.tag!="filled" && customer_generator_fifth.customer2.tag!="filled" && customer_generator_fifth.customer3.tag!="filled" && customer_generator_fifth.customer4.tag!="filled" && DataManager.isTimeOut==true && oneTym4==0 && currentTym>0 && oneTym2==1){
			oneTym4=1;

			chkAmount();

			// Payment happens here only for a total above 8, and only when this customer's slot is
			// tagged "empty"; otherwise nothing changes.
			if(totalAmount>8){
				if(this.transform.name=="customer_1" && customer_generator_fifth.customer1.tag=="empty"){
					customer_generator_fifth.customer1.tag="customerDone";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					GameObject payment=this.transform.FindChild("customerPayment").gameObject;
					payment.transform.parent=null;
					payment.transform.name="1";
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
					payment.SetActive(true);

				}else if(this.transform.name=="customer_2" && customer_generator_fifth.customer2.tag=="empty"){
					customer_generator_fifth.customer2.tag="customerDone";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					GameObject payment=this.transform.FindChild("customerPayment").gameObject;
					payment.transform.parent=null;
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
					payment.transform.name="2";
					payment.SetActive(true);
				}else if(this.transform.name=="customer_3" && customer_generator_fifth.customer3.tag=="empty"){
					customer_generator_fifth.customer3.tag="customerDone";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					GameObject payment=this.transform.FindChild("customerPayment").gameObject;
					payment.transform.parent=null;
					payment.transform.name="3";
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
					payment.SetActive(true);
				}else if(this.transform.name=="customer_4" && customer_generator_fifth.customer4.tag=="empty"){
					customer_generator_fifth.customer4.tag="customerDone";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					GameObject payment=this.transform.FindChild("customerPayment").gameObject;
					payment.transform.parent=null;
					payment.transform.name="4";
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
					payment.SetActive(true);
				}
			}
		}



		// This first succeeds on the frame after the order appears, because the bar is only
		// activated further down in Update. oneTym3 keeps the timer to a single chain.
		if(this.transform.FindChild("order").gameObject.activeSelf && oneTym3==0 && tymBar.activeSelf){
			oneTym3=1;
		StartCoroutine("customerTymCounter");

		} 


		if(this.transform.FindChild("order").gameObject.activeSelf){
			tymBar.SetActive(true);
			if (tymBar != null) {
				
				// The scale tracks the remaining share: currentTym 60 gives 0.6 on the y axis of
				// the bar's first three children. GetComponentInChildren returns the bar's own
				// transform, since the search starts on the object itself.
				if (currentTym > 0 && PlayerPrefsX.GetBool ("IsTutorial")) {
					barScale = currentTym / maxTym;

					tymBar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1, barScale, 1);
					tymBar.GetComponentInChildren<Transform>().GetChild(1).localScale = new Vector3(1, barScale, 1);

					tymBar.GetComponentInChildren<Transform>().GetChild(2).localScale = new Vector3(1, barScale, 1);
				} else if (currentTym <= 0 && oneTym == 1) {
					oneTym = 2;

					// Prices whatever was served before patience ran out, always at tier 2 since
					// currentTym is below 50.
					chkAmount ();
					if (totalAmount == 0) {
						PlayerPrefs.SetInt("loss_customerCount",PlayerPrefs.GetInt("loss_customerCount")+1);
						PlayerPrefs.SetInt("customer_leftCount",PlayerPrefs.GetInt("customer_leftCount")+1);
						// The object name selects which generator slot to reset to "empty".
						// Disabling the collider stops further hits on this customer.
						if(this.transform.name=="customer_1"){
							customer_generator_fifth.customer1.tag="empty";
							this.GetComponent<BoxCollider>().enabled=false;
							this.transform.FindChild("order").gameObject.SetActive(false);
						}else if(this.transform.name=="customer_2"){
							customer_generator_fifth.customer2.tag="empty";
							this.GetComponent<BoxCollider>().enabled=false;
							this.transform.FindChild("order").gameObject.SetActive(false);
						}else if(this.transform.name=="customer_3"){
							customer_generator_fifth.customer3.tag="empty";
							this.GetComponent<BoxCollider>().enabled=false;
							this.transform.FindChild("order").gameObject.SetActive(false);
							}
						else if(this.transform.name=="customer_4"){
							customer_generator_fifth.customer4.tag="empty";
							this.GetComponent<BoxCollider>().enabled=false;
							this.transform.FindChild("order").gameObject.SetActive(false);
						}
					} else if (totalAmount != 0) {
						PlayerPrefs.SetInt("loss_customerCount",PlayerPrefs.GetInt("loss_customerCount")+1);
						NewSoundController.Static.Play_clientPay();
							// The payment label is detached from the customer, keeping its world
							// position, then renamed to the slot number and given the total and
							// tip texts.
							if(this.transform.name=="customer_1"){
								customer_generator_fifth.customer1.tag="customerDone";
								this.GetComponent<BoxCollider>().enabled=false;
								this.transform.FindChild("order").gameObject.SetActive(false);
								GameObject payment=this.transform.FindChild("customerPayment").gameObject;
								payment.transform.parent=null;
								payment.transform.name="1";
								payment.GetComponent<GUIText>().text=totalAmount.ToString();
								payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
								payment.SetActive(true);
							}else if(this.transform.name=="customer_2"){
								customer_generator_fifth.customer2.tag="customerDone";
								this.GetComponent<BoxCollider>().enabled=false;
								this.transform.FindChild("order").gameObject.SetActive(false);
								GameObject payment=this.transform.FindChild("customerPayment").gameObject;
								payment.transform.parent=null;
								payment.GetComponent<GUIText>().text=totalAmount.ToString();
								payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
								payment.transform.name="2";
								payment.SetActive(true);
							}else if(this.transform.name=="customer_3"){
								customer_generator_fifth.customer3.tag="customerDone";
								this.GetComponent<BoxCollider>().enabled=false;
								this.transform.FindChild("order").gameObject.SetActive(false);
								GameObject payment=this.transform.FindChild("customerPayment").gameObject;
								payment.transform.parent=null;
								payment.transform.name="3";
								payment.GetComponent<GUIText>().text=totalAmount.ToString();
								payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
								payment.SetActive(true);
							}else if(this.transform.name=="customer_4"){
								customer_generator_fifth.customer4.tag="customerDone";
								this.GetComponent<BoxCollider>().enabled=false;
								this.transform.FindChild("order").gameObject.SetActive(false);
								GameObject payment=this.transform.FindChild("customerPayment").gameObject;
								payment.transform.parent=null;
								payment.transform.name="4";
								payment.GetComponent<GUIText>().text=totalAmount.ToString();
								payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
								payment.SetActive(true);
							}

						}
				}
			}



		}


				// Counts every order child whose tag is not Untagged as an item, so three tagged
				// dishes give totalItem 3. If none is tagged, oneTym stays 0 and the count repeats
				// next frame.
				if(this.transform.FindChild("order").gameObject.activeSelf && oneTym==0){
					foreach(Transform child in this.gameObject.transform.FindChild("order").gameObject.transform) {
						if(child.transform.tag!="Untagged"){
							totalItem++;
							currentItem=totalItem;
							oneTym=1;
						}
					}
				}

		// After the first call, currentItem holds minus the number of items still waiting, so any
		// non-zero value means work remains. Once it reaches 0 it is not rechecked.
		if(currentItem!=0){
			chkRemainingItems();
		}else if(currentItem==0 && this.transform.FindChild("order").gameObject.activeSelf && totalItem!=0 && oneTym2==1){
			StopCoroutine("customerTymCounter");
			oneTym2=2;
			// Counts the visit as served even if the amount turns out to be zero.
			PlayerPrefs.SetInt("customer_serveCount",PlayerPrefs.GetInt("customer_serveCount")+1);
			chkAmount();
			if(totalAmount==0){
					if(this.transform.name=="customer_1"){
					customer_generator_fifth.customer1.tag="empty";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					}else if(this.transform.name=="customer_2"){
					customer_generator_fifth.customer2.tag="empty";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					}else if(this.transform.name=="customer_3"){
					customer_generator_fifth.customer3.tag="empty";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					}else if(this.transform.name=="customer_4"){
					customer_generator_fifth.customer4.tag="empty";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					}
				}else if(totalAmount!=0){
					if(this.transform.name=="customer_1"){
						customer_generator_fifth.customer1.tag="customerDone";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
						GameObject payment=this.transform.FindChild("customerPayment").gameObject;
						payment.transform.parent=null;
						payment.transform.name="1";
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
						payment.SetActive(true);

				}else if(this.transform.name=="customer_2"){
						customer_generator_fifth.customer2.tag="customerDone";
					this.GetComponent<BoxCollider>().enabled=false;
					this.transform.FindChild("order").gameObject.SetActive(false);
						GameObject payment=this.transform.FindChild("customerPayment").gameObject;
						payment.transform.parent=null;
						// Only customer_2's served payment is moved to a fixed world position; the
						// other slots keep the position they had when detached.
						payment.transform.position=new Vector3(0.18f,0.4f,0);
						payment.transform.name="2";
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
					payment.SetActive(true);
				}else if(this.transform.name=="customer_3"){
						customer_generator_fifth.customer3.tag="customerDone";
							this.transform.FindChild("order").gameObject.SetActive(false);
					this.GetComponent<BoxCollider>().enabled=false;
						GameObject payment=this.transform.FindChild("customerPayment").gameObject;
						payment.transform.parent=null;
						payment.transform.name="3";
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
					payment.SetActive(true);
				}else if(this.transform.name=="customer_4"){
						customer_generator_fifth.customer4.tag="customerDone";
							this.transform.FindChild("order").gameObject.SetActive(false);
					this.GetComponent<BoxCollider>().enabled=false;
						GameObject payment=this.transform.FindChild("customerPayment").gameObject;
						payment.transform.parent=null;
						payment.transform.name="4";
					payment.GetComponent<GUIText>().text=totalAmount.ToString();
					payment.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text=tipAmount.ToString();
					payment.SetActive(true);
				}
				
				}
		}

	}

		/// <summary>
		/// Rebuilds currentItem from zero as a negative count: a child whose tag contains "order"
		/// but not "ordered" is still waiting. The second test is needed because "ordered" itself
		/// contains "order". Three order-tagged children with one of them "ordered" give -2, and
		/// all three "ordered" give 0.
		/// </summary>
		void chkRemainingItems(){
		currentItem=0;
			foreach(Transform child in this.gameObject.transform.FindChild("order").gameObject.transform) {
			if(child.transform.tag.Contains ("order") && !child.transform.tag.Contains ("ordered")){
					currentItem--;
				}
			}
		}


		/// <summary>
		/// Tier from patience: 80 or more gives 0, from 50 up to 80 gives 1, below 50 gives 2, so
		/// currentTym 65 prices each item with tier 1. Only children tagged exactly "ordered" are
		/// summed through itemPRICES, and totalAmount and itemServed are added to rather than
		/// reset.
		/// </summary>
		void chkAmount(){
		int n=0;
		if(currentTym >= 80 ){
			n=0;
		}else if(currentTym < 80 && currentTym >= 50 ){
			n=1;
		}else if(currentTym < 50){
			n=2;
		}
		foreach(Transform child in this.gameObject.transform.FindChild("order").gameObject.transform) {
			if(child.transform.tag =="ordered"){
				itemServed++;
				totalAmount+=ip.itemPRICES(child.name, n);
			}
		}

		// When every counted item was served, the happy clip numbered by CustomerNo plays and the
		// shared customerServed rises; otherwise the sad clip plays.
		if(itemServed==totalItem){
			this.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation> ().Stop ("boycharacter_anim_" + CustomerNo.ToString ());
			this.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation> ().Stop ("boycharactersad_anim_" + CustomerNo.ToString ());
			this.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation> ().Play ("boycharacterhappy_anim_" + CustomerNo.ToString ());
			customerServed++;
		}else{
			this.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation> ().Stop ("boycharacter_anim_" + CustomerNo.ToString ());
			this.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation> ().Play ("boycharactersad_anim_" + CustomerNo.ToString ());
			this.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation> ().Stop ("boycharacterhappy_anim_" + CustomerNo.ToString ());
		}
	}

	/// <summary>
	/// Each tick waits 0.1 s of scaled time and, unless the store screen is open, removes a third
	/// of a point. A full bar therefore drains in about 30 s, dropping below 80 after about 6 s and
	/// below 50 after about 15 s. While the store is open it keeps rescheduling without draining.
	/// </summary>
	IEnumerator customerTymCounter(){
		yield return new WaitForSeconds (0.1f);
		if (currentTym > 0 && PlayerPrefsX.GetBool("IsTutorial")) {
			if (loadLevels_fifth.isStoreOpenInGamePlay == false) {
				tt += 0.007f;	
				currentTym -= (1 / customerWaitingTime);
			}
			// Restarting by name lets the StopCoroutine calls by name end the chain. The chain
			// also ends on its own once patience reaches 0 or the tutorial flag is false.
			StartCoroutine ("customerTymCounter");

		} else {
			StopCoroutine ("customerTymCounter");

		}
	}
}
