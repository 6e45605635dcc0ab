// The kitchen (gameplay) scene: the level loader, the customers and their counter spots, the cash
// bar and labels, the dustbin, the walkthrough, the in-game candy shop and the kitchen set-up;
// the stations are built in KitchenStations.cs. World units: the screen spans x -8..8, y -5..5;
// customers walk in on the row y = 1.89, the stations sit below it.
using UnityEngine;

public static partial class Scenes
{
	static void Kitchen()
	{
		Make.Sound();

		GameObject loader = Make.Obj("levelLoader");
		DataEntry_fifth data = loader.AddComponent<DataEntry_fifth>();
		data.OrderMode_fifth = OrderPrefab();
		loader.AddComponent<itemPrices_fifth>();
		loadLevels_fifth level = loader.AddComponent<loadLevels_fifth>();

		GameObject hud = Make.Obj("HUD");
		GameObject left = Make.Obj("customerLeft", hud, -1, 4.4f);
		Make.Obj("customers_img", left).AddComponent<Animation>();
		GameObject customerLeft = Make.Label("customerLeft_lbl", left).gameObject;
		BarFill(hud);
		Make.Label("current_cash", hud, "0").transform.localPosition = new Vector3(-5.5f, 4.4f, 0);
		Make.Obj("currentCash_icon", hud, -6.5f, 4.4f).AddComponent<Animation>();
		Make.Obj("coinAnimationPlace", hud, -6.5f, 4.4f);
		GameObject time = Make.Obj("time_img", hud, 2, 4.4f);
		level.time_lbl = Make.Label("time_lbl", time).gameObject;
		level.customerLeft_lbl = customerLeft;
		Button("pause_btn", hud, 7.2f, 4.4f);
		Button("PuddingBtn", hud, 5.8f, 4.4f);

		GameObject generator = Make.Obj("customers_generate");
		customer_generator_fifth customers = generator.AddComponent<customer_generator_fifth>();
		customers.customerLeft_lbl = customerLeft;
		GameObject healthBar = HealthBarPrefab();
		customers.custPrefab = new GameObject[8];
		for (int n = 1; n <= 8; n++) customers.custPrefab[n - 1] = CustomerPrefab(n, healthBar);
		// The counter spots, right to left (their "+ amount" labels sit at 0.69, 0.45 and 0.2 of
		// the screen); spot 4 is the spare one the scripts keep.
		Make.Obj("customer3_1", null, 3, 1.89f).tag = "empty";
		Make.Obj("customer3_2", null, -1, 1.89f).tag = "empty";
		Make.Obj("customer3_3", null, -5, 1.89f).tag = "empty";
		Make.Obj("customer4", null, 7, 1.89f).tag = "empty";
		GameObject charges = Make.Obj("CashCharges");
		for (int i = 1; i <= 3; i++) Make.Obj("charge_" + i, charges).AddComponent<GUIText>();

		GameObject dustBin = Make.Tappable("dustBin", null, 7.2f, -4.2f);
		dustBin.tag = "dustBin";
		GameObject dustbinCharges = Make.Obj("dustbinCharges", dustBin);
		Make.Obj("charge", dustbinCharges).AddComponent<GUIText>();
		dustbinCharges.AddComponent<dusbin_charges_fifth>();

		GameObject pausePrompt = Make.Hidden("pausePrompt");
		Make.Obj("InGamePudding").AddComponent<InGamePudding_fifth>().pausePrompt = pausePrompt;
		PuddingShop();

		GameObject[] stations = Stations();

		hideItems_fifth hide = Make.Obj("hideItems").AddComponent<hideItems_fifth>();
		hide.boilers = Children(stations[0], "pot1", "pot2", "pot3");
		hide.mainFood = Children(stations[1], "food2");
		hide.plateLock = Children(stations[2], "lock1", "lock2", "lock3", "lock4", "lock5", "lock6");
		hide.mainTopping = Children(stations[3], "topping1", "topping2", "topping3");
		hide.teaMac = Children(stations[4], "tea_place1", "tea_place2", "tea_place3");
		hide.tea2Data = stations[4].transform.Find("juiceMachine").gameObject;
		hide.fruits = stations[5];
		hide.vegetables = stations[6];
		hide.candy1 = stations[7];
		hide.candy2 = stations[8];

		GameObject tutorial = Make.Obj("Tutorial");
		Make.Obj("highlight", tutorial).AddComponent<SpriteRenderer>();
		Make.Obj("pointer", tutorial).AddComponent<SpriteRenderer>();
		GameObject cloud = Make.Obj("Cloud");
		GameObject bubble = Make.Obj("bubble", cloud);
		bubble.AddComponent<Animation>();
		Make.Label("text", bubble);
		tutorial.AddComponent<Tutorial_fifth>().Cloud = cloud;
	}

	static GameObject Button(string name, GameObject parent, float x, float y)
	{
		GameObject button = Make.Obj(name, parent, x, y);
		button.AddComponent<BoxCollider>();
		button.AddComponent<UIButton>();
		return button;
	}

	static GameObject[] Children(GameObject parent, params string[] names)
	{
		GameObject[] found = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) found[i] = parent.transform.Find(names[i]).gameObject;
		return found;
	}

	/// <summary>The level's cash bar: yellow and green overlays, and the three star sets by level band.</summary>
	static void BarFill(GameObject hud)
	{
		UI2DSprite bar = Make.Sprite2D("BarFill", hud);
		bar.transform.localPosition = new Vector3(-3, 4.4f, 0);
		bar.fillAmount = 0;
		Make.Sprite2D("yellow_bar", bar.gameObject).fillAmount = 0;
		Make.Sprite2D("green_bar", bar.gameObject).fillAmount = 0;
		for (int set = 1; set <= 3; set++)
			for (int star = 1; star <= 3; star++)
				Make.Hidden("str" + star, Make.Path(bar.gameObject, "star" + set + "/str" + star));
	}

	/// <summary>The in-game candy shop InGamePudding_fifth opens: a page of the two candies and a page for unbought ones.</summary>
	static void PuddingShop()
	{
		GameObject shop = Make.Obj("PuddingBuy_inGame");
		foreach (string candy in new[] { "buy candy1", "buy candy2" })
		{
			GameObject item = Make.Path(shop, "prompt2/Page_2/" + candy);
			Make.Label("BadgeLabel", Make.Obj("Badge", item));
			Make.Obj("PriceTag", item);
			Make.Hidden("UnLimited", item);
			Make.Obj("Bar", item);
			Make.Hidden(candy, Make.Path(shop, "prompt2/Page_3"));
		}
		Make.Obj("no coin", shop);
		Make.Obj("prompt_trans", shop);
	}

	/// <summary>The order icons DataEntry_fifth copies: the 14 dishes by item code, named as itemPrices_fifth prices them.</summary>
	static GameObject OrderPrefab()
	{
		GameObject order = Engine.Prefab(Make.Obj("OrderMode"));
		foreach (string item in new[] { "food1", "food2", "food1+topping1", "food1+topping2", "food1+topping3",
			"food2+topping1", "food2+topping2", "food2+topping3", "fruit", "salad", "juice", "tea", "candy1", "candy2" })
		{
			GameObject icon = Make.Obj(item, order);
			icon.tag = "order";
			icon.AddComponent<SpriteRenderer>().sprite = new Sprite(item);
		}
		return order;
	}

	static GameObject HealthBarPrefab()
	{
		GameObject bar = Engine.Prefab(Make.Obj("BaseHealthBar"));
		foreach (string part in new[] { "GreenFrontBar", "YellowFrontBar", "RedFrontBar" })
			Make.Obj(part, bar).AddComponent<SpriteRenderer>().sprite = new Sprite(part);
		return bar;
	}

	/// <summary>
	/// A customer: child 0 its shadow, child 1 "customerImg" holding the animated character
	/// "char_n", child 2 the "order" bubble (order1..order3 slots; the health bar and the ordered
	/// items are added under it), child 3 the hidden "customerPayment" coin with its tip and particle.
	/// </summary>
	static GameObject CustomerPrefab(int n, GameObject healthBar)
	{
		GameObject customer = Engine.Prefab(Make.Obj("customer" + n));
		customer.tag = "customer";
		customer.AddComponent<BoxCollider>().size = new Vector3(2.4f, 3.6f, 1);
		customer.AddComponent<AudioSource>();
		Make.Obj("shadow", customer, 0, -1.4f).AddComponent<SpriteRenderer>().sprite = new Sprite("shadow");
		GameObject image = Make.Obj("customerImg", customer);
		GameObject character = Make.Obj("char_" + n, image);
		character.AddComponent<SpriteRenderer>().sprite = new Sprite("char_" + n);
		character.AddComponent<Animation>();
		image.AddComponent<customer_animation_fifth>().CustomerNo = n;
		GameObject order = Make.Obj("order", customer, 0, 1.3f);
		Make.Obj("order1", order, -0.6f, 0);
		Make.Obj("order2", order, 0, 0);
		Make.Obj("order3", order, 0.6f, 0);
		order.AddComponent<customerOrder_fifth>();
		GameObject payment = Make.Hidden("customerPayment", customer, 0, -1.2f);
		payment.tag = "cash";
		payment.AddComponent<SpriteRenderer>().sprite = new Sprite("coin");
		payment.AddComponent<BoxCollider>();
		payment.AddComponent<GUIText>();
		Make.Obj("tip", payment).AddComponent<GUIText>();
		Make.Hidden("partical", Make.Hidden("partical", payment));
		payment.AddComponent<onCashClick_fifth>().Moving = new Sprite("coin_moving");
		customer.AddComponent<customers_fifth>().HealthBar_p = healthBar;
		customer.AddComponent<customerSound_fifth>().custSounds = new[] {
			new AudioClip("customerArrive"), new AudioClip("customerWaiting"), new AudioClip("customerAngry"), new AudioClip("customerLeave") };
		return customer;
	}
}
