/*
 * Runs one drink on the counter, from brewing to serving. Start records its resting position,
 * scale and sort order, and for objects named tea or juice it starts a coroutine that counts
 * seconds toward a brewing time stored in PlayerPrefs. When the count is reached the drink becomes
 * ready, and a tap runs IsTouch, which looks through the customers' order slots for a matching
 * active order and tweens the drink there. OnCollisionStay then stores the touched order or
 * dustbin in baked and calls OnCollideCheck, which either uses up the drink or flags it to return,
 * and Update lerps it home. Static tutorial, level and sound flags gate these steps.
 */
using UnityEngine;
using System.Collections;

public class drinksFunctionality_fifth : MonoBehaviour
{
    Vector3 CustomerPosition; //To know where customer exits on scene
    Vector3 initial_position;   //To know initial positions foods where is exits on scene
    Vector3 initial_scale;      //To know initial scale foods when it exits on scene
    bool isCollide = false;     //To know is customer and food collides 
    bool isReturnBack = false;  //To know is foods returns back from menu to initial position 
    bool isDrinkReady = false;      //To know is foods are be ready
    /// <summary>
    /// Stays true when a tap finds no matching order, which triggers the invalid-touch feedback at
    /// the end of IsTouch.
    /// </summary>
    bool IsAnimate = true;
    float Movingtime = 0.2f;        //Interpolation of speed
    public Sprite openDustbin;      //To know dustbin accept foods
    public Sprite closeDustbin;
    public Sprite teaFill;
    /// <summary>
    /// Set while touching the chosen customer; OnCollideCheck vibrates once and clears it when that
    /// customer has no matching order.
    /// </summary>
    bool isCustomerCollide = false;
    /// <summary>
    /// Seconds counted so far by tea_making_counter; it doesn't advance while the in-game store is
    /// open.
    /// </summary>
    int var_tym = 0;
    string WhichCustomer;       //To know currentCustomer name
    public bool ScaleAdjustment;    //To know about foods ScaleMetering
    

    /// <summary>
    /// Restored in OnCollideCheck after a juice tap has raised the order to 8.
    /// </summary>
    int sortingLayer;       //To know about foods SortingLayer
    GameObject teaGenerator;
    GameObject Customer;
    GameObject ServingCustomer;
    /// <summary>
    /// Null until a collision picks a target; OnCollisionStay only looks for a new target while it
    /// is null.
    /// </summary>
    GameObject baked;           //To know about orders and dustbin instance on touchManage
    /// <summary>
    /// Customer last touched; its currentTym is raised when the drink is delivered.
    /// </summary>
    GameObject currentCustomer;
    void Start()
    {
        IsAnimate = true;
        Customer = GameObject.Find("customers_generate");
        if (!SoundBgHandler.isMusic)
        {
            // Silences this object's AudioSource when music is off.
            audio.Stop();
        }
        var_tym = 0;
        isCustomerCollide = false;
        isDrinkReady = false;
        isReturnBack = false;
        isCollide = false;
        initial_position = transform.position;      //To know about foods initial position on Start call
        initial_scale = transform.localScale;       //To know about foods initial scale on Start call
        // Captured before any tap changes it, so OnCollideCheck can put it back.
        sortingLayer = transform.GetComponent<SpriteRenderer>().sortingOrder;       //To know about foods sortinglayer on Start call
        //TO know about which food is current object and ScaleMeteringing
        if (transform.name == "tea")
        {
            // Draws the fill animation one step above the cup, e.g. a cup at order 3 puts the fill
            // at 4.
            transform.FindChild("filling_anim").GetComponent<SpriteRenderer>().sortingOrder = sortingLayer + 1;
            var_tym = 0;
            // Only tea and juice get a timer; isDrinkReady is set nowhere else, so an object with
            // any other name never becomes ready.
            StartCoroutine(tea_making_counter("teaMakingTime_fifth"));
        }
        if (transform.name == "juice")
        {
            StartCoroutine(tea_making_counter("juiceMakingTime_fifth"));//For Starting Particular food timer
        }
        teaGenerator = GameObject.Find("teaGenerator");
        
    }
    void Update()
    {
        // While the IsTutorial preference is false, a ready drink moves the tutorial from step 9
        // to 10.
        if (isDrinkReady && Tutorial_fifth.TutorialValue == 9 && !PlayerPrefsX.GetBool("IsTutorial"))
            Tutorial_fifth.TutorialValue = 10;
        if (isReturnBack)
        {
            isCollide = false;
            if (transform.position != initial_position)     //To check current object return back or not
            {
                // Each frame covers Time.deltaTime*20 of the remaining gap, e.g. about a third at
                // 60 fps, so the drink eases in; Unity's Vector3 == treats nearly equal vectors as
                // equal, so the next branch ends the return once the gap is tiny.
                transform.position = Vector3.Lerp(transform.position, initial_position, Time.deltaTime * 20);
            }
            else if (transform.position == initial_position)
            {
                isReturnBack = false;
            }
        }

        // Checked every frame, so the sound stops as soon as the level is flagged complete.
        if (loadLevels_fifth.isLevelComplete)
        {
            audio.Stop();
        }
    }
    /// <summary>
    /// Restarts itself after each one-second wait instead of looping. With teaMakingTime_fifth = 5
    /// the checks see var_tym 0, 1, 2 and 3 below 4 and schedule another round, and the fifth check
    /// finishes, so the drink is ready after about five seconds. A missing key reads as 0, so the
    /// drink is ready after the first second.
    /// </summary>
    IEnumerator tea_making_counter(string time_key)     //Check for how much time is requireds for Making tea
    {
        yield return new WaitForSeconds(1);
        if (var_tym < PlayerPrefs.GetInt(time_key) - 1)
        {
            if (!loadLevels_fifth.isStoreOpenInGamePlay)
            {
                var_tym++;
            }
            StartCoroutine(tea_making_counter(time_key));
        }
        else
        {
                // When music is off, Start has already stopped the sound.
                if (SoundBgHandler.isMusic)
                {
                    audio.Stop();
                }
            isDrinkReady = true;
            // Turns the cup into its filled look and hides the brewing visuals on itself and on
            // its parent's tea_anim and bubble children, so the drink must sit under a parent that
            // has both.
            GetComponent<Animation>().Play("button2");      //After Food is  ready
            transform.GetComponent<SpriteRenderer>().sprite = teaFill;      //After Food is  ready
            transform.FindChild("upper").gameObject.SetActive(false);
            transform.FindChild("filling_anim").gameObject.SetActive(false);
            transform.parent.FindChild("tea_anim").gameObject.SetActive(false);
            transform.parent.FindChild("bubble").gameObject.SetActive(false);
            StopCoroutine("tea_making_counter");
            NewSoundController.Static.Play_foodReady();
        }
    }
    void OnMouseDown()
    {
        IsTouch();
    }
    public void IsTouch()
    {
        // While IsTutorial is false, taps do nothing until the tutorial reaches step 11.
        if (!PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue < 11)
            return;
        if (isDrinkReady)
        {
            // Each tap starts unserved; a drink sent earlier but not delivered may be tapped again.
            IsAnimate = true;
            if (customer_generator_fifth.CustomerList != null)
            {
            foreach (GameObject customerChk in customer_generator_fifth.CustomerList)
            {
                // Maps the customer's name to the matching static customer object; any other name
                // leaves ServingCustomer as it was before.
                if (customerChk.name == "customer_1")
                    ServingCustomer = customer_generator_fifth.customer1;
                else if (customerChk.name == "customer_2")
                    ServingCustomer = customer_generator_fifth.customer2;
                else if (customerChk.name == "customer_3")
                    ServingCustomer = customer_generator_fifth.customer3;

                #region 5th Item List
                // A customer can take a drink only if its third child is active and has at least
                // five children, its static counterpart isn't tagged customerDone, and its
                // currentTym is at least 1.
                if (customerChk.transform.GetChild(2) != null && ServingCustomer.tag != "customerDone" && customerChk.GetComponent<customers_fifth>().currentTym >= 1f && customerChk.transform.GetChild(2).gameObject.activeSelf && customerChk.transform.GetChild(2).childCount >= 5)
                {
                    
                    // Order slots are children 4, 5 and 6 of that third child, checked in that
                    // order. The first active slot tagged order whose name matches this drink
                    // wins, and break stops the search over the remaining customers.
                    if (gameObject.name == "juice" && customerChk.transform.GetChild(2).GetChild(4).tag == "order" && customerChk.transform.GetChild(2).GetChild(4).name == "juice" && customerChk.transform.GetChild(2).GetChild(4).gameObject.activeSelf)
                    {
                        WhichCustomer = customerChk.name;
                        CustomerPosition = customerChk.transform.GetChild(2).GetChild(4).position;
                        // Juice is enlarged by 0.2 on each axis, e.g. scale 1 becomes 1.2, and
                        // drawn at order 8 during the trip; tea keeps its size and order.
                        transform.localScale = new Vector3(initial_scale.x + 0.2f, initial_scale.y + 0.2f, initial_scale.z + 0.2f);
                        transform.GetComponent<SpriteRenderer>().sortingOrder = 8;
                        // This tutorial step only advances when juice is served.
                        if (Tutorial_fifth.TutorialValue == 11 && !PlayerPrefsX.GetBool("IsTutorial"))
                            Tutorial_fifth.TutorialValue = 12;
                        IsAnimate = false;
                        // The 0.2 s tween only moves the drink; delivery is decided when the
                        // collision in OnCollisionStay is seen.
                        LeanTween.move(gameObject, CustomerPosition, Movingtime).setEase(LeanTweenType.animationCurve);
                        break;
                    }
                    else if (gameObject.name == "tea" && customerChk.transform.GetChild(2).GetChild(4).tag == "order" && customerChk.transform.GetChild(2).GetChild(4).name == "tea" && customerChk.transform.GetChild(2).GetChild(4).gameObject.activeSelf)
                    {
                        WhichCustomer = customerChk.name;
                        CustomerPosition = customerChk.transform.GetChild(2).GetChild(4).position;
                        IsAnimate = false;
                        LeanTween.move(gameObject, CustomerPosition, Movingtime).setEase(LeanTweenType.animationCurve);
                        break;
                    }
                    else
                    {
                        #region very important
                        // Slot 5 is only checked when slot 4 didn't match, and slot 6 only when
                        // slot 5 didn't.
                        if (customerChk.transform.GetChild(2).childCount >= 6)
                        {
                            if (gameObject.name == "juice" && customerChk.transform.GetChild(2).GetChild(5).tag == "order" && customerChk.transform.GetChild(2).GetChild(5).name == "juice" && customerChk.transform.GetChild(2).GetChild(5).gameObject.activeSelf)
                            {
                                WhichCustomer = customerChk.name;
                                CustomerPosition = customerChk.transform.GetChild(2).GetChild(5).position;
                                transform.localScale = new Vector3(initial_scale.x + 0.2f, initial_scale.y + 0.2f, initial_scale.z + 0.2f);
                                transform.GetComponent<SpriteRenderer>().sortingOrder = 8;
                                if (Tutorial_fifth.TutorialValue == 11 && !PlayerPrefsX.GetBool("IsTutorial"))
                                    Tutorial_fifth.TutorialValue = 12;
                                IsAnimate = false;
                                LeanTween.move(gameObject, CustomerPosition, Movingtime).setEase(LeanTweenType.animationCurve);
                                break;
                            }
                            else if (gameObject.name == "tea" && customerChk.transform.GetChild(2).GetChild(5).tag == "order" && customerChk.transform.GetChild(2).GetChild(5).name == "tea" && customerChk.transform.GetChild(2).GetChild(5).gameObject.activeSelf)
                            {
                                WhichCustomer = customerChk.name;
                                CustomerPosition = customerChk.transform.GetChild(2).GetChild(5).position;
                                IsAnimate = false;
                                LeanTween.move(gameObject, CustomerPosition, Movingtime).setEase(LeanTweenType.animationCurve);
                                break;
                            }
                            else
                            {
                                if (customerChk.transform.GetChild(2).childCount >= 7)
                                {
                                    if (gameObject.name == "juice" && customerChk.transform.GetChild(2).GetChild(6).tag == "order" && customerChk.transform.GetChild(2).GetChild(6).name == "juice" && customerChk.transform.GetChild(2).GetChild(6).gameObject.activeSelf)
                                    {
                                        WhichCustomer = customerChk.name;
                                        CustomerPosition = customerChk.transform.GetChild(2).GetChild(6).position;
                                        transform.localScale = new Vector3(initial_scale.x + 0.2f, initial_scale.y + 0.2f, initial_scale.z + 0.2f);
                                        transform.GetComponent<SpriteRenderer>().sortingOrder = 8;
                                        if (Tutorial_fifth.TutorialValue == 11 && !PlayerPrefsX.GetBool("IsTutorial"))
                                            Tutorial_fifth.TutorialValue = 12;
                                        IsAnimate = false;
                                        LeanTween.move(gameObject, CustomerPosition, Movingtime).setEase(LeanTweenType.animationCurve);
                                        break;
                                    }
                                    else if (gameObject.name == "tea" && customerChk.transform.GetChild(2).GetChild(6).tag == "order" && customerChk.transform.GetChild(2).GetChild(6).name == "tea" && customerChk.transform.GetChild(2).GetChild(6).gameObject.activeSelf)
                                    {
                                        WhichCustomer = customerChk.name;
                                        CustomerPosition = customerChk.transform.GetChild(2).GetChild(6).position;
                                        IsAnimate = false;
                                        LeanTween.move(gameObject, CustomerPosition, Movingtime).setEase(LeanTweenType.animationCurve);
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                #endregion
            }
            }
            else
            {
                // With no customer list, the tap gets the shake animation and the invalid-touch
                // sound.
                GetComponent<Animation>().Play("button2");
                NewSoundController.Static.Play_invalidItemTouch();
            }
            ////If only Tea is dragged and customer doesnot have tea
            if (IsAnimate && customer_generator_fifth.CustomerList != null)
            {
                GetComponent<Animation>().Play("button2");
                NewSoundController.Static.Play_invalidItemTouch();
            }
        }
    }
    //For Scaling for little bigger size while it is informing customer is that food is ready 

    IEnumerator scale_inOut()
    {
        yield return new WaitForSeconds(.3f);
        if (!ScaleAdjustment)
        {
            transform.localScale = new Vector3(3.0f, 3.0f, 3.0f);
        }
        else
        {
            transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
    }
    // If food is placed on any side or return back
    void OnCollideCheck()
    {
        StopCoroutine("scale_inOut");
        if (isDrinkReady)
        {
            transform.GetComponent<SpriteRenderer>().sortingOrder = sortingLayer;
            // Touched the chosen customer but found no matching order, so the phone vibrates if
            // vibration is on.
            if (isCustomerCollide && !isCollide)
            {
                if (SoundBgHandler.isVibration)
                    Handheld.Vibrate();
                isCustomerCollide = false;
            }

            if (!isCollide)
            {
                transform.localScale = initial_scale;
                isReturnBack = true;
            }
            else if (isCollide)
            {
                if (currentCustomer != null)
                {
                    // The boost shrinks near the top: at 85 a delivery adds 5 (giving 90), at 50
                    // it adds 20 (giving 70).
                    if (currentCustomer.GetComponent<customers_fifth>().currentTym >= 80f)
                    {
                        currentCustomer.GetComponent<customers_fifth>().currentTym += 5f;
                    }
                    else
                    {
                        currentCustomer.GetComponent<customers_fifth>().currentTym += 20f;
                    }
                }

                isCollide = false;
                isReturnBack = false;
                // Hidden at once; Destroy below removes it 0.05 s later.
                gameObject.SetActive(false);

                if (baked.tag == "order")
                {
                    // Retagging the slot as ordered stops any other drink from matching it, both
                    // here and in IsTouch.
                    baked.tag = "ordered";
                    baked.SetActive(false);
                    Destroy(gameObject, .05f);
                    isDrinkReady = false;
                }
                else if (baked.tag == "dustBin")
                {
                    // Shows the closed lid, writes a charge of 5 into the label and raises
                    // DataManager.isDustbinAnim, which dusbin_charges_fifth reads on its next
                    // Update to add that charge.
                    baked.gameObject.GetComponent<SpriteRenderer>().sprite = closeDustbin;
                    GameObject charge = baked.gameObject.transform.Find("dustbinCharges").gameObject.transform.Find("charge").gameObject;
                    charge.GetComponent<GUIText>().text = "5";
                    isReturnBack = false;
                    DataManager.isDustbinAnim = true;
                    gameObject.SetActive(false);
                    Destroy(gameObject, .05f);
                    isDrinkReady = false;
                }
            }
        }
    }
    /// <summary>
    /// Runs every physics step during contact. Only the customer chosen in IsTouch (WhichCustomer)
    /// counts, and only while baked is still null.
    /// </summary>
    void OnCollisionStay(Collision coll)
    {
        if (coll.gameObject.tag == "customer" && baked == null && coll.gameObject.name == WhichCustomer)
        {
            isCustomerCollide = true;
            currentCustomer = coll.gameObject;

            // Looks for a child of the customer's order object that has this drink's name and
            // hasn't been served yet.
            foreach (Transform Children in coll.gameObject.transform.Find("order").gameObject.transform)
            {
                if (Children.name == gameObject.name && Children.tag != "ordered")
                {
                    isCollide = true;
                    baked = Children.gameObject;
                    OnCollideCheck();
                }
            }
            // Its order was already served by another drink, so this one goes back to its place.
            if (baked == null)
                OnCollideCheck();
        }
        else if (coll.gameObject.tag == "dustBin" && baked == null)
        {
            // Opens the lid and claims the dustbin as the target, so OnCollideCheck consumes the
            // drink there.
            coll.gameObject.GetComponent<SpriteRenderer>().sprite = openDustbin;
            baked = coll.gameObject;
            isCollide = true;
            OnCollideCheck();
        }
    }
    void OnCollisionExit2(Collision collExit)
    {
        // Clears isCollide and shows the closed lid when the object is a dustbin.
        isCollide = false;
        if (collExit.gameObject.tag == "dustBin")
        {
            collExit.gameObject.GetComponent<SpriteRenderer>().sprite = closeDustbin;
        }
    }
}
