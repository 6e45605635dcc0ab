// The shop (Store_Manager_fifth): the four tabs and their panels (upgrades, items, store, packs),
// the no-coin prompt, the pack prompts, the Purchase and Owned popups and the coin and star totals;
// the coin pack and pack purchases (StoreManagerScript) and the billing listener.
// Buttons are pressed with `click Store <method> [<pressed button>]`.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	static void Store()
	{
		Make.Sound();
		GameObject root = Make.Obj("Store");
		Store_Manager_fifth shop = root.AddComponent<Store_Manager_fifth>();
		root.AddComponent<StoreManagerScript>();
		Make.Obj("GoogleIABEventListener").AddComponent<GoogleIABEventListener>();
		shop.fontColor = new Color32(255, 255, 255, 255);
		shop.fontHighlightColor = new Color32(255, 214, 0, 255);
		shop.Title = Make.Label("Title", root, "Upgrade");
		Make.Label("Total_cash", root, "0");
		Make.Label("Total_stars", root, "0");

		// Toggle: the selected sprites of tabs 0-3, then their idle sprites.
		shop.Toggle = new Sprite[8];
		string[] tabNames = { "Upgrade", "Items", "Store", "Packs" };
		float[] tabHeights = { 127, 35, -55, -146.1f };
		shop.tabs = new UIButton[4];
		GameObject tabs = Make.Obj("Tabs", root);
		for (int i = 0; i < 4; i++)
		{
			shop.Toggle[i] = new Sprite("tab_" + tabNames[i] + "_on");
			shop.Toggle[i + 4] = new Sprite("tab_" + tabNames[i] + "_off");
			GameObject tab = Make.Obj("Tab_" + tabNames[i], tabs, 483, tabHeights[i]);
			tab.AddComponent<UI2DSprite>().sprite2D = shop.Toggle[i + 4];
			tab.AddComponent<BoxCollider>();
			shop.tabs[i] = tab.AddComponent<UIButton>();
			Make.Label("Label", tab, tabNames[i]);
		}

		// The widgets the tabs show: upgrades, items, store, one no tab shows, packs.
		shop.Panel_Upgrades = Panel("Panel_Upgrades", root, -101, 126);
		shop.Panel_items = Panel("Panel_items", root, -115, 141);
		shop.Panel_Bank = Panel("Panel_Bank", root, 0, 0);
		GameObject spare = Make.Obj("Panel_Spare", root);
		GameObject packsPanel = Make.Obj("Panel_Packs", root);
		shop.widgets = new[] { shop.Panel_Upgrades, shop.Panel_items, shop.Panel_Bank, spare, packsPanel }
			.Select(w => w.AddComponent<UIWidget>()).ToArray();

		// Upgrade rows: price by level, five level dots, "upgraded" at level 4, and a Bar overlay
		// on every row that has a prerequisite.
		string[] upgradeRows = { "Page_1/Sprite1", "Page_1/Sprite2+", "Page_1/Sprite3+", "Page_1/Sprite4+",
			"Page_2/Sprite1", "Page_2/Sprite2+", "Page_2/Sprite3+", "Page_2/Sprite4+",
			"Page_3/Sprite1+", "Page_3/Sprite2+", "Page_3/Sprite3+", "Page_3/Sprite4+",
			"Page_4/Sprite1+", "Page_4/Sprite2+", "Page_4/Sprite3+" };
		foreach (string row in upgradeRows)
		{
			GameObject r = Make.Path(shop.Panel_Upgrades, "Scroll View/Container/" + row.TrimEnd('+'));
			PriceTag(r);
			GameObject dots = Make.Obj("DotParent", r);
			for (int d = 1; d <= 5; d++) Make.Hidden("2D Sprite", Make.Obj("Dot_" + d, dots));
			Make.Hidden("upgraded", r);
			if (row.EndsWith("+")) Make.Hidden("Bar", r);
		}
		PageDots(shop.Panel_Upgrades, 4);

		// Item rows. Machines and plates: price by count, count badge, "upgraded" at the cap.
		// One-off items: price, "upgraded" and Bar once owned. Candies: price, count badge, "Unlimited".
		GameObject items = Make.Path(shop.Panel_items, "Scroll View/Container");
		foreach (string row in new[] { "Page_1/buy boiler", "Page_1/buy drinkMachine", "Page_1/buy drinkMachine2", "Page_1/buy pizzaMachine", "Page_1/buy_plate" })
		{
			GameObject r = Make.Path(items, row);
			PriceTag(r);
			Make.Label("BadgeLabel", Make.Obj("Badge", r));
			Make.Hidden("upgraded", r);
		}
		foreach (string row in new[] { "Page_1/buy pizzaTop1", "Page_1/buy pizzaTop2", "Page_1/buy pizzaTop3", "Page_2/buy food2", "Page_2/buy veg", "Page_2/buy fruit" })
		{
			GameObject r = Make.Path(items, row);
			PriceTag(r);
			Make.Hidden("upgraded", r);
			Make.Hidden("Bar", r);
		}
		foreach (string row in new[] { "Page_2/buy rs1", "Page_2/buy rs2" })
		{
			GameObject r = Make.Path(items, row);
			PriceTag(r);
			Make.Label("BadgeLabel", Make.Obj("Badge", r));
			Make.Hidden("Unlimited", r);
		}
		PageDots(shop.Panel_items, 2);
		// The rows that unlock with the number of unlocked levels, in the order of chkLock_no
		// (4, 7, 10, 10, 15, 19, 23, 30, 38, 43): the order the kitchen shows its new items in.
		string[] locked = { "Page_1/buy pizzaTop1", "Page_2/buy rs1", "Page_2/buy fruit", "Page_1/buy pizzaMachine", "Page_2/buy food2",
			"Page_1/buy pizzaTop2", "Page_2/buy rs2", "Page_2/buy veg", "Page_1/buy drinkMachine2", "Page_1/buy pizzaTop3" };
		shop.lockGameobject = locked.Select(row => Make.Path(items, row)).ToArray();
		foreach (GameObject r in shop.lockGameobject) Make.Hidden("lock", r);

		// The store tab: six coin packs priced by the billing service.
		for (int i = 1; i <= 6; i++)
			PriceTag(Make.Path(shop.Panel_Bank, "Scroll View/Container/Page_1/inApp_coinbuy" + i));

		// The packs tab: each pack button shares its name with its prompt under comboPrompts, and
		// with the prompt's buy button.
		shop.packs = new GameObject[4];
		shop.comboPrompts = Make.Obj("comboPrompts", root);
		for (int i = 0; i < 4; i++)
		{
			shop.packs[i] = Make.Obj("pack" + (i + 1), packsPanel);
			Make.Label("Label", shop.packs[i]);
			Make.Obj("pack" + (i + 1), Make.Hidden("pack" + (i + 1), shop.comboPrompts));
		}
		Make.Hidden("prompt_trans", shop.comboPrompts);

		shop.nocoin_prompt = Make.Obj("nocoin_prompt", root);
		shop.Trans = Make.Hidden("Trans", root);
		// Both popups are active when the scene loads: Awake finds them by name, then hides them.
		Make.Hidden("MovingCoin", Make.Obj("OK", Make.Obj("Purchase", root)));
		Make.Obj("OK", Make.Obj("Owned", root));
	}

	/// <summary>A tab's panel with its "Scroll View" (a clipped panel shown at page 1).</summary>
	static GameObject Panel(string name, GameObject root, float x, float clip)
	{
		GameObject panel = Make.Obj(name, root);
		Make.Obj("Scroll View", panel, x).AddComponent<UIPanel>().clipOffset = new Vector2(clip, 0);
		return panel;
	}

	static void PriceTag(GameObject row) { Make.Label("Price", Make.Obj("PriceTag", row)); }

	/// <summary>The page buttons "Dots/Dot_n", each with its lit sprite; the first lit.</summary>
	static void PageDots(GameObject panel, int pages)
	{
		GameObject dots = Make.Obj("Dots", panel);
		for (int i = 1; i <= pages; i++)
		{
			GameObject lit = Make.Obj("2D Sprite", Make.Obj("Dot_" + i, dots));
			lit.SetActive(i == 1);
		}
	}
}
