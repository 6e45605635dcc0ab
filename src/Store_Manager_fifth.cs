/*
 * Drives the store screen: an upgrades tab, an items tab, a coin bank tab and a packs tab, all
 * kept in PlayerPrefs under keys ending in "_fifth". Awake fills the price tables and counts
 * unlocked levels. That count decides which item cards stay locked and whether some cards count as
 * complete. Button handlers spend "Total_Cash" and raise per-item levels or counts, then redraw
 * the card they touched. Update polls static purchase flags from the billing scripts and applies
 * pack rewards or shows the purchase popups. It also keeps the page dots in step with the scroll
 * position.
 */
using UnityEngine;


/// <summary>
/// Unity calls Awake, then OnEnable, then Start. The price tables and count_unlock are therefore
/// filled before the first refresh that OnEnable triggers through ToggleWidgetA.
/// </summary>
public class Store_Manager_fifth : MonoBehaviour {
	//Panels
	public GameObject Panel_Bank;
	public GameObject Panel_Upgrades;
	public GameObject Panel_items;
	/// <summary>
	/// Every purchase method shows this prompt when cash is short, and nocoin_cancelBtn hides it
	/// again.
	/// </summary>
	public GameObject nocoin_prompt;

	/// <summary>
	/// Number of entries equal to 1 in the first 60 slots of Level_no_array_fifth. Awake sets it,
	/// and the lock icons, the juice card and the candy "Unlimited" badges compare against it.
	/// </summary>
	int count_unlock;

	/// <summary>
	/// Unlock thresholds, one for each entry of lockGameobject in the same order: card i unlocks
	/// once count_unlock reaches chkLock_no[i].
	/// </summary>
	int[] chkLock_no=new int[10]{4,7,10,10,15,19,23,30,38,43};



	//plate
	int[] plateCharges;
	//pot machine
	int[] potMachineChargers;
	//drink machines
	int[] drinkMachine1Chargers;
	int[] drinkMachine2Chargers;
	//pizza machines
	int[] pizzaMachineChargers;

	//food chargers
	int[] food1Charges;
	int[] food2Charges;
	int[] food3Charges;

	//main top
	int[] mainTop1Charges;
	int[] mainTop2Charges;
	int[] mainTop3Charges;
	int[] mainTop4Charges;

	//fruit chopper
	int[] pizzaCharges;

	//pizza top
	int[] pizzaTop1Charges;
	int[] pizzaTop2Charges;
	int[] pizzaTop3Charges;

	//rs
	int[] rs1Charges;
	int[] rs2Charges;

	//drink
	int[] drink1Charges;
	int[] drink2Charges;


	//items variable start
	//boiler buy
	int[] boiler_buyChargers;
	//drink machine buy
	int[] drinkMachine_buyChargers;
	int[] drinkMachine2_buyChargers;
	//pizza machine buy
	int[] pizzaMachine_buyChargers;
	//plate buy
	int[] plate_buyChargers;
	//piiza top buy
	int[] pizzaTop_buyCharges;
	//main top buy
	int[] mainTop_buyCharges;
	//candy buy
	int rs1_buyCharges;
	/// <summary>
	/// Per-unit prices for candy after the first purchase. The first purchase uses the fixed 800
	/// and 2500 inside buy_rs1 and buy_rs2.
	/// </summary>
	int rs2_buyCharges;
	//food buy
	int food2_buyCharges;
	//fruit top buy
	int fruit_buyCharges;
	//salad buy
	int salad_buyCharges;
	//items variable end


	public Color32 fontHighlightColor;
	public Color32 fontColor;
	/// <summary>
	/// Tab order is Upgrade, Items, Store, Packs. The ToggleWidget methods address tabs[0] to
	/// tabs[3] by these positions.
	/// </summary>
	public UIButton[] tabs;
	/// <summary>
	/// ToggleWidget indexes these panels by panelID. ToggleWidgetD passes 4, so this array needs at
	/// least five entries.
	/// </summary>
	public UIWidget[] widgets;
	/// <summary>
	/// Index into tabs of the selected tab. RefreshTabs reads it to decide which button stays
	/// disabled and highlighted.
	/// </summary>
	public int currentTab;
	GameObject total_cash_label;
	GameObject total_stars;

	/// <summary>
	/// Eight sprites. Entries 0 to 3 are the selected look of tabs 0 to 3, and entries 4 to 7 are
	/// their unselected look.
	/// </summary>
	public Sprite[] Toggle;

	/// <summary>
	/// Parent of the child prompts "pack1" to "pack4" and the dim overlay "prompt_trans".
	/// newclosePrompt and showPack_prompts look them up by name.
	/// </summary>
	public GameObject comboPrompts;
	/// <summary>
	/// Dim overlay shown behind the Purchase and Owned popups and hidden again when either is
	/// dismissed.
	/// </summary>
	public GameObject Trans;
	public UILabel Title;

	public GameObject[] packs;
	/// <summary>
	/// Must hold ten entries that line up with chkLock_no. Each needs children named "lock",
	/// "PriceTag" and "Badge".
	/// </summary>
	public GameObject[] lockGameobject;
	GameObject Purchase;
	GameObject Owned;
	void Awake()
	{
		// GameObject.Find only returns active objects, so both popups must be active when the
		// scene loads. They are found first and hidden straight after.
		Purchase=GameObject.Find("Purchase");
		Owned=GameObject.Find("Owned");
		Purchase.SetActive(false);
		Owned.SetActive(false);


		// Upgrade price tables are indexed by the current upgrade level, so entry n is the price
		// of going from level n to n+1. Levels stop at 4, but chkinitial_value still reads entry 4
		// for a maxed item before it hides the price tag, so each table used there needs five
		// entries.
		plateCharges=new int[6]{500,1000,1500,3000,5000,7000};
		potMachineChargers=new int[5]{800,1200,2000,3600,5000};
		drinkMachine1Chargers=new int[5]{800,1200,2400,3600,5800};
		drinkMachine2Chargers=new int[5]{800,1400,3400,4600,6800};
		pizzaMachineChargers=new int[5]{1000,1800,3500,5000,7000};

		food1Charges=new int[5]{1000,1500,2500,4000,5000};
		food2Charges=new int[5]{1000,1500,2500,4000,5000};
		food3Charges=new int[5]{1000,2000,3500,5000,6800};

		mainTop1Charges=new int[5]{500,1200,3000,5000,8000};
		mainTop2Charges=new int[5]{500,1200,3000,5000,8000};
		mainTop3Charges=new int[5]{500,1200,3000,5000,8000};
		mainTop4Charges=new int[5]{500,1200,3000,5000,8000};

		pizzaCharges=new int[5]{500,1000,3000,5000,6800};

		pizzaTop1Charges=new int[5]{500,1200,3000,5000,8000};
		pizzaTop2Charges=new int[5]{500,1200,3000,5000,8000};
		pizzaTop3Charges=new int[5]{500,1200,3000,5000,8000};

		rs1Charges=new int[5]{500,1000,3000,5000,8000};
		rs2Charges=new int[5]{500,1000,3000,5000,8000};

		drink1Charges=new int[5]{1000,3000,5000,8000,8000};
		drink2Charges=new int[5]{1000,3000,5000,8000,8000};

		//items

		boiler_buyChargers =new int[3]{1000,1000,3000};
		// Item price tables are indexed by how many units are already owned. Their length equals
		// the max_limit passed with them (3, 3, 1, 3, 6), so the last unit's price is the final
		// entry.
		drinkMachine_buyChargers=new int[3]{1500,1500,3500};
		drinkMachine2_buyChargers=new int[1]{8000};
		pizzaMachine_buyChargers=new int[3]{1500,2500,4500};
		plate_buyChargers=new int[6]{500,500,2200,2500,3500,4500};
		pizzaTop_buyCharges=new int[3]{500,2000,3000};
		mainTop_buyCharges=new int[4]{2500,3500,3500,6000};
		// Candy per-unit prices, and one-time prices for food2, fruit and salad, which
		// buy_Toppings charges once.
		rs1_buyCharges=50;
		rs2_buyCharges=60;
		food2_buyCharges=1200;
		fruit_buyCharges=800;
		salad_buyCharges=3200;


		// The no-coin prompt starts hidden whatever state it was saved in.
		nocoin_prompt.SetActive (false);
		total_cash_label=GameObject.Find ("Total_cash");
		total_stars=GameObject.Find ("Total_stars");
		// The pack labels read entries 15 to 18, so the array must have more than 18 entries.
		// Otherwise the labels keep their scene text.
		if(StoreManagerScript.GooglePrice.Length > 18) {
			packs [0].transform.FindChild ("Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [15];
			packs [1].transform.FindChild ("Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [16];
			packs [2].transform.FindChild ("Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [17];
			packs [3].transform.FindChild ("Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [18];
		}
		count_unlock = 0;
		// The unlock array is read fresh from PlayerPrefs into the shared static, and the loop
		// below assumes it has at least 60 entries.
		levelstardata_fifth.Level_no_array_fifth = PlayerPrefsX.GetIntArray ("Level_no_array_fifth");
		for (int i = 0; i < 60; i++) {
			if(levelstardata_fifth.Level_no_array_fifth[i]==1){
				count_unlock ++;
			}
		}
		// Example: with count_unlock 12, the thresholds 4, 7, 10 and 10 are met, so cards 0 to 3
		// show their price tag. Cards 4 to 9 (15 and up) stay locked with the price tag hidden.
		for (int i=0; i<10; i++) {
			if(count_unlock>=chkLock_no[i]){
				lockGameobject [i].transform.FindChild ("lock").gameObject.SetActive (false);
				lockGameobject [i].transform.FindChild ("PriceTag").gameObject.SetActive (true);
			}
			else{
				lockGameobject [i].transform.FindChild ("lock").gameObject.SetActive (true);
				lockGameobject [i].transform.FindChild ("PriceTag").gameObject.SetActive (false);
				// For locked cards whose threshold is 38, 7 or 23, or the second 10 at index 3,
				// the badge is also hidden. Other locked cards keep theirs.
				if(chkLock_no[i]==38 || chkLock_no[i]==7 || chkLock_no[i]==23 ||  (chkLock_no[i]==10 && i==3)){
					lockGameobject [i].transform.FindChild ("Badge").gameObject.SetActive (false);
				}
			}
		}
	}
	/// <summary>
	/// Draws the upgrade values again, then the item values. Only the upgrades panel is left
	/// visible, and the cash and star totals are written into their labels.
	/// </summary>
	void Start () {
		initial_UpgradeValues ();
		initial_itemsValues ();
		Panel_items.SetActive (false);
		Panel_Bank.SetActive (false);
		Panel_Upgrades.SetActive (true);
		total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
		// The star total is the sum of the first 60 entries of the saved star array. For example,
		// three levels with 3, 2 and 1 stars show 6.
		levelstardata_fifth.Level_star_array_fifth = PlayerPrefsX.GetIntArray ("Level_star_array_fifth");
		int stars = 0;
		for (int i = 0; i < 60; i++) {
			stars += levelstardata_fifth.Level_star_array_fifth [i];
		}
		total_stars.GetComponent<UILabel> ().text = stars.ToString();

	}

	/// <summary>
	/// Every time the store is enabled, it returns to the Upgrade tab. This also plays the click
	/// sound and refreshes the upgrade cards.
	/// </summary>
	void OnEnable()
	{
		ToggleWidgetA();
		currentTab = 0;
	}
	/// <summary>
	/// Selects the Upgrade tab. tabs[0] gets its selected sprite and slides from x 483 to 452 over
	/// 0.2 seconds, while the other three tabs snap back to x 483 at fixed heights with unselected
	/// sprites. The upgrade cards are then redrawn from PlayerPrefs.
	/// </summary>
	public void ToggleWidgetA()
	{
		tabs [0].GetComponent <UI2DSprite> ().sprite2D = Toggle [0];
		// The same slide-in is used by all four tab handlers. Each one puts the other tabs back to
		// x 483 so that only one tab sticks out.
		LeanTween.moveLocalX (tabs[0].gameObject, 452, 0.2f).setEase (LeanTweenType.easeInQuad);
		tabs [2].transform.localPosition = new Vector3 (483, -55, 0);
		tabs [1].transform.localPosition = new Vector3 (483, 35, 0);
		tabs [3].transform.localPosition = new Vector3 (483, -146.1f, 0);
		tabs [1].GetComponent <UI2DSprite> ().sprite2D = Toggle [5];
		tabs [2].GetComponent <UI2DSprite> ().sprite2D = Toggle [6];
		tabs [3].GetComponent <UI2DSprite> ().sprite2D = Toggle [7];
		NewSoundController.Static.Play_btnclick ();
		Title.text = "Upgrade";
		ToggleWidget(0);
		currentTab = 0;
		initial_UpgradeValues ();

	}

	/// <summary>
	/// Selects the Items tab using the same slide and sprite swap, shows widgets[1] and redraws the
	/// item cards.
	/// </summary>
	public void ToggleWidgetB()
	{
		tabs [1].GetComponent <UI2DSprite> ().sprite2D = Toggle [1];
		LeanTween.moveLocalX (tabs[1].gameObject, 452, 0.2f).setEase (LeanTweenType.easeInQuad);
		tabs [0].transform.localPosition = new Vector3 (483, 127, 0);
		tabs [2].transform.localPosition = new Vector3 (483, -55, 0);
		tabs [3].transform.localPosition = new Vector3 (483, -146.1f, 0);
		tabs [0].GetComponent <UI2DSprite> ().sprite2D = Toggle [4];
		tabs [2].GetComponent <UI2DSprite> ().sprite2D = Toggle [6];
		tabs [3].GetComponent <UI2DSprite> ().sprite2D = Toggle [7];
		NewSoundController.Static.Play_btnclick ();
		Title.text = "Items";
		ToggleWidget(1);
		currentTab = 1;
		// The item cards are redrawn on every tab switch, so a purchase made elsewhere, such as a
		// pack reward, shows up.
		initial_itemsValues ();


	}

	/// <summary>
	/// Selects the Store tab. It also turns Panel_Bank on directly and writes the first six entries
	/// of StoreManagerScript.GooglePrice into the six coin pack price labels.
	/// </summary>
	public void ToggleWidgetC()
	{
		tabs [2].GetComponent <UI2DSprite> ().sprite2D = Toggle [2];
		LeanTween.moveLocalX (tabs[2].gameObject, 452, 0.2f).setEase (LeanTweenType.easeInQuad);
		tabs [0].transform.localPosition = new Vector3 (483, 127, 0);
		tabs [1].transform.localPosition = new Vector3 (483, 35, 0);
		tabs [3].transform.localPosition = new Vector3 (483, -146.1f, 0);
		tabs [0].GetComponent <UI2DSprite> ().sprite2D = Toggle [4];
		tabs [1].GetComponent <UI2DSprite> ().sprite2D = Toggle [5];
		tabs [3].GetComponent <UI2DSprite> ().sprite2D = Toggle [7];
		NewSoundController.Static.Play_btnclick ();
		Title.text = "Store";
		ToggleWidget(2);
		Panel_Bank.SetActive (true);

		currentTab = 2;
		// Labels are filled by a path under Panel_Bank, and inApp_coinbuyN takes GooglePrice[N-1].
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy1/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice[0];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy2/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice[1];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy3/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice[2];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy4/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice[3];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy5/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice[4];
		Panel_Bank.transform.FindChild ("Scroll View/Container/Page_1/inApp_coinbuy6/PriceTag/Price").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice[5];
	}

	/// <summary>
	/// Selects the Packs tab. It passes panelID 4 to ToggleWidget, which shows widgets[4] and
	/// highlights tabs[3].
	/// </summary>
	public void ToggleWidgetD()
	{
		tabs [3].GetComponent <UI2DSprite> ().sprite2D = Toggle [3];
		LeanTween.moveLocalX (tabs[3].gameObject, 452, 0.2f).setEase (LeanTweenType.easeInQuad);
		tabs [2].transform.localPosition = new Vector3 (483, -55, 0);
		tabs [1].transform.localPosition = new Vector3 (483, 35, 0);
		tabs [0].transform.localPosition = new Vector3 (483, 127, 0);
		tabs [0].GetComponent <UI2DSprite> ().sprite2D = Toggle [4];
		tabs [1].GetComponent <UI2DSprite> ().sprite2D = Toggle [5];
		tabs [2].GetComponent <UI2DSprite> ().sprite2D = Toggle [6];
		NewSoundController.Static.Play_btnclick ();
		Title.text = "Packs";
		ToggleWidget(4);
		currentTab = 3;
	}

	/// <summary>
	/// Deactivates every widget and then activates only widgets[panelID]. All tabs are re-enabled
	/// with the normal font colour, then the selected tab is disabled and highlighted so it cannot
	/// be pressed again.
	/// </summary>
	private void ToggleWidget(int panelID)
	{
		foreach (UIWidget widget in widgets)
		{
			NGUITools.SetActive(widget.gameObject, false);
		}
		NGUITools.SetActive(widgets[panelID].gameObject, true);

		foreach (UIButton tab in tabs)
		{
			tab.isEnabled = true;
			tab.GetComponentInChildren<UILabel>().color = fontColor;
		}
		// panelID 4 has no tab of its own, so the Packs tab at tabs[3] is used. Any other panelID
		// picks the tab with the same index.
		if (panelID == 4) {
			tabs [panelID-1].isEnabled = false;
			tabs [panelID-1].GetComponentInChildren<UILabel> ().color = fontHighlightColor;
		} else if(panelID!=4){
			tabs [panelID].isEnabled = false;
			tabs [panelID].GetComponentInChildren<UILabel> ().color = fontHighlightColor;
		}
	}
	/// <summary>
	/// Same enable and highlight pass as ToggleWidget, but it takes the tab from currentTab instead
	/// of a panel id.
	/// </summary>
	public void RefreshTabs()
	{
		foreach (UIButton tab in tabs)
		{
			tab.isEnabled = true;
			tab.GetComponentInChildren<UILabel>().color = fontColor;
		}
		tabs[currentTab].isEnabled = false;
		tabs [currentTab].GetComponentInChildren<UILabel> ().color = fontHighlightColor;
	}
	/// <summary>
	/// Runs every frame. It moves the page dot to match the scroll offset and consumes at most one
	/// purchase flag from the else-if chain. The Escape key returns to the level screen.
	/// </summary>
	void Update () {
		if (Panel_Upgrades.activeSelf) {
			// Ranges around the clipOffset values that UpgradePages settles on (126, 785, 1415 and
			// 2062). Between ranges no branch fires and the dots keep their last state. For
			// example, an offset of 500 changes nothing.
			if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x <= 126) {
				Panel_Upgrades.transform.FindChild ("Dots/Dot_1/2D Sprite").gameObject.SetActive (true);
				for (int i = 2; i<=4; i++) {
					Panel_Upgrades.transform.FindChild ("Dots/Dot_" + i.ToString () + "/2D Sprite").gameObject.SetActive (false);
				}
			}
			// Page 2 only counts when the offset is within 767 to 785, so the dot switches only
			// once the scroll has nearly settled there.
			if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x >= 767) {
				if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x <= 785) {
					Panel_Upgrades.transform.FindChild ("Dots/Dot_1/2D Sprite").gameObject.SetActive (false);
					Panel_Upgrades.transform.FindChild ("Dots/Dot_2/2D Sprite").gameObject.SetActive (true);
					for (int i = 3; i <= 4; i++) {
						Panel_Upgrades.transform.FindChild ("Dots/Dot_" + i.ToString () + "/2D Sprite").gameObject.SetActive (false);
					}
				}
			}
			if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x >= 1414) {
				if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x <= 1416) {
					Panel_Upgrades.transform.FindChild ("Dots/Dot_1/2D Sprite").gameObject.SetActive (false);
					Panel_Upgrades.transform.FindChild ("Dots/Dot_2/2D Sprite").gameObject.SetActive (false);
					Panel_Upgrades.transform.FindChild ("Dots/Dot_3/2D Sprite").gameObject.SetActive (true);
					Panel_Upgrades.transform.FindChild ("Dots/Dot_4/2D Sprite").gameObject.SetActive (false);
				}
			}
			// From 2061 up the fourth dot is lit and dots 1 to 3 are cleared.
			if (Panel_Upgrades.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x >= 2061) {
				Panel_Upgrades.transform.FindChild ("Dots/Dot_4/2D Sprite").gameObject.SetActive (true);
				for (int i = 1; i<=3; i++) {
					Panel_Upgrades.transform.FindChild ("Dots/Dot_" + i.ToString () + "/2D Sprite").gameObject.SetActive (false);
				}
			}

		}
		// The items view has two pages. At or below 141 is page 1 and at or above 763 is page 2,
		// and anything in between leaves the dots unchanged.
		if (Panel_items.activeSelf) {
			if (Panel_items.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x <= 141) {
				Panel_items.transform.FindChild ("Dots/Dot_1/2D Sprite").gameObject.SetActive (true);
				Panel_items.transform.FindChild ("Dots/Dot_2/2D Sprite").gameObject.SetActive (false);
			} else if (Panel_items.transform.FindChild ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x >= 763) {
				Panel_items.transform.FindChild ("Dots/Dot_1/2D Sprite").gameObject.SetActive (false);
				Panel_items.transform.FindChild ("Dots/Dot_2/2D Sprite").gameObject.SetActive (true);
			}
		}



		// Each flag is cleared before it is acted on, so its popup and sound run exactly once for
		// each time it is set.
		if (StoreManagerScript.isOnceUpdateValue == true) {
			StoreManagerScript.isOnceUpdateValue = false;
			newclosePrompt ();
			Trans.SetActive (true);
			Purchase.SetActive (true);
			NewSoundController.Static.Play_popUpin ();
		}
		// Only the first true flag in this chain is handled in a frame, and any other set flags
		// wait for later frames.
		if (GoogleIABEventListener.isTransactionAlreadyDone == true) {
			GoogleIABEventListener.isTransactionAlreadyDone = false;
			newclosePrompt ();
			Trans.SetActive (true);
			Owned.SetActive (true);
			NewSoundController.Static.Play_popUpin ();
		}else if (StoreManagerScript.isPack1Bought_fifth == true) {
			// Pack 1 grants the machines and counts applied in on_INAPP_Pack1.
			StoreManagerScript.isPack1Bought_fifth = false;
			newclosePrompt ();
			on_INAPP_Pack1 ();
		} else if (StoreManagerScript.isPack2Bought_fifth == true) {
			StoreManagerScript.isPack2Bought_fifth = false;
			newclosePrompt ();
			on_INAPP_Pack2 ();
		} else if (StoreManagerScript.isPack3Bought_fifth == true) {
			// Pack 3 grants both pack 1 and pack 2 rewards.
			StoreManagerScript.isPack3Bought_fifth = false;
			newclosePrompt ();
			on_INAPP_Pack1 ();
			on_INAPP_Pack2 ();
		} else if (StoreManagerScript.isPack4Bought_fifth == true) {
			StoreManagerScript.isPack4Bought_fifth = false;
			newclosePrompt ();
			if(!PlayerPrefs.HasKey("Pack4BuyingTime")) // pack 4 limited bought
			{
				// Stored only if the key does not exist yet, so a second pack 4 purchase keeps the
				// first buy time. The time is saved as DateTime.ToBinary written as a string.
				PlayerPrefs.SetString ("Pack4BuyingTime", System.DateTime.Now.ToBinary ().ToString ());
				PlayerPrefsX.SetBool("isPack4Bought",true);
			}
		}


		// The hardware back key leaves the store and loads the level screen behind the loading
		// page, like backbtn but without the click sound.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScript.Instance.LoadingPageActive ();
			Application.LoadLevel ("levelScreen_fifth");
		}
	}


	/// <summary>
	/// Flies the coin sprite to the cash label over 0.2 seconds. Only when that tween completes is
	/// the pending "ActualCash" added to "Total_Cash", zeroed, and the popup closed.
	/// </summary>
	void PurchaseOkBtn(GameObject ok)
	{
		ok.transform.FindChild ("MovingCoin").gameObject.SetActive (true);
		LeanTween.move(ok.transform.FindChild ("MovingCoin").gameObject, total_cash_label.transform.position, 0.2f).setEase(LeanTweenType.easeOutQuad).setOnComplete(()=>{
			// Example: Total_Cash 1200 and ActualCash 500 give 1700, then ActualCash drops to 0 so
			// the same amount cannot be added twice.
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("ActualCash") + PlayerPrefs.GetInt ("Total_Cash"));
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			PlayerPrefs.SetInt("ActualCash",0);
			Trans.SetActive (false);
			Purchase.SetActive (false);
			NewSoundController.Static.Play_popUpclose ();
			ok.transform.FindChild ("MovingCoin").gameObject.SetActive (false);
		});
	}
	/// <summary>
	/// Closes the "already owned" popup and its overlay. No cash changes.
	/// </summary>
	void OwnedOkBtn()
	{
		Trans.SetActive (false);
		Owned.SetActive (false);
		NewSoundController.Static.Play_popUpclose ();
	}

	/// <summary>
	/// Same crediting as PurchaseOkBtn without the coin animation. It does nothing unless the
	/// Purchase popup is showing, so the pending cash is only added while that popup is open.
	/// </summary>
	void ClosePurchase()
	{
		if (Purchase.activeSelf) {
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("ActualCash") + PlayerPrefs.GetInt ("Total_Cash"));
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			PlayerPrefs.SetInt("ActualCash",0);
			Trans.SetActive (false);
			Purchase.SetActive (false);
			NewSoundController.Static.Play_popUpclose ();
		}
	}
	/// <summary>
	/// Grants pack 1. It first copies each current value into a "temp_" key, using defaults of 0 or
	/// 1 when the key is missing, and then overwrites the live value.
	/// </summary>
	void on_INAPP_Pack1()//all bought
	{
		PlayerPrefs.SetInt ("temp_potUpgradeNo_fifth", PlayerPrefs.GetInt ("potUpgradeNo_fifth",0));
		PlayerPrefs.SetInt ("temp_drinkMachine1UpgradeNo_fifth", PlayerPrefs.GetInt ("drinkMachine1UpgradeNo_fifth",0));
		PlayerPrefs.SetInt ("temp_drinkMachine2UpgradeNo_fifth", PlayerPrefs.GetInt ("drinkMachine2UpgradeNo_fifth",0));
		PlayerPrefs.SetInt ("temp_fruitMachineUpgradeNo_fifth", PlayerPrefs.GetInt ("fruitMachineUpgradeNo_fifth",0));
		PlayerPrefs.SetInt ("temp_plateCount_fifth", PlayerPrefs.GetInt ("plateCount_fifth",1));
		PlayerPrefs.SetInt ("temp_potCount_fifth", PlayerPrefs.GetInt ("potCount_fifth",1));
		PlayerPrefs.SetInt ("temp_tea_count_fifth", PlayerPrefs.GetInt ("tea_count_fifth",1));
		PlayerPrefs.SetInt ("temp_saladFruitBowl_fifth", PlayerPrefs.GetInt ("saladFruitBowl_fifth",0));
		PlayerPrefs.SetInt ("temp_juice_count_fifth", PlayerPrefs.GetInt ("juice_count_fifth",0));
	

		// These values equal the caps used elsewhere: upgrade level 4, which is the Upgrade_btn
		// limit, and the max_limit of each buy_MachineItems call (6 plates, 3 pots, 3 tea, 3 salad
		// bowls, 1 juice).
		PlayerPrefs.SetInt ("potUpgradeNo_fifth", 4);
		PlayerPrefs.SetInt ("drinkMachine1UpgradeNo_fifth", 4);
		PlayerPrefs.SetInt ("drinkMachine2UpgradeNo_fifth", 4);
		PlayerPrefs.SetInt ("fruitMachineUpgradeNo_fifth", 4);
		PlayerPrefs.SetInt ("plateCount_fifth", 6);
		PlayerPrefs.SetInt ("potCount_fifth", 3);
		PlayerPrefs.SetInt ("tea_count_fifth", 3);
		PlayerPrefs.SetInt ("saladFruitBowl_fifth", 3);
		PlayerPrefs.SetInt ("juice_count_fifth", 1);
 
		// Only the visible panel is redrawn. A hidden panel is refreshed when its tab is next
		// selected.
		if (Panel_Upgrades.activeSelf)
			initial_UpgradeValues ();
		if (Panel_items.activeSelf)
			initial_itemsValues ();
	}

	/// <summary>
	/// Grants pack 2 the same way: current values go into "temp_" keys first, then both candies are
	/// marked owned.
	/// </summary>
	void on_INAPP_Pack2()
    {
		PlayerPrefsX.SetBool("temp_isCandy1_Bought_fifth",PlayerPrefsX.GetBool("isCandy1_Bought_fifth",false));
		PlayerPrefsX.SetBool("temp_isCandy2_Bought_fifth",PlayerPrefsX.GetBool("isCandy2_Bought_fifth",false));
		PlayerPrefs.SetInt("temp_isCandy1_count_fifth",PlayerPrefs.GetInt("isCandy1_count_fifth",0));
		PlayerPrefs.SetInt("temp_isCandy2_count_fifth",PlayerPrefs.GetInt("isCandy2_count_fifth",0));
		PlayerPrefs.SetInt("temp_rs1UpgradeNo_fifth",PlayerPrefs.GetInt("rs1UpgradeNo_fifth",0));
		PlayerPrefs.SetInt("temp_rs2UpgradeNo_fifth",PlayerPrefs.GetInt("rs2UpgradeNo_fifth",0));

		PlayerPrefsX.SetBool("isCandy1_Bought_fifth",true);
		PlayerPrefsX.SetBool("isCandy2_Bought_fifth",true);
		// A count of exactly 1000 is the value initial_itemsValues checks to show the "Unlimited"
		// badge instead of a price.
		PlayerPrefs.SetInt ("isCandy1_count_fifth", 1000);
		PlayerPrefs.SetInt ("isCandy2_count_fifth", 1000);
		PlayerPrefs.SetInt("rs1UpgradeNo_fifth",4);
		PlayerPrefs.SetInt("rs2UpgradeNo_fifth",4);
 
		if (Panel_items.activeSelf)
			initial_itemsValues ();
		if (Panel_Upgrades.activeSelf)
			initial_UpgradeValues ();
	}

	/// <summary>
	/// Issues the same Upgrade_btn call as upgrade_boiler on the same card.
	/// </summary>
	void boiler_update()
	{
		Upgrade_btn ("potUpgradeNo_fifth", potMachineChargers, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1").gameObject);
	}
	void upgrade_boiler()
	{
		Upgrade_btn ("potUpgradeNo_fifth", potMachineChargers, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1").gameObject);
	}
	void upgrade_drinkmachine1()
	{
		Upgrade_btn ("drinkMachine1UpgradeNo_fifth", drinkMachine1Chargers, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2").gameObject);
	}
	void upgrade_drinkmachine2()
	{
		Upgrade_btn ("drinkMachine2UpgradeNo_fifth", drinkMachine2Chargers, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3").gameObject);
	}
	/// <summary>
	/// Spends from pizzaMachineChargers but stores the level under "fruitMachineUpgradeNo_fifth",
	/// the key pack 1 sets to 4.
	/// </summary>
	void upgrade_pizzaMachine()
	{
		Upgrade_btn ("fruitMachineUpgradeNo_fifth", pizzaMachineChargers, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4").gameObject);
	}

	void upgrade_mainFood1()
	{
		Upgrade_btn ("food1UpgradeNo_fifth", food1Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1").gameObject);
	}
	void upgrade_mainFood2()
	{
		Upgrade_btn ("food2UpgradeNo_fifth", food2Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2").gameObject);
	}
	void upgrade_veg()
	{
		Upgrade_btn ("vegUpgradeNo_fifth", food3Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3").gameObject);
	}
	void upgrade_fruit()
	{
		Upgrade_btn ("fruitUpgradeNo_fifth", pizzaCharges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4").gameObject);
	}

	void upgrade_Top1()
	{
		Upgrade_btn ("mt1UpgradeNo_fifth", pizzaTop1Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1").gameObject);
	}
	void upgrade_Top2()
	{
		Upgrade_btn ("mt2UpgradeNo_fifth", pizzaTop2Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2").gameObject);
	}
	void upgrade_Top3()
	{
		Upgrade_btn ("mt3UpgradeNo_fifth", pizzaTop3Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3").gameObject);
	}
	/// <summary>
	/// The candy upgrades use the "rs1" and "rs2" level keys that pack 2 raises to 4, priced from
	/// the mainTop tables.
	/// </summary>
	void upgrade_candy1()
	{
		Upgrade_btn ("rs1UpgradeNo_fifth", mainTop1Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4").gameObject);
	}
	void upgrade_candy2()
	{
		Upgrade_btn ("rs2UpgradeNo_fifth", mainTop2Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1").gameObject);
	}

	void upgrade_drink1()
	{
		Upgrade_btn ("drink1UpgradeNo_fifth", mainTop3Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2").gameObject);
	}
	void upgrade_drink2()
	{
		Upgrade_btn ("drink2UpgradeNo_fifth", mainTop4Charges, Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3").gameObject);
	}
	//uppgradeValue
	void Upgrade_btn(string requiredKey,int[] amount_charges,GameObject requiredPanel)
	{
		// Level 4 is the cap, so a maxed item ignores the press and shows no prompt.
		if (PlayerPrefs.GetInt(requiredKey) < 4) {
			// The price is the table entry at the current level. For example, pot level 1 costs
			// potMachineChargers[1] = 1200.
			if (PlayerPrefs.GetInt ("Total_Cash") >= amount_charges[PlayerPrefs.GetInt(requiredKey)]) {
				NewSoundController.Static.Play_itemUpgrade ();
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - amount_charges[PlayerPrefs.GetInt(requiredKey)]);
				total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
				// Cash is deducted before the level is raised. Example: cash 1500 at pot level 1
				// leaves 300 and level 2, and the label then shows the next price, 2000.
				PlayerPrefs.SetInt(requiredKey, PlayerPrefs.GetInt(requiredKey) + 1);

				if (PlayerPrefs.GetInt(requiredKey) < 4) {
					requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges[PlayerPrefs.GetInt(requiredKey)].ToString ();
				}
				// Lights dots 0 to the new level, so level 2 lights three dots. The card's
				// DotParent needs at least five children, each with a child to switch on.
				for (int i1 = 0; i1 < PlayerPrefs.GetInt(requiredKey) + 1; i1++) {
					requiredPanel.transform.FindChild ("DotParent").GetChild (i1).GetChild (0).gameObject.SetActive (true);
				}
				// Reaching level 4 swaps the price tag for the "upgraded" marker.
				if (PlayerPrefs.GetInt(requiredKey) >= 4) {
					requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
					requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
				}
			}else{
				nocoin_prompt.SetActive (true);
			}
		}
	}
	/// <summary>
	/// Redraws one upgrade card from its saved level: the price for that level, the lit dots, and
	/// the "upgraded" marker at level 4. It only turns things on, so it relies on the card starting
	/// in its unpurchased state.
	/// </summary>
	void chkinitial_value(string requiredKey,int[] amount_charges,GameObject requiredPanel){
		requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges[PlayerPrefs.GetInt(requiredKey)].ToString ();
		for (int i1 = 0; i1 < PlayerPrefs.GetInt(requiredKey) + 1; i1++) {
			requiredPanel.transform.FindChild ("DotParent").GetChild (i1).GetChild (0).gameObject.SetActive (true);
		}
		if(PlayerPrefs.GetInt(requiredKey)>=4){
			requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
			requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
		}
	}
	/// <summary>
	/// Dismisses the no-coin prompt opened by any failed purchase.
	/// </summary>
	void nocoin_cancelBtn()
	{
		NewSoundController.Static.Play_btnclick ();
		nocoin_prompt.SetActive (false);
	}
	/// <summary>
	/// First sets the "Bar" overlay on each upgrade card according to whether the matching item is
	/// owned: the bar is hidden when it is owned and shown when it is not. Each card's price and
	/// dots are then redrawn.
	/// </summary>
	void initial_UpgradeValues(){
		// One tea machine is enough to clear the bars on both the drink machine 1 card and the
		// drink 1 card.
		if (PlayerPrefs.GetInt ("tea_count_fifth") >= 1) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite2/Bar").gameObject.SetActive (false);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite2/Bar").gameObject.SetActive (true);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive (true);
		}
		// The juice cards need a juice machine and at least 38 unlocked levels. Example: owning
		// the machine with 30 levels unlocked keeps both bars.
		if (PlayerPrefs.GetInt ("juice_count_fifth") >= 1 && count_unlock>=38) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive (false);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite3/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive (true);
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite3/Bar").gameObject.SetActive (true);
		}
		// The fourth machine card needs a salad bowl and the fruit item.
		if (PlayerPrefs.GetInt ("saladFruitBowl_fifth") >= 1 && PlayerPrefsX.GetBool ("isFruitBought_fifth")) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive (true);
		}

		if (PlayerPrefsX.GetBool ("isfood2Bought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite2/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite2/Bar").gameObject.SetActive (true);	
		}
		if (PlayerPrefsX.GetBool ("isSaladBought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isFruitBought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping1Bought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping2Bought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTopping3Bought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isCandy1_Bought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isCandy2_Bought_fifth") == true) {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive (false);
		} else {
			Panel_Upgrades.transform.FindChild ("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive (true);
		}

		// One call per upgrade card, with the same key, table and card path as the matching
		// upgrade button.
		chkinitial_value("potUpgradeNo_fifth",potMachineChargers,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1").gameObject);
		chkinitial_value("potUpgradeNo_fifth",potMachineChargers,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1").gameObject);
		chkinitial_value("drinkMachine1UpgradeNo_fifth",drinkMachine1Chargers,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2").gameObject);
		chkinitial_value("drinkMachine2UpgradeNo_fifth",drinkMachine2Chargers,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3").gameObject);
		chkinitial_value("fruitMachineUpgradeNo_fifth",pizzaMachineChargers,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4").gameObject);

		chkinitial_value("food1UpgradeNo_fifth",food1Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1").gameObject);
		chkinitial_value("food2UpgradeNo_fifth",food2Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2").gameObject);
		chkinitial_value("vegUpgradeNo_fifth",food3Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3").gameObject);
		chkinitial_value("fruitUpgradeNo_fifth",pizzaCharges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4").gameObject);

		chkinitial_value("mt1UpgradeNo_fifth",pizzaTop1Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1").gameObject);
		chkinitial_value("mt2UpgradeNo_fifth",pizzaTop2Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2").gameObject);
		chkinitial_value("mt3UpgradeNo_fifth",pizzaTop3Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3").gameObject);
		chkinitial_value("rs1UpgradeNo_fifth",mainTop1Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4").gameObject);
		chkinitial_value("rs2UpgradeNo_fifth",mainTop2Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1").gameObject);

		chkinitial_value("drink1UpgradeNo_fifth",mainTop3Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2").gameObject);
		chkinitial_value("drink2UpgradeNo_fifth",mainTop4Charges,Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3").gameObject);
	}





	//items
	void buy_boiler()
	{
		// Pots cap at 3 and are priced from boiler_buyChargers by the count already owned.
		buy_MachineItems ("potCount_fifth", boiler_buyChargers, Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy boiler").gameObject, 3);
	}
	void buy_drinkMachine()
	{
		buy_MachineItems ("tea_count_fifth", drinkMachine_buyChargers, Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy drinkMachine").gameObject,3);
	}
	void buy_drinkMachine2()
	{
		// The juice machine caps at 1, so its single price of 8000 is the only entry ever read.
		buy_MachineItems ("juice_count_fifth", drinkMachine2_buyChargers, Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy drinkMachine2").gameObject,1);
	}
	void buy_vegMachine()
	{
		buy_MachineItems ("saladFruitBowl_fifth", pizzaMachine_buyChargers, Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy pizzaMachine").gameObject,3);
	}

	void buy_plate_new()
	{
		buy_MachineItems ("plateCount_fifth", plate_buyChargers, Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy_plate").gameObject,6);
	}
	//buy btn
	void buy_MachineItems(string requiredKey,int[] amount_charges,GameObject requiredPanel,int max_limit)
	{
		// Count-based purchase: the count must be below max_limit, and the price is
		// amount_charges[count]. Example: tea count 1 with cash 2000 costs 1500, leaving 500 and
		// count 2, and the next price shown is 3500.
		if (PlayerPrefs.GetInt(requiredKey) < max_limit) {
			if (PlayerPrefs.GetInt ("Total_Cash") >= amount_charges[PlayerPrefs.GetInt(requiredKey)]) {
				NewSoundController.Static.Play_itemBuy ();
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - amount_charges[PlayerPrefs.GetInt(requiredKey)]);
				total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
				// After the count goes up, the next price is shown only while another unit can
				// still be bought, which keeps the index inside the table.
				PlayerPrefs.SetInt(requiredKey, PlayerPrefs.GetInt(requiredKey) + 1);
				if (PlayerPrefs.GetInt(requiredKey) < max_limit) {
					requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges[PlayerPrefs.GetInt(requiredKey)].ToString ();
				}
				// The badge always shows the owned count, and the price tag gives way to
				// "upgraded" at the cap.
				requiredPanel.transform.FindChild ("Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt(requiredKey).ToString ();
				if (PlayerPrefs.GetInt(requiredKey) >= max_limit) {
					requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
					requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
				}
			}else{
				nocoin_prompt.SetActive (true);
			}
		}
	}


	/// <summary>
	/// Candy 1 costs 800 for the first purchase and rs1_buyCharges (50) after that. Every
	/// successful purchase adds 10 to the stored count.
	/// </summary>
	void buy_rs1()
	{
		// The owned flag picks the price. A player who already owns it needs only 50, and a player
		// who does not needs 800. If neither condition holds, the no-coin prompt appears.
		if (PlayerPrefs.GetInt ("Total_Cash") >= rs1_buyCharges && PlayerPrefsX.GetBool ("isCandy1_Bought_fifth")) {
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - rs1_buyCharges);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			PlayerPrefs.SetInt ("isCandy1_count_fifth", PlayerPrefs.GetInt ("isCandy1_count_fifth") + 10);
			PlayerPrefsX.SetBool ("isCandy1_Bought_fifth", true);
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_fifth").ToString ();
		} else if (PlayerPrefs.GetInt ("Total_Cash") >= 800 && !PlayerPrefsX.GetBool ("isCandy1_Bought_fifth")) {
			// The first purchase also switches the shown price to the per-unit 50 for later
			// purchases.
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 800);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			PlayerPrefs.SetInt ("isCandy1_count_fifth", PlayerPrefs.GetInt ("isCandy1_count_fifth") + 10);
			PlayerPrefsX.SetBool ("isCandy1_Bought_fifth", true);
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = rs1_buyCharges.ToString ();
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_fifth").ToString ();
		}  else{
			nocoin_prompt.SetActive (true);
		}
	}
	void buy_rs2()
	{
		// The first purchase costs 2500, and later ones cost rs2_buyCharges (60).
		if (PlayerPrefs.GetInt ("Total_Cash") >= rs2_buyCharges && PlayerPrefsX.GetBool ("isCandy2_Bought_fifth")) {
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - rs2_buyCharges);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			// Both branches add the same 10 units. Only the cost and the price label update
			// differ.
			PlayerPrefs.SetInt ("isCandy2_count_fifth", PlayerPrefs.GetInt ("isCandy2_count_fifth") + 10);
			PlayerPrefsX.SetBool ("isCandy2_Bought_fifth", true);
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy2_count_fifth").ToString ();
		} else if (PlayerPrefs.GetInt ("Total_Cash") >= 2500 && !PlayerPrefsX.GetBool ("isCandy2_Bought_fifth")) {
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 2500);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			PlayerPrefs.SetInt ("isCandy2_count_fifth", PlayerPrefs.GetInt ("isCandy2_count_fifth") + 10);
			PlayerPrefsX.SetBool ("isCandy2_Bought_fifth", true);
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/PriceTag/Price").gameObject.GetComponent<UILabel> ().text = rs2_buyCharges.ToString ();
			Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy2_count_fifth").ToString ();
		}else{
			nocoin_prompt.SetActive (true);
		}
	}
	/// <summary>
	/// One-time purchases: each sets a single owned flag and charges a fixed price.
	/// </summary>
	void buy_food2()
	{
		buy_Toppings ("isfood2Bought_fifth", food2_buyCharges, Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy food2").gameObject);
	}
	void buy_veg()
	{
		buy_Toppings ("isSaladBought_fifth", salad_buyCharges, Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy veg").gameObject);
	}
	void buy_fruit()
	{
		buy_Toppings ("isFruitBought_fifth", fruit_buyCharges, Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy fruit").gameObject);
	}
	/// <summary>
	/// The three toppings share pizzaTop_buyCharges, one entry each.
	/// </summary>
	void buy_Top1()
	{
		buy_Toppings ("isTopping1Bought_fifth", pizzaTop_buyCharges[0], Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy pizzaTop1").gameObject);
	}
	void buy_Top2()
	{
		buy_Toppings ("isTopping2Bought_fifth", pizzaTop_buyCharges[1], Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy pizzaTop2").gameObject);
	}
	void buy_Top3()
	{
		buy_Toppings ("isTopping3Bought_fifth", pizzaTop_buyCharges[2], Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy pizzaTop3").gameObject);
	}


	//btn
	void buy_Toppings(string requiredKey,int amountcharges,GameObject requiredPanel)
	{
		// No count or cap is checked here. Enough cash is the only condition before the owned flag
		// is set.
		if (PlayerPrefs.GetInt ("Total_Cash") >= amountcharges) {
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - amountcharges);
			total_cash_label.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
			PlayerPrefsX.SetBool (requiredKey, true);
			requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
			requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
			// "Bar" is shown on the item card once the item is owned, the opposite of the upgrade
			// cards, where an owned item hides the bar.
			requiredPanel.transform.FindChild ("Bar").gameObject.SetActive (true);
		} else {
			nocoin_prompt.SetActive (true);
		}
	}
	/// <summary>
	/// Redraws a one-time item card. An owned item hides the price and shows "Bar" and "upgraded",
	/// and an unowned item shows its price with the bar hidden. The amount is used only for the
	/// label.
	/// </summary>
	void ChkToping_initial(string requiredKey,int amountcharges,GameObject requiredPanel){
		if (PlayerPrefsX.GetBool (requiredKey)) {
			requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
			requiredPanel.transform.FindChild ("Bar").gameObject.SetActive (true);
			requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
		} else {
			requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amountcharges.ToString ();
			requiredPanel.transform.FindChild ("Bar").gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// Redraws a count-based item card. The price shows only below the cap, and the badge always
	/// shows the count.
	/// </summary>
	void ChkMachine_initial(string requiredKey,int[] amount_charges,GameObject requiredPanel,int max_limit){
		if (PlayerPrefs.GetInt(requiredKey) < max_limit) {
			requiredPanel.transform.FindChild ("PriceTag/Price").gameObject.GetComponent<UILabel> ().text = amount_charges[PlayerPrefs.GetInt(requiredKey)].ToString ();
		}
		requiredPanel.transform.FindChild ("Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt(requiredKey).ToString ();
		if (PlayerPrefs.GetInt(requiredKey) >= max_limit) {
			// At the cap, juice counts as complete only after 38 unlocked levels. Below that
			// threshold the price tag is left as it was.
			if (requiredKey == "juice_count_fifth" && count_unlock >= 38) {
				requiredPanel.transform.FindChild ("Badge").gameObject.SetActive (true);
				requiredPanel.transform.FindChild ("Badge/BadgeLabel").gameObject.SetActive (true);
				requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
				requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
			}
			// At the cap, the salad bowl card counts as complete only once the fruit item is
			// owned.
			if (requiredKey == "saladFruitBowl_fifth" && PlayerPrefsX.GetBool ("isFruitBought_fifth") == true) {
				requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
				requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
				requiredPanel.transform.FindChild ("Badge").gameObject.SetActive (true);
				requiredPanel.transform.FindChild ("Badge/BadgeLabel").gameObject.SetActive (true);
			}
			// Every other capped machine is marked complete with no extra condition.
			if (requiredKey != "saladFruitBowl_fifth" && requiredKey != "juice_count_fifth") {
				requiredPanel.transform.FindChild ("PriceTag").gameObject.SetActive (false);
				requiredPanel.transform.FindChild ("upgraded").gameObject.SetActive (true);
			}
		}
	}
	/// <summary>
	/// Redraws every card on the items tab from PlayerPrefs: the five count-based machines, the six
	/// one-time items, then the two candies.
	/// </summary>
	void initial_itemsValues()
	{
		ChkMachine_initial ("potCount_fifth", boiler_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy boiler").gameObject, 3);
		ChkMachine_initial ("tea_count_fifth", drinkMachine_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy drinkMachine").gameObject, 3);
		ChkMachine_initial ("juice_count_fifth", drinkMachine2_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy drinkMachine2").gameObject, 1);
		ChkMachine_initial ("saladFruitBowl_fifth", pizzaMachine_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy pizzaMachine").gameObject, 3);
		ChkMachine_initial ("plateCount_fifth", plate_buyChargers, Panel_items.transform.FindChild ("Scroll View/Container/Page_1/buy_plate").gameObject, 6);


		ChkToping_initial ("isfood2Bought_fifth", food2_buyCharges, Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy food2").gameObject);
		ChkToping_initial ("isSaladBought_fifth", salad_buyCharges, Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy veg").gameObject);
		ChkToping_initial ("isFruitBought_fifth", fruit_buyCharges, Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy fruit").gameObject);
		ChkToping_initial ("isTopping1Bought_fifth", pizzaTop_buyCharges[0], Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy pizzaTop1").gameObject);
		ChkToping_initial ("isTopping2Bought_fifth", pizzaTop_buyCharges[1], Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy pizzaTop2").gameObject);
		ChkToping_initial ("isTopping3Bought_fifth", pizzaTop_buyCharges[2], Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy pizzaTop3").gameObject);

		
		// The badge always shows the candy count. The price tag then shows the first-purchase
		// price (2500) before the first purchase, "Unlimited" for a count of exactly 1000 with at
		// least 23 unlocked levels, and the per-unit price otherwise.
		Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text =PlayerPrefs.GetInt ("isCandy2_count_fifth").ToString ();
		if(!PlayerPrefsX.GetBool ("isCandy2_Bought_fifth")){
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs2/PriceTag/Price").gameObject.GetComponent<UILabel>().text ="2500";
		}else if(PlayerPrefs.GetInt ("isCandy2_count_fifth")==1000 && count_unlock>=23){
			// A count of 1000 alone does not show "Unlimited": with fewer than 23 unlocked levels
			// the per-unit price stays visible.
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs2/Badge").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs2/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs2/Unlimited").gameObject.SetActive(true);
		}else{
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs2/PriceTag/Price").gameObject.GetComponent<UILabel>().text =rs2_buyCharges.ToString ();
		} 

		Panel_items.transform.FindChild ("Scroll View/Container/Page_2/buy rs1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_fifth").ToString ();
		// Candy 1 follows the same three cases with 800, an unlock threshold of 7, and
		// rs1_buyCharges.
		if(!PlayerPrefsX.GetBool ("isCandy1_Bought_fifth")){
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs1/PriceTag/Price").gameObject.GetComponent<UILabel>().text ="800";
		}else if(PlayerPrefs.GetInt ("isCandy1_count_fifth")==1000 && count_unlock>=7){
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs1/Badge").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs1/PriceTag").gameObject.SetActive(false);
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs1/Unlimited").gameObject.SetActive(true);
		}else{
			Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy rs1/PriceTag/Price").gameObject.GetComponent<UILabel>().text =rs1_buyCharges.ToString ();
		} 
	}

	/// <summary>
	/// The back button plays the click sound, shows the loading page and loads the level screen
	/// scene by name.
	/// </summary>
	void backbtn()
	{
		NewSoundController.Static.Play_btnclick ();
		LoadingScript.Instance.LoadingPageActive ();
		Application.LoadLevel ("levelScreen_fifth");
	}
	//storeMenu


	public void newclosePrompt()
	{
		// Hides all four pack prompts and the dim overlay. Update calls it before applying each
		// purchase result so that no pack prompt stays open over the popups.
		NewSoundController.Static.Play_btnclick ();
		comboPrompts.transform.FindChild ("pack1").gameObject.SetActive (false);
		comboPrompts.transform.FindChild ("pack2").gameObject.SetActive (false);
		comboPrompts.transform.FindChild ("pack3").gameObject.SetActive (false);
		comboPrompts.transform.FindChild ("pack4").gameObject.SetActive (false);
		comboPrompts.transform.FindChild ("prompt_trans").gameObject.SetActive (false);
	}
	/// <summary>
	/// Opens the prompt under comboPrompts whose name equals the pressed object's name, so the
	/// button's name must match one of "pack1" to "pack4".
	/// </summary>
	public void showPack_prompts(GameObject g)
	{
		NewSoundController.Static.Play_popUpin ();
		comboPrompts.transform.FindChild (g.name).gameObject.SetActive (true);
		comboPrompts.transform.FindChild ("prompt_trans").gameObject.SetActive (true);
	}


	/// <summary>
	/// Handles a page-dot press on the upgrades tab and scrolls the view to that page.
	/// </summary>
	void UpgradePages(GameObject Page)
	{
		NewSoundController.Static.Play_btnclick ();

		// The page number comes from the text after the first underscore in the dot's name. For
		// example, "Dot_3" gives 3. A name without an underscore or a number there makes the
		// conversion fail.
		string[] nameParts =Page.name.Split(new string[] { "_" }, System.StringSplitOptions.None);

		int page=System.Convert.ToInt32(nameParts[1]);

		// Lights the pressed dot and clears the other three. Pages run from 1 to 4.
		Page.transform.GetChild (0).gameObject.SetActive (true);
		for (int i=1; i<5; i++) {
			if (i != page) {
				Panel_Upgrades.transform.Find ("Dots/Dot_" + i.ToString ()).GetChild (0).gameObject.SetActive (false);
			}
		}
		// Each page pairs a local x position with a clip offset, and the two always sum to 25 (for
		// example -101 and 126). The view's content therefore stays in place on screen while the
		// visible window moves.
		switch (page) {
		case 1:
			// Position and clip offset are tweened together over 0.05 seconds, and on completion
			// both snap to their exact targets. This keeps the offset inside the ranges Update
			// tests for the dots.
			LeanTween.moveLocalX (Panel_Upgrades.transform.Find ("Scroll View").gameObject, -101, 0.05f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
				Panel_Upgrades.transform.Find ("Scroll View").localPosition = new Vector3 (-101, 0, 0);
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (126, 0);
			});
			// setUseEstimatedTime lets the offset tween run on estimated time instead of game
			// time, so it still moves when the game's time scale is changed.
			LeanTween.value (Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x, 126f, 0.05f).setOnUpdate ((float pos) => {
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (pos, 0);
			}).setUseEstimatedTime (true);
			break;
		case 2:
			LeanTween.moveLocalX (Panel_Upgrades.transform.Find ("Scroll View").gameObject, -750, 0.05f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
				Panel_Upgrades.transform.Find ("Scroll View").localPosition = new Vector3 (-750, 0, 0);
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (785, 0);
			});
			LeanTween.value (Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x, 785, 0.05f).setOnUpdate ((float pos) => {
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (pos, 0);
			}).setUseEstimatedTime (true);
			break;
		case 3:
			LeanTween.moveLocalX (Panel_Upgrades.transform.Find ("Scroll View").gameObject, -1391, 0.05f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
				Panel_Upgrades.transform.Find ("Scroll View").localPosition = new Vector3 (-1391, 0, 0);
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (1415, 0);
			});
			LeanTween.value (Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x, 1415, 0.05f).setOnUpdate ((float pos) => {
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (pos, 0);
			}).setUseEstimatedTime (true);
			break;
		case 4:
			LeanTween.moveLocalX (Panel_Upgrades.transform.Find ("Scroll View").gameObject, -2037, 0.05f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
				Panel_Upgrades.transform.Find ("Scroll View").localPosition = new Vector3 (-2037, 0, 0);
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (2062, 0);
			});
			LeanTween.value (Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x, 2062, 0.05f).setOnUpdate ((float pos) => {
				Panel_Upgrades.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (pos, 0);
			}).setUseEstimatedTime (true);
			break;

		}
	}
	/// <summary>
	/// Same page scroll for the two-page items tab, with its own position and offset pairs (-115
	/// with 141, and -762 with 787.5).
	/// </summary>
	public void ItemPages(GameObject Pag)
	{
		NewSoundController.Static.Play_btnclick ();

		string[] nameParts =Pag.name.Split(new string[] { "_" }, System.StringSplitOptions.None);

		int page=System.Convert.ToInt32(nameParts[1]);

		Pag.transform.GetChild (0).gameObject.SetActive (true);
		// Only dots 1 and 2 exist on the items tab, so the loop stops before 3.
		for (int i=1; i<3; i++) {
			if (i != page) {
				Panel_items.transform.Find ("Dots/Dot_" + i.ToString ()).GetChild (0).gameObject.SetActive (false);
			}
		}
		switch (page) {
		case 1:
			// The settled offsets of 141 and 787.5 fall on or past the thresholds Update uses for
			// this tab (at most 141, at least 763), so the lit dot matches the page shown.
			LeanTween.moveLocalX (Panel_items.transform.Find ("Scroll View").gameObject, -115, 0.05f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
				Panel_items.transform.Find ("Scroll View").localPosition = new Vector3 (-115, 0, 0);
				Panel_items.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (141, 0);
			});
			LeanTween.value (Panel_items.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x, 141, 0.05f).setOnUpdate ((float pos) => {
				Panel_items.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (pos, 0);
			}).setUseEstimatedTime (true);
			break;
		case 2:
			LeanTween.moveLocalX (Panel_items.transform.Find ("Scroll View").gameObject, -762, 0.05f).setEase (LeanTweenType.easeInQuad).setOnComplete (() => {
				Panel_items.transform.Find ("Scroll View").localPosition = new Vector3 (-762, 0, 0);
				Panel_items.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (787.5f, 0);
			});
			LeanTween.value (Panel_items.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset.x, 787.5f, 0.05f).setOnUpdate ((float pos) => {
				Panel_items.transform.Find ("Scroll View").gameObject.GetComponent<UIPanel> ().clipOffset = new Vector2 (pos, 0);
			}).setUseEstimatedTime (true);
			break;
		}
	}
}
