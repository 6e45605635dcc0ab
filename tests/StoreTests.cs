/*
 * Exercises the store_fifth shop scene: upgrade and item purchases against Total_Cash, caps, locks
 * tied to unlocked levels, candy stock, tab and page navigation, coin packs and bundle packs
 * answered by the billing class, and leaving to the level screen. Open writes a save with the
 * given number of levels unlocked at three stars each plus the cash, runs an optional prepare,
 * then loads the shop. Most tests press buttons by method name through game.Run. They then compare
 * prefs with the labels the shop shows. Buy sets how billing answers the next purchase before
 * pressing a pack or coin button.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests
{
	/// <summary>
	/// The 0.1 s wait after loading lets start-up code fill the labels that the asserts read, and
	/// every reload in these tests reuses it.
	/// </summary>
	const string Load = "load store_fifth\nwait 0.1";
	const string Up = "Store/Panel_Upgrades/Scroll View/Container/", Items = "Store/Panel_items/Scroll View/Container/";

	/// <summary>A returning player's save (the first levels unlocked with 3 stars, the coins), then the shop.</summary>
	static Game Open(int unlocked, int cash, Action prepare = null)
	{
		Game game = new Game(() =>
		{
			// Both arrays hold 60 levels; unlocked entries get 1 in the level array and 3 stars,
			// so Total_stars comes out as 3 times unlocked, as the totals test shows with 10
			// levels giving 30.
			int[] levels = new int[60], stars = new int[60];
			for (int i = 0; i < unlocked; i++) { levels[i] = 1; stars[i] = 3; }
			PlayerPrefsX.SetIntArray("Level_no_array_fifth", levels);
			PlayerPrefsX.SetIntArray("Level_star_array_fifth", stars);
			PlayerPrefs.SetInt("Total_Cash", cash);
			if (prepare != null) prepare();
		});
		game.Wait(0.1f);
		game.Run(Load);
		return game;
	}
	static string Text(Game game, string path) { return game[path].GetComponent<UILabel>().text; }
	static bool On(Game game, string path) { return game[path].activeSelf; }
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	[Fact]
	public void FreshSaveOpensTheShopOnceTheFirstRunSavedLevelOneAndTheFirstMachines()
	{
		using (Game game = new Game())
		{
			// Passing through levelScreen_fifth on a fresh save writes the starting state: a
			// boiler, a drink machine and a plate at count 1, no cash or stars, and the next plate
			// priced at 500.
			game.Run("wait 0.1\nload levelScreen_fifth\n" + Load);
			Assert.Equal("0", Text(game, "Store/Total_cash"));
			Assert.Equal("0", Text(game, "Store/Total_stars"));
			foreach (string row in new[] { "buy boiler", "buy drinkMachine", "buy_plate" })
				Assert.Equal("1", Text(game, Items + "Page_1/" + row + "/Badge/BadgeLabel"));
			Assert.Equal("500", Text(game, Items + "Page_1/buy_plate/PriceTag/Price"));
			// With only the fresh save every row listed in lockGameobject shows its lock.
			Assert.All(game["Store"].GetComponent<Store_Manager_fifth>().lockGameobject, row => Assert.True(row.transform.Find("lock").gameObject.activeSelf));
		}
	}

	[Fact]
	public void EachUpgradeChargesItsShownPriceUpToLevelFourThenShowsUpgradedAndChargesNoMore()
	{
		string[,] upgrades = {
			{ "upgrade_boiler", "potUpgradeNo_fifth", "Page_1/Sprite1" }, { "upgrade_drinkmachine1", "drinkMachine1UpgradeNo_fifth", "Page_1/Sprite2" },
			{ "upgrade_drinkmachine2", "drinkMachine2UpgradeNo_fifth", "Page_1/Sprite3" }, { "upgrade_pizzaMachine", "fruitMachineUpgradeNo_fifth", "Page_1/Sprite4" },
			{ "upgrade_mainFood1", "food1UpgradeNo_fifth", "Page_2/Sprite1" }, { "upgrade_mainFood2", "food2UpgradeNo_fifth", "Page_2/Sprite2" },
			{ "upgrade_veg", "vegUpgradeNo_fifth", "Page_2/Sprite3" }, { "upgrade_fruit", "fruitUpgradeNo_fifth", "Page_2/Sprite4" },
			{ "upgrade_Top1", "mt1UpgradeNo_fifth", "Page_3/Sprite1" }, { "upgrade_Top2", "mt2UpgradeNo_fifth", "Page_3/Sprite2" },
			{ "upgrade_Top3", "mt3UpgradeNo_fifth", "Page_3/Sprite3" }, { "upgrade_candy1", "rs1UpgradeNo_fifth", "Page_3/Sprite4" },
			{ "upgrade_candy2", "rs2UpgradeNo_fifth", "Page_4/Sprite1" }, { "upgrade_drink1", "drink1UpgradeNo_fifth", "Page_4/Sprite2" },
			{ "upgrade_drink2", "drink2UpgradeNo_fifth", "Page_4/Sprite3" } };
		// A million coins keeps every upgrade affordable, so each of the 15 rows is clicked four
		// times and each click must charge exactly the price the label showed just before it.
		using (Game game = Open(1, 1000000))
			for (int u = 0; u < upgrades.GetLength(0); u++)
			{
				string row = Up + upgrades[u, 2];
				for (int level = 1; level <= 4; level++)
				{
					// Cash and price are read before each click so the charge is compared with
					// what the player was shown, not with a fixed table.
					int cash = Pref("Total_Cash"), price = int.Parse(Text(game, row + "/PriceTag/Price"));
					game.Run("click Store " + upgrades[u, 0]);
					Assert.Equal(cash - price, Pref("Total_Cash"));
					Assert.Equal(level, Pref(upgrades[u, 1]));
					Assert.Equal(Pref("Total_Cash").ToString(), Text(game, "Store/Total_cash"));
					// Dot_1 is lit from the start, so after level n dots 1 to n + 1 are lit; level
					// 4 lights all five.
					for (int dot = 1; dot <= 5; dot++) Assert.Equal(dot <= level + 1, On(game, row + "/DotParent/Dot_" + dot + "/2D Sprite"));
				}
				// At level 4 the price tag gives way to upgraded, and a fifth click changes
				// neither cash nor the saved level.
				Assert.False(On(game, row + "/PriceTag"));
				Assert.True(On(game, row + "/upgraded"));
				int held = Pref("Total_Cash");
				game.Run("click Store " + upgrades[u, 0]);
				Assert.Equal(held, Pref("Total_Cash"));
				Assert.Equal(4, Pref(upgrades[u, 1]));
			}
	}

	[Fact]
	public void TooFewCoinsOpenTheNoCoinPromptChargingNothingAndCancelClosesIt()
	{
		// With 700 coins each listed buy opens the no-coin prompt, charges nothing and leaves the
		// four related prefs at 0. Cancel closes the prompt before the next buy, so each iteration
		// starts with it hidden.
		using (Game game = Open(43, 700))
			foreach (string buy in new[] { "upgrade_boiler", "buy_boiler", "buy_rs1", "buy_food2" })
			{
				game.Run("click Store " + buy);
				Assert.True(On(game, "Store/nocoin_prompt"));
				Assert.Equal(700, Pref("Total_Cash"));
				game.Run("click Store nocoin_cancelBtn");
				Assert.False(On(game, "Store/nocoin_prompt"));
				// The four prefs are summed so one assert proves none of them moved from 0.
				Assert.Equal(0, Pref("potUpgradeNo_fifth") + Pref("potCount_fifth") + Pref("isCandy1_count_fifth") + Pref("isfood2Bought_fifth"));
			}
	}

	[Fact]
	public void UpgradeBarsLiftOnceTheirPrerequisiteIsOwned()
	{
		// Levels 37 and 38 bracket the threshold for the Sprite3 bars on pages 1 and 4: they are
		// up at 37 and lifted at 38. With the prepared counts and flags the other checked bars are
		// down at both levels, while Page_2/Sprite2 stays barred until food2 is bought.
		foreach (int unlocked in new[] { 37, 38 })
			using (Game game = Open(unlocked, 5000, () =>
			{
				PlayerPrefs.SetInt("tea_count_fifth", 1);
				PlayerPrefs.SetInt("juice_count_fifth", 1);
				PlayerPrefs.SetInt("saladFruitBowl_fifth", 1);
				PlayerPrefsX.SetBool("isFruitBought_fifth", true);
			}))
			{
				Assert.False(On(game, Up + "Page_1/Sprite2/Bar"));
				Assert.False(On(game, Up + "Page_4/Sprite2/Bar"));
				Assert.Equal(unlocked < 38, On(game, Up + "Page_1/Sprite3/Bar"));
				Assert.Equal(unlocked < 38, On(game, Up + "Page_4/Sprite3/Bar"));
				Assert.False(On(game, Up + "Page_1/Sprite4/Bar"));
				Assert.False(On(game, Up + "Page_2/Sprite4/Bar"));
				Assert.True(On(game, Up + "Page_2/Sprite2/Bar"));
				// ToggleWidgetB opens the items tab for buy_food2, and ToggleWidgetA returns to
				// the upgrades tab, where the food2 bar is now lifted.
				game.Run("click Store ToggleWidgetB\nclick Store buy_food2\nclick Store ToggleWidgetA");
				Assert.False(On(game, Up + "Page_2/Sprite2/Bar"));
			}
	}

	[Fact]
	public void MachinesAndPlatesCountUpToTheirCapsWithTheCountOnTheBadge()
	{
		using (Game game = Open(38, 30000, () => PlayerPrefs.SetInt("plateCount_fifth", 1)))
		{
			string plate = Items + "Page_1/buy_plate";
			game.Run("click Store ToggleWidgetB");
			// Starting from one plate, five buys cost 500, 2200, 2500, 3500 and 4500, 13200 in
			// all, and bring the count to 6, which is the cap.
			foreach (int price in new[] { 500, 2200, 2500, 3500, 4500 })
			{
				Assert.Equal(price.ToString(), Text(game, plate + "/PriceTag/Price"));
				int cash = Pref("Total_Cash");
				game.Run("click Store buy_plate_new");
				Assert.Equal(cash - price, Pref("Total_Cash"));
			}
			Assert.Equal("6", Text(game, plate + "/Badge/BadgeLabel"));
			Assert.False(On(game, plate + "/PriceTag"));
			Assert.True(On(game, plate + "/upgraded"));
			// Past the cap buy_plate_new charges nothing. The first drink machine 2 costs 8000 and
			// the second is refused at count 1, so cash ends at 30000 - 13200 - 8000 = 8800.
			game.Run("click Store buy_plate_new\nclick Store buy_drinkMachine2\nclick Store buy_drinkMachine2");
			Assert.Equal(6, Pref("plateCount_fifth"));
			Assert.Equal(1, Pref("juice_count_fifth"));
			Assert.Equal(30000 - 13200 - 8000, Pref("Total_Cash"));
			Assert.Equal("1", Text(game, Items + "Page_1/buy drinkMachine2/Badge/BadgeLabel"));
			Assert.True(On(game, Items + "Page_1/buy drinkMachine2/upgraded"));
		}
	}

	[Fact]
	public void CandyFirstPurchaseCostsTheShownPriceThenRefillsAddTenEach()
	{
		using (Game game = Open(23, 5000))
		{
			// Rows are button suffix, first price, refill price and pref prefix: rs1 costs 800
			// then 50, rs2 2500 then 60, 3410 in all from 5000, and every purchase adds 10 to the
			// count.
			string[,] candies = { { "rs1", "800", "50", "isCandy1" }, { "rs2", "2500", "60", "isCandy2" } };
			for (int c = 0; c < 2; c++)
			{
				string row = Items + "Page_2/buy " + candies[c, 0];
				foreach (string price in new[] { candies[c, 1], candies[c, 2] })
				{
					Assert.Equal(price, Text(game, row + "/PriceTag/Price"));
					int cash = Pref("Total_Cash"), count = Pref(candies[c, 3] + "_count_fifth");
					game.Run("click Store buy_" + candies[c, 0]);
					Assert.Equal(cash - int.Parse(price), Pref("Total_Cash"));
					Assert.Equal(count + 10, Pref(candies[c, 3] + "_count_fifth"));
					Assert.Equal((count + 10).ToString(), Text(game, row + "/Badge/BadgeLabel"));
				}
				Assert.True(PlayerPrefsX.GetBool(candies[c, 3] + "_Bought_fifth"));
			}
		}
	}

	[Fact]
	public void CandiesAtAThousandShowUnlimitedOnlyOnceTheirLevelThresholdIsMet()
	{
		// With 7 levels and both candies at 1000, rs1 shows Unlimited with no price tag or badge,
		// while rs2 still shows its 60 refill price, so its threshold lies above 7 levels.
		using (Game game = Open(7, 0, () =>
		{
			foreach (string candy in new[] { "isCandy1", "isCandy2" })
			{
				PlayerPrefsX.SetBool(candy + "_Bought_fifth", true);
				PlayerPrefs.SetInt(candy + "_count_fifth", 1000);
			}
		}))
		{
			Assert.True(On(game, Items + "Page_2/buy rs1/Unlimited"));
			Assert.False(On(game, Items + "Page_2/buy rs1/PriceTag"));
			Assert.False(On(game, Items + "Page_2/buy rs1/Badge"));
			Assert.False(On(game, Items + "Page_2/buy rs2/Unlimited"));
			Assert.Equal("60", Text(game, Items + "Page_2/buy rs2/PriceTag/Price"));
		}
	}

	[Fact]
	public void OneOffItemsAreBoughtAtTheirPriceAndStayOwned()
	{
		// Rows are button, owned flag, row path and price; the six prices total 10700, which 20000
		// covers.
		string[,] buys = {
			{ "buy_Top1", "isTopping1Bought_fifth", "Page_1/buy pizzaTop1", "500" }, { "buy_Top2", "isTopping2Bought_fifth", "Page_1/buy pizzaTop2", "2000" },
			{ "buy_Top3", "isTopping3Bought_fifth", "Page_1/buy pizzaTop3", "3000" }, { "buy_food2", "isfood2Bought_fifth", "Page_2/buy food2", "1200" },
			{ "buy_veg", "isSaladBought_fifth", "Page_2/buy veg", "3200" }, { "buy_fruit", "isFruitBought_fifth", "Page_2/buy fruit", "800" } };
		using (Game game = Open(43, 20000))
		{
			for (int b = 0; b < buys.GetLength(0); b++)
			{
				string row = Items + buys[b, 2];
				Assert.Equal(buys[b, 3], Text(game, row + "/PriceTag/Price"));
				Assert.False(On(game, row + "/Bar"));
				int cash = Pref("Total_Cash");
				game.Run("click Store " + buys[b, 0]);
				Assert.Equal(cash - int.Parse(buys[b, 3]), Pref("Total_Cash"));
				Assert.True(PlayerPrefsX.GetBool(buys[b, 1]));
			}
			// Reloading the shop checks that ownership is rebuilt from the saved flags: every row
			// then shows upgraded and its Bar in place of a price.
			game.Run(Load);
			for (int b = 0; b < buys.GetLength(0); b++)
			{
				Assert.False(On(game, Items + buys[b, 2] + "/PriceTag"));
				Assert.True(On(game, Items + buys[b, 2] + "/upgraded"));
				Assert.True(On(game, Items + buys[b, 2] + "/Bar"));
			}
		}
	}

	[Fact]
	public void LocksAndBadgesFollowTheNumberOfUnlockedLevels()
	{
		// With 9 levels unlocked only pizzaTop1 and rs1 are open; the eight listed rows stay
		// locked with no price, and the machine and rs2 rows also hide their badge.
		using (Game game = Open(9, 0))
		{
			foreach (string row in new[] { "Page_1/buy pizzaTop1", "Page_2/buy rs1" })
			{
				Assert.False(On(game, Items + row + "/lock"));
				Assert.True(On(game, Items + row + "/PriceTag"));
			}
			foreach (string row in new[] { "Page_2/buy fruit", "Page_1/buy pizzaMachine", "Page_2/buy food2", "Page_1/buy pizzaTop2", "Page_2/buy rs2", "Page_2/buy veg", "Page_1/buy drinkMachine2", "Page_1/buy pizzaTop3" })
			{
				Assert.True(On(game, Items + row + "/lock"));
				Assert.False(On(game, Items + row + "/PriceTag"));
			}
			Assert.True(On(game, Items + "Page_2/buy rs1/Badge"));
			foreach (string row in new[] { "Page_1/buy pizzaMachine", "Page_2/buy rs2", "Page_1/buy drinkMachine2" })
				Assert.False(On(game, Items + row + "/Badge"));
		}
	}

	[Fact]
	public void StoreTabShowsTheBillingPricesAndThePacksShowTheirs()
	{
		using (Game game = Open(1, 0))
		{
			// Price strings $0 to $18 are seeded before the shop reloads, so the labels reveal
			// which index each button reads: coin buys 1 to 6 use 0 to 5 and packs 1 to 4 use 15
			// to 18.
			for (int i = 0; i < 19; i++) StoreManagerScript.GooglePrice[i] = "$" + i;
			game.Run(Load + "\nclick Store ToggleWidgetC");
			Assert.Equal("Store", Text(game, "Store/Title"));
			Assert.True(On(game, "Store/Panel_Bank"));
			for (int i = 1; i <= 6; i++)
				Assert.Equal("$" + (i - 1), Text(game, "Store/Panel_Bank/Scroll View/Container/Page_1/inApp_coinbuy" + i + "/PriceTag/Price"));
			for (int i = 1; i <= 4; i++) Assert.Equal("$" + (14 + i), Text(game, "Store/Panel_Packs/pack" + i + "/Label"));
		}
	}

	[Fact]
	public void APackButtonOpensItsPromptAndCloseHidesThem()
	{
		using (Game game = Open(1, 0))
		{
			// showPack_prompts receives the pressed pack button and shows the matching prompt plus
			// prompt_trans, leaving the other packs hidden.
			game.Run("click Store ToggleWidgetD\nclick Store showPack_prompts Store/Panel_Packs/pack3");
			Assert.True(On(game, "Store/comboPrompts/pack3"));
			Assert.True(On(game, "Store/comboPrompts/prompt_trans"));
			Assert.False(On(game, "Store/comboPrompts/pack1"));
			Assert.Contains("popUpin", game.Sounds);
			game.Run("click Store newclosePrompt");
			Assert.False(On(game, "Store/comboPrompts/pack3"));
			Assert.False(On(game, "Store/comboPrompts/prompt_trans"));
		}
	}

	/// <summary>Presses a coin pack's or a pack prompt's buy button; billing answers as given.</summary>
	static void Buy(Game game, string button, GoogleIAB.TestAnswer answer = GoogleIAB.TestAnswer.Paid)
	{
		// The answer must be set before the click because the purchase resolves during
		// buyInApp_btn. Pack buttons open their prompt and buy from inside it; coin buttons buy
		// straight from the bank page.
		GoogleIAB.answerNextPurchaseForTest(answer);
		if (button.StartsWith("pack")) game.Run("click Store showPack_prompts Store/Panel_Packs/" + button + "\nclick Store buyInApp_btn Store/comboPrompts/" + button + "/" + button);
		else game.Run("click Store buyInApp_btn Store/Panel_Bank/Scroll View/Container/Page_1/" + button);
	}

	[Fact]
	public void APaidPackAppliesItsBundleOnce()
	{
		// Two plates are saved first so the pre-pack count can be seen kept in
		// temp_plateCount_fifth.
		using (Game game = Open(43, 0, () => PlayerPrefs.SetInt("plateCount_fifth", 2)))
		{
			game.Run("click Store ToggleWidgetD");
			Buy(game, "pack1");
			// pack1 closes its prompt, raises the four machine upgrades to 4, plates to 6 and the
			// listed counts, and leaves isPack1Bought_fifth false.
			Assert.False(StoreManagerScript.isPack1Bought_fifth);
			Assert.False(On(game, "Store/comboPrompts/pack1"));
			Assert.Equal(new[] { 4, 4, 4, 4, 6, 3, 3, 3, 1 }, new[] { "potUpgradeNo_fifth", "drinkMachine1UpgradeNo_fifth", "drinkMachine2UpgradeNo_fifth",
				"fruitMachineUpgradeNo_fifth", "plateCount_fifth", "potCount_fifth", "tea_count_fifth", "saladFruitBowl_fifth", "juice_count_fifth" }.Select(Pref));
			Assert.Equal(2, Pref("temp_plateCount_fifth"));
			game.Run("click Store ToggleWidgetA");
			Assert.True(On(game, Up + "Page_1/Sprite1/upgraded"));
			// Setting plateCount_fifth to 5 afterwards is not overwritten within 0.1 s, so the
			// bundle is applied once and not reapplied.
			PlayerPrefs.SetInt("plateCount_fifth", 5);
			game.Wait(0.1f);
			Assert.Equal(5, Pref("plateCount_fifth"));

			Buy(game, "pack2");
			// pack2 sets both candies to 1000 and their upgrades to 4, which the items tab shows
			// as Unlimited.
			game.Run("click Store ToggleWidgetB");
			Assert.Equal(new[] { 1000, 1000, 4, 4 }, new[] { "isCandy1_count_fifth", "isCandy2_count_fifth", "rs1UpgradeNo_fifth", "rs2UpgradeNo_fifth" }.Select(Pref));
			Assert.True(On(game, Items + "Page_2/buy rs1/Unlimited"));
			Assert.True(On(game, Items + "Page_2/buy rs2/Unlimited"));

			// Values lowered just before pack3 show it puts pot count back to 3 and candy1 to
			// 1000.
			PlayerPrefs.SetInt("potCount_fifth", 1);
			PlayerPrefs.SetInt("isCandy1_count_fifth", 5);
			Buy(game, "pack3");
			Assert.Equal(3, Pref("potCount_fifth"));
			Assert.Equal(1000, Pref("isCandy1_count_fifth"));

			Buy(game, "pack4");
			// pack4 stores a non-empty purchase time and its flag; a second purchase leaves the
			// stored time unchanged.
			string bought = PlayerPrefs.GetString("Pack4BuyingTime");
			Assert.NotEqual("", bought);
			Assert.True(PlayerPrefsX.GetBool("isPack4Bought"));
			Buy(game, "pack4");
			Assert.Equal(bought, PlayerPrefs.GetString("Pack4BuyingTime"));
		}
	}

	[Fact]
	public void APaidCoinPackOpensPurchaseWhichCreditsItsCoinsOnceByOkOrCloseAndAnUnpaidOneGrantsNothing()
	{
		using (Game game = Open(1, 1200))
		{
			game.Run("click Store ToggleWidgetC");
			// An unpaid answer opens no Purchase prompt and sets no ActualCash, and ClosePurchase
			// then leaves cash at 1200.
			Buy(game, "inApp_coinbuy3", GoogleIAB.TestAnswer.Unpaid);
			Assert.False(On(game, "Store/Purchase"));
			Assert.Equal(0, Pref("ActualCash"));
			game.Run("click Store ClosePurchase");
			Assert.Equal(1200, Pref("Total_Cash"));

			Buy(game, "inApp_coinbuy3");
			Assert.Contains("btnclick", game.Sounds);
			Assert.True(On(game, "Store/Purchase"));
			Assert.True(On(game, "Store/Trans"));
			// OK starts the MovingCoin animation; 0.3 s later CoinPacks[2] is added, the label
			// matches the new cash and the prompt, coin and Trans all hide.
			game.Run("click Store PurchaseOkBtn Store/Purchase/OK");
			Assert.True(On(game, "Store/Purchase/OK/MovingCoin"));
			game.Wait(0.3f);
			Assert.Equal(1200 + StoreManagerScript.CoinPacks[2], Pref("Total_Cash"));
			Assert.Equal(Pref("Total_Cash").ToString(), Text(game, "Store/Total_cash"));
			Assert.False(On(game, "Store/Purchase"));
			Assert.False(On(game, "Store/Purchase/OK/MovingCoin"));
			Assert.False(On(game, "Store/Trans"));

			int held = Pref("Total_Cash");
			Buy(game, "inApp_coinbuy6");
			// Closing twice credits CoinPacks[5] once and leaves ActualCash at 0, so the first
			// close consumes the pending amount and the second adds nothing.
			game.Run("click Store ClosePurchase\nclick Store ClosePurchase");
			Assert.Equal(held + StoreManagerScript.CoinPacks[5], Pref("Total_Cash"));
			Assert.Equal(0, Pref("ActualCash"));
			Assert.False(On(game, "Store/Purchase"));
		}
	}

	[Fact]
	public void AlreadyOwnedAnswerOpensOwnedBeforeAnyPackAndOkClosesIt()
	{
		using (Game game = Open(1, 0))
		{
			game.Run("click Store ToggleWidgetD\nclick Store showPack_prompts Store/Panel_Packs/pack1");
			// With isTransactionAlreadyDone set, the paid answer opens Owned and Trans without
			// applying pack1; its pot count of 3 arrives only when OwnedOkBtn is pressed.
			GoogleIABEventListener.isTransactionAlreadyDone = true;
			GoogleIAB.answerNextPurchaseForTest(GoogleIAB.TestAnswer.Paid);
			game.Run("click Store buyInApp_btn Store/comboPrompts/pack1/pack1");
			Assert.True(On(game, "Store/Owned"));
			Assert.True(On(game, "Store/Trans"));
			Assert.Equal(0, Pref("potCount_fifth"));
			game.Run("click Store OwnedOkBtn");
			Assert.False(On(game, "Store/Owned"));
			Assert.False(On(game, "Store/Trans"));
			Assert.Equal(3, Pref("potCount_fifth"));
		}
	}

	[Fact]
	public void TotalsShowAndEachTabShowsItsPanelWithItselfHighlightedAndDisabled()
	{
		using (Game game = Open(10, 1234))
		{
			Assert.Equal("1234", Text(game, "Store/Total_cash"));
			Assert.Equal("30", Text(game, "Store/Total_stars"));
			game.Wait(0.2f);
			Store_Manager_fifth shop = game["Store"].GetComponent<Store_Manager_fifth>();
			// Each step pairs a method with its title, tab index and widget index; the tabs show
			// widgets 1, 2, 4 and 0, so widget 3 is expected hidden throughout.
			string[] methods = { "ToggleWidgetB", "ToggleWidgetC", "ToggleWidgetD", "ToggleWidgetA" }, titles = { "Items", "Store", "Packs", "Upgrade" };
			int[] tabs = { 1, 2, 3, 0 }, widgets = { 1, 2, 4, 0 };
			for (int t = 0; t < 4; t++)
			{
				game.Run("click Store " + methods[t] + "\nwait 0.3");
				Assert.Equal(titles[t], shop.Title.text);
				for (int w = 0; w < 5; w++) Assert.Equal(w == widgets[t], shop.widgets[w].gameObject.activeSelf);
				for (int i = 0; i < 4; i++)
				{
					// The chosen tab is disabled, uses fontHighlightColor, takes Toggle[i] instead
					// of Toggle[i + 4] and sits at x 452 instead of 483.
					Assert.Equal(i != tabs[t], shop.tabs[i].isEnabled);
					Assert.Equal(i == tabs[t] ? (Color)shop.fontHighlightColor : shop.fontColor, shop.tabs[i].GetComponentInChildren<UILabel>().color);
					Assert.Same(shop.Toggle[i == tabs[t] ? i : i + 4], shop.tabs[i].GetComponent<UI2DSprite>().sprite2D);
					Assert.Equal(i == tabs[t] ? 452 : 483, shop.tabs[i].transform.localPosition.x);
				}
			}
		}
	}

	[Fact]
	public void PageButtonsScrollToTheirPageAndLightTheirDot()
	{
		using (Game game = Open(1, 0))
		{
			// Each upgrade page has a fixed scroll position and clip offset; the dots are clicked
			// out of order to show the targets are absolute, not steps from the current page.
			float[] positions = { -101, -750, -1391, -2037 }, offsets = { 126, 785, 1415, 2062 };
			foreach (int page in new[] { 3, 2, 4, 1 })
			{
				game.Run("click Store UpgradePages Store/Panel_Upgrades/Dots/Dot_" + page + "\nwait 0.1");
				Assert.Equal(positions[page - 1], game["Store/Panel_Upgrades/Scroll View"].transform.localPosition.x);
				Assert.Equal(offsets[page - 1], game["Store/Panel_Upgrades/Scroll View"].GetComponent<UIPanel>().clipOffset.x);
				for (int dot = 1; dot <= 4; dot++) Assert.Equal(dot == page, On(game, "Store/Panel_Upgrades/Dots/Dot_" + dot + "/2D Sprite"));
			}
			game.Run("click Store ToggleWidgetB");
			foreach (int page in new[] { 2, 1 })
			{
				game.Run("click Store ItemPages Store/Panel_items/Dots/Dot_" + page + "\nwait 0.1");
				// For the items panel only the clip offset is checked: 141 for page 1 and 787.5
				// for page 2.
				Assert.Equal(page == 1 ? 141 : 787.5f, game["Store/Panel_items/Scroll View"].GetComponent<UIPanel>().clipOffset.x);
				for (int dot = 1; dot <= 2; dot++) Assert.Equal(dot == page, On(game, "Store/Panel_items/Dots/Dot_" + dot + "/2D Sprite"));
			}
		}
	}

	[Fact]
	public void BackAndEscapeShowTheLoadingOverlayAndLoadTheLevelScreen()
	{
		using (Game game = Open(1, 0))
		{
			foreach (string leave in new[] { "click Store backbtn", "key escape" })
			{
				// The overlay closes about 3.1 s after a load, so waiting 3.5 s first means the
				// overlay seen after leaving was opened by the back button or escape.
				game.Run("wait 3.5\n" + Load);
				Assert.False(On(game, "Loading/LoadingPage"));
				game.Run(leave);
				Assert.Equal("levelScreen_fifth", Engine.LoadedScene);
				Assert.True(On(game, "Loading/LoadingPage"));
			}
		}
	}
}
