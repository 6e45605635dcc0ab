/*
 * Drives one fruit or salad dish through making, serving and disposal. Setting the public
 * isMakingStart makes Update start the child "anim" animation and a once-a-second counter
 * coroutine, which marks the dish ready once the stored making time has passed. Once the dish is
 * ready, clicks go through a double-click detector. A single click searches the customer list for
 * a visible matching order and tweens the dish to it; there the order is hidden, the customer's
 * currentTym is raised and the dish is destroyed. A double click tweens the dish to the dustbin.
 * WhichCustomer and IsAnimate carry state between the search, the tween callback and the failure
 * feedback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fruitSaladFunctionality_fifth : MonoBehaviour {
	
	Vector3 mousePosition;
	Vector3 CustomerPosition;
	Vector3 objPosition;
	Vector3 initial_position, initial_scale;
	
	private bool isCollide, isReturnBack, isReady;
	public Sprite openDustbin, closeDustbin,finalImgFruit,finalImgSalad;
	private bool isCustomerCollide;
	public bool isEmpty = true;
	/// <summary>
	/// Seconds of making counted so far by fruit_making_counter; it does not advance while the
	/// in-game store is open.
	/// </summary>
	private int var_tym;
	/// <summary>
	/// Name of the order the dish is flying to, or "empty" when none; OnSingleClickMethod only
	/// matches while it is "empty", so clicks during a delivery tween find nothing.
	/// </summary>
	private string WhichCustomer;
	public bool ScaleAdjustment;
	float Movingtime = 0.15f;
	GameObject Dustbin;
	int sortingLayer;
	public bool isMakingStart;
	private GameObject baked;
	GameObject currentCustomer,ServingCustomer;
    /// <summary>
    /// Stays true until ConditionSuccess finds a match; OnSingleClickMethod plays the invalid-touch
    /// feedback while it is still true.
    /// </summary>
    private bool IsAnimate = true;

    private float lastClickTime;
    /// <summary>
    /// Window in seconds for a second click to count as a double click; OnClickCoroutine waits the
    /// same time before acting on a single click.
    /// </summary>
    float delayBetween2Clicks =  .2f;

	void Start () {
        IsAnimate = true;
		WhichCustomer = "empty";
		Dustbin=GameObject.Find ("dustBin");
		// With the fifth-level fruit purchase flag unset, the dish hides itself at once; the rest
		// of Start still runs, so the cached start values are set either way.
		if(PlayerPrefsX.GetBool("isFruitBought_fifth") == false)
		{
			gameObject.SetActive (false);
		}
		// Audio stays disabled until Update starts the making step.
		GetComponent<AudioSource> ().enabled = false;

		if (!SoundBgHandler.isMusic) {
						audio.Stop ();
				}

		var_tym = 0;
		isEmpty = true;
		isCustomerCollide = isMakingStart = isReady = isReturnBack = isCollide = false;
		initial_position = transform.position;
		initial_scale = transform.localScale;
		// Cached so the "anim" child can be drawn one order above the dish.
		sortingLayer = transform.GetComponent<SpriteRenderer> ().sortingOrder;
	}

	
	void Update () {
		// Lerp by Time.deltaTime*20 moves a share of the remaining distance each frame; Unity's
		// Vector3 equality is approximate, so the return ends once the dish is within a tiny
		// distance of its start.
		if (isReturnBack) {
			isCollide = false;
			if(transform.position!= initial_position)
			{
				transform.position = Vector3.Lerp(transform.position, initial_position, Time.deltaTime*20);
			}
		    else if (transform.position == initial_position)
			{
				isReturnBack = false;
			}
		}

		if (isMakingStart) 
		{
			// Cleared first so the animation and the counter coroutine start once per request, not
			// every frame.
			isMakingStart = false;
			transform.FindChild ("anim").gameObject.SetActive (true);
			transform.FindChild ("anim").GetComponent<SpriteRenderer> ().sortingOrder = sortingLayer + 1;
			transform.FindChild ("anim").GetComponent<Animator> ().enabled = true;
			// The animator state played is the dish's own name.
			transform.FindChild ("anim").GetComponent<Animator> ().Play (name);
			StartCoroutine ("fruit_making_counter");
			GetComponent<AudioSource> ().enabled = true;

			if (!SoundBgHandler.isMusic) {
						audio.Stop ();
				}
		}
	}

	/// <summary>
	/// Re-schedules itself once a second. Example: with fruit_making_fifth at 4, var_tym goes from
	/// 0 to 3 over three ticks and the fourth tick finishes, about four seconds; a stored value of
	/// 0 or 1 finishes after the first second. While the store is open, each tick re-schedules
	/// without counting, which pauses the making.
	/// </summary>
	IEnumerator fruit_making_counter()
	{
		yield return new WaitForSeconds (1f);
		if (var_tym < PlayerPrefs.GetInt ("fruit_making_fifth")-1) {
			if(!loadLevels_fifth.isStoreOpenInGamePlay)
			var_tym++;
			StartCoroutine("fruit_making_counter");		
		}
		else
		{
			if (SoundBgHandler.isMusic) {
					audio.Stop ();
			}
			// From here OnMouseDown accepts clicks; the animator is turned off and a fixed final
			// sprite is chosen by name: finalImgFruit for "fruit", finalImgSalad for any other
			// name.
			isReady=true;
			GetComponent<Animation> ().Play ("button2");
			transform.FindChild ("anim").GetComponent<Animator> ().enabled = false;
			if(name=="fruit")
            transform.FindChild("anim").transform.GetComponent<SpriteRenderer>().sprite = finalImgFruit;
			else
                transform.FindChild("anim").transform.GetComponent<SpriteRenderer>().sprite = finalImgSalad;
			StopCoroutine("fruit_making_counter");

			NewSoundController.Static.Play_foodReady ();
		}
	}
	
	void OnMouseDown () {

		if (isReady) {
			
			OnClickCallBack ();
		}
		}
	
	/// <summary>
	/// Called with the matched order object. IsAnimate is cleared so the failure feedback is
	/// skipped. The dish grows by 0.2 on each axis (scale 1 becomes 1.2) and is drawn at orders 8
	/// and 9. WhichCustomer holds the order name so further clicks cannot start a second delivery
	/// while the 0.15 s tween runs.
	/// </summary>
	void ConditionSuccess(GameObject Goal)
	{
		isEmpty = true;
        IsAnimate = false;
		transform.localScale = new Vector3 (initial_scale.x+0.2f,initial_scale.y+0.2f,initial_scale.z+0.2f);
			isReturnBack = false;
			GetComponent<SpriteRenderer>().sortingOrder = 8;
		 transform. FindChild ("anim").GetComponent<SpriteRenderer>().sortingOrder = 9;
			WhichCustomer = Goal.name;
        CustomerPosition = Goal.transform.position;
        LeanTween.move(gameObject, CustomerPosition, Movingtime).setEase(LeanTweenType.animationCurve).setOnComplete(() =>
        {
            // Skipped if the order object was destroyed during the tween. The order's grandparent
            // is the customer object that carries customers_fifth.
            if (Goal != null)
            {
                currentCustomer = Goal.transform.parent.transform.parent.gameObject;
                AfterCollide(Goal);
            }
        });
	}

	/// <summary>
	/// Retagging to "ordered" and hiding the order keep it from matching again, since
	/// OnSingleClickMethod requires the "order" tag and an active object.
	/// </summary>
	void AfterCollide(GameObject order)
	{
		    if (order.tag == "order")
            {
				order.tag = "ordered";
				order.gameObject.SetActive(false);
				
			}
			WhichCustomer = "empty";
				if(currentCustomer!=null){
					// Customers at 80 or more gain 5, others gain 20: 75 becomes 95, 85 becomes
					// 90.
					if(currentCustomer.GetComponent<customers_fifth>().currentTym>=80f)
					{
						currentCustomer.GetComponent<customers_fifth>().currentTym+=5f;
					}
					else
					{
						currentCustomer.GetComponent<customers_fifth>().currentTym+=20f;
					}
				}
			gameObject.SetActive(false);
			Destroy(gameObject,0);
	}

	/// <summary>
	/// After 0.3 s sets an absolute scale, 3 or 1.2 depending on ScaleAdjustment, not one relative
	/// to initial_scale.
	/// </summary>
	IEnumerator scale_inOut()
	{
		yield return new WaitForSeconds(0.3f);
		if(!ScaleAdjustment){
			transform.localScale = new Vector3(3,3,3);
		}
		else
		{
			transform.localScale = new Vector3(1.2f,1.2f,1.2f);
		}
	}

	
	void OnCollideCheck()
	{
		if (isCollide) {
						// For the dustbin, the lid is closed, its charge text set to "5",
						// DataManager.isDustbinAnim raised and the dish hidden and destroyed; the
						// destroy after 0.1 s below is scheduled whatever the tag.
						if (baked.tag == "dustBin") {
								baked.gameObject.GetComponent<SpriteRenderer>().sprite = closeDustbin;
								GameObject DustbinRateText = baked.gameObject.transform.FindChild ("dustbinCharges").gameObject.transform.FindChild ("charge").gameObject;
			
								DustbinRateText.GetComponent<GUIText> ().text = "5";
								isReturnBack = false;
								DataManager.isDustbinAnim = true;

								gameObject.SetActive (false);
								Destroy (gameObject, 0.2f);
								isReady = false;
						}
				
						Destroy (gameObject, 0.1f);
				}
	}
	
	
	void OnCollisionStay(Collision coll) {
		if (coll.gameObject.tag == "dustBin") {
			
			// baked stays set after the first contact, so later stay frames do nothing and the
			// disposal runs once.
			if(baked==null)
			{
				coll.gameObject.GetComponent<SpriteRenderer>().sprite = openDustbin;
				
				baked = coll.gameObject;
				isCollide = true;
				OnCollideCheck();
			}
		}
	}
	
	void OnCollisionExit2(Collision collExit) {
			isCollide = false;
		if (collExit.gameObject.tag == "dustBin") {
			collExit.gameObject.GetComponent<SpriteRenderer>().sprite = closeDustbin;
		}
		
	}


    //----------------------for single tap anim------------------
    public void OnClickCallBack()
    {
        // Compare the current time with the last time you clicked
    	if (Time.time - lastClickTime < delayBetween2Clicks )
           
        {
            // Second click was fast enough = double click
           OnDoubleClickMethod();
            
            
        }
        else
        {
           // Example: clicks at 1.00 and 1.15 s. The first starts this coroutine and the second,
           // within 0.2 s, counts as a double click. When the coroutine wakes near 1.20 s, the gap
           // to 1.15 is under 0.2 s, so it exits without a single click.
           StartCoroutine(OnClickCoroutine());
        }

        // Record the time of the click
        lastClickTime = Time.time;

    }

    // When this coroutine ends, the single click happened
    IEnumerator OnClickCoroutine()
    {
        // Wait
        yield return new WaitForSeconds(delayBetween2Clicks);

        // Compare the last time to know if the last click was a double or a single click            
        if (Time.time - lastClickTime < delayBetween2Clicks)
        {
            yield break;
        }

        // Do here what single click needs to do
        OnSingleClickMethod();
    }
    //---------------------------------------------------------

    void OnSingleClickMethod()
    {
		if(customer_generator_fifth.CustomerList!=null)
    	{

			// Customers are checked in list order and the first matching order ends the method, so
			// one click serves at most one order.
			foreach (var customerChk in customer_generator_fifth.CustomerList) {

				if (customerChk.name == "customer_1") {
					// ServingCustomer is used only for the "customerDone" check below.
					ServingCustomer = customer_generator_fifth.customer1;
				} else if (customerChk.name == "customer_2") {
					ServingCustomer = customer_generator_fifth.customer2;
				} else if (customerChk.name == "customer_3") {
					ServingCustomer = customer_generator_fifth.customer3;
				}


				// A customer qualifies when no delivery is in flight, it is not marked done, its
				// currentTym is at least 1, and its third child is active with at least five
				// children. Order slots are that child's fifth to seventh children, each checked
				// only when it exists.
				if (WhichCustomer == "empty" && customerChk.transform.GetChild (2) != null && ServingCustomer.tag != "customerDone" && customerChk.gameObject.GetComponent<customers_fifth>().currentTym>=1f && customerChk.transform.GetChild (2).gameObject.activeSelf && customerChk.transform.GetChild (2).childCount >= 5) {
			
					// A slot matches when its name equals the dish name, fruit or salad, and it is
					// still an active "order".
					if (customerChk.transform.GetChild (2).GetChild (4).name == "fruit" && gameObject.name == "fruit" && customerChk.transform.GetChild (2).GetChild (4).tag == "order" && customerChk.transform.GetChild (2).GetChild (4).gameObject.activeSelf) {
				
						ConditionSuccess (customerChk.transform.GetChild (2).GetChild (4).gameObject);
						return;
					} else if (customerChk.transform.GetChild (2).GetChild (4).name == "salad" && gameObject.name == "salad" && customerChk.transform.GetChild (2).GetChild (4).tag == "order" && customerChk.transform.GetChild (2).GetChild (4).gameObject.activeSelf) {
				
						ConditionSuccess (customerChk.transform.GetChild (2).GetChild (4).gameObject);
						return;
					}
			
					if (customerChk.transform.GetChild (2).childCount >= 6) {
						if (customerChk.transform.GetChild (2).GetChild (5).name == "fruit" && gameObject.name == "fruit" && customerChk.transform.GetChild (2).GetChild (5).tag == "order" && customerChk.transform.GetChild (2).GetChild (5).gameObject.activeSelf) {
				
							ConditionSuccess (customerChk.transform.GetChild (2).GetChild (5).gameObject);
							return;
						} else if (customerChk.transform.GetChild (2).GetChild (5).name == "salad" && gameObject.name == "salad" && customerChk.transform.GetChild (2).GetChild (5).tag == "order" && customerChk.transform.GetChild (2).GetChild (5).gameObject.activeSelf) {
				
							ConditionSuccess (customerChk.transform.GetChild (2).GetChild (5).gameObject);
							return;
						}
						if (customerChk.transform.GetChild (2).childCount >= 7) {
							if (customerChk.transform.GetChild (2).GetChild (6).name == "fruit" && gameObject.name == "fruit" && customerChk.transform.GetChild (2).GetChild (6).tag == "order" && customerChk.transform.GetChild (2).GetChild (6).gameObject.activeSelf) {
				
								ConditionSuccess (customerChk.transform.GetChild (2).GetChild (6).gameObject);
								return;
							} else if (customerChk.transform.GetChild (2).GetChild (6).name == "salad" && gameObject.name == "salad" && customerChk.transform.GetChild (2).GetChild (6).tag == "order" && customerChk.transform.GetChild (2).GetChild (6).gameObject.activeSelf) {
				
								ConditionSuccess (customerChk.transform.GetChild (2).GetChild (6).gameObject);
								return;
							}
						}
					}
				} 

			}
    	}
        else
        {
            GetComponent<Animation>().Play("button2");
            NewSoundController.Static.Play_invalidItemTouch();
        }
			   // Reached when no order matched, since a match returns early and also clears
			   // IsAnimate; without a customer list the else branch already played it.
			   if (IsAnimate && customer_generator_fifth.CustomerList != null)
        {
            GetComponent<Animation>().Play("button2");
            NewSoundController.Static.Play_invalidItemTouch();
        }
    }

    void OnDoubleClickMethod()
    {
        // The dish itself is not destroyed or charged here; only the dustbin sprite and charge text
        // change. Its contact with the dustbin (OnCollisionStay) charges the fee and removes it.
        Dustbin.GetComponent<SpriteRenderer>().sprite = openDustbin;


        LeanTween.move(gameObject, Dustbin.transform.position, Movingtime).setEase(LeanTweenType.animationCurve).setOnComplete(() =>
        {
            Dustbin.GetComponent<SpriteRenderer>().sprite = closeDustbin;
            GameObject DustbinRateText = Dustbin.transform.FindChild("dustbinCharges").gameObject.transform.FindChild("charge").gameObject;

            DustbinRateText.GetComponent<GUIText>().text = "5";
        });
    }
}
