/*
 * Exercises the gameplay scene of the fifth set. Kitchen builds a returning player's save, opens
 * the level screen and presses a level. Each test then advances time, serves orders by retagging
 * items directly, and reads customers, pay coins, HUD labels and saved values. Customers are found
 * as customer_N children of customers_generate, and their coins as root objects named by the spot
 * number. Patience is set through customers_fifth.currentTym, which picks both the bar colour and
 * the price grade the customer pays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class KitchenTests
{
	/// <summary>A returning player (walkthrough done) with levels 1..level open, pressing that level's button.</summary>
	public static Game Kitchen(int level, Action prepare = null)
	{
		// Marks the walkthrough done, opens levels 1..level in a 60-slot array (level 3 gives
		// 1,1,1 then zeros), clears stars, and sets one pot, tea place and plate. prepare runs
		// last, so it can override any of these.
		Game game = new Game(() =>
		{
			PlayerPrefsX.SetBool("IsTutorial", true);
			PlayerPrefsX.SetIntArray("Level_no_array_fifth", Enumerable.Range(0, 60).Select(i => i < level ? 1 : 0).ToArray());
			PlayerPrefsX.SetIntArray("Level_star_array_fifth", new int[60]);
			foreach (string key in new[] { "potCount_fifth", "tea_count_fifth", "plateCount_fifth" }) PlayerPrefs.SetInt(key, 1);
			if (prepare != null) prepare();
		});
		// The first frame must run before the load. The click goes through the level button's
		// OnClick, which opens gamePlay_fifth for an unlocked level.
		game.Run("wait 0.1\nload levelScreen_fifth\nclick levelScreen/Levels/" + level + " OnClick");
		return game;
	}

	static GameObject Customer(int spot)
	{
		// customer_N exists only while a customer holds spot N, so null means the spot is empty or
		// its customer has left.
		Transform t = Host.Resolve("customers_generate").transform.Find("customer_" + spot);
		return t == null ? null : t.gameObject;
	}
	static List<GameObject> Items(GameObject customer)
	{
		// Serve retags items as ordered, which still starts with order, so this list keeps served
		// items as well as waiting ones.
		return customer.transform.Find("order").Cast<Transform>().Where(t => t.tag.StartsWith("order")).Select(t => t.gameObject).ToList();
	}
	/// <summary>Marks order items served, as the serving code does.</summary>
	static void Serve(IEnumerable<GameObject> items) { foreach (GameObject item in items) { item.tag = "ordered"; item.SetActive(false); } }
	/// <summary>
	/// In these tests, grade 0 is paid at the default or high patience, grade 1 at currentTym 65,
	/// and grade 2 near zero.
	/// </summary>
	static int Price(string item, int grade) { return Host.Resolve("levelLoader").GetComponent<itemPrices_fifth>().itemPRICES(item, grade); }
	/// <summary>
	/// Name of the last clip played on the customer image's first child, used to tell the happy
	/// animation from the sad one.
	/// </summary>
	static string Played(GameObject customer) { return customer.transform.Find("customerImg").GetChild(0).GetComponent<Animation>().lastPlayed; }
	/// <summary>
	/// A customer's pay coin is a root object named after its spot. It is null before payment or
	/// after an unpaid leave.
	/// </summary>
	static GameObject Coin(int spot) { return Engine.Roots.FirstOrDefault(r => r.name == spot.ToString()); }

	[Fact]
	public void ACustomerWalksInShowsAnOrderAndAFullyServedOnePaysAtTheTopTierAndPlaysHappy()
	{
		using (Game game = Kitchen(1))
		{
			// 4.5 s lets the first level-1 customer reach spot 1, whose marker customer3_1 is both
			// the walk target and the spot's state tag.
			game.Wait(4.5f);
			GameObject customer = Customer(1);
			Assert.Equal(game["customer3_1"].transform.position, customer.transform.position);
			Assert.True(customer.transform.Find("order").gameObject.activeSelf);
			Assert.Equal("filled", game["customer3_1"].tag);
			List<GameObject> items = Items(customer);
			Assert.InRange(items.Count, 1, 3);
			Assert.All(items, i => Assert.Equal("order", i.tag));
			Assert.True(customer.transform.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.activeSelf);
			Assert.Contains("customerArrive", game.Sounds);

			// A full serve at the starting patience pays the sum of grade-0 prices; two items
			// priced 20 and 28 would give a coin of 48.
			Serve(items);
			game.Wait(0.1f);
			Assert.Equal("customerDone", game["customer3_1"].tag);
			Assert.False(customer.transform.Find("order").gameObject.activeSelf);
			Assert.Equal(items.Sum(i => Price(i.name, 0)).ToString(), Coin(1).GetComponent<GUIText>().text);
			Assert.True(Coin(1).activeSelf);
			Assert.StartsWith("boycharacterhappy_anim_", Played(customer));
		}
	}

	[Fact]
	public void PatienceTurnsTheBarYellowThenRedAndAPartlyServedCustomerPaysTheLowTierForWhatWasServed()
	{
		// Level 60, where the test expects the first customer to order two or more items, which
		// the partial serve needs.
		using (Game game = Kitchen(60))
		{
			game.Wait(4.5f);
			GameObject customer = Customer(1);
			customers_fifth patience = customer.GetComponent<customers_fifth>();
			Func<string, bool> bar = b => customer.transform.Find("order/BaseHealthBar(Clone)/" + b).gameObject.activeSelf;
			// Setting currentTym jumps the patience: 50 falls in the yellow band, and 15 in the
			// red one, which also switches to the sad clip.
			patience.currentTym = 50;
			game.Wait(0.1f);
			Assert.True(bar("YellowFrontBar") && !bar("GreenFrontBar") && !bar("RedFrontBar"));
			patience.currentTym = 15;
			game.Wait(0.1f);
			Assert.True(bar("RedFrontBar") && !bar("YellowFrontBar"));
			Assert.StartsWith("boycharactersad_anim_", Played(customer));

			List<GameObject> items = Items(customer);
			Assert.True(items.Count >= 2);
			// One item is served, then patience is set near zero. The customer leaves, paying
			// grade 2 for that item only, and stays sad.
			Serve(items.Take(1));
			patience.currentTym = 0.1f;
			game.Wait(0.3f);
			Assert.Equal("customerDone", game["customer3_1"].tag);
			Assert.Equal(Price(items[0].name, 2).ToString(), Coin(1).GetComponent<GUIText>().text);
			Assert.Contains("clientPay", game.Sounds);
			Assert.StartsWith("boycharactersad_anim_", Played(customer));
		}
	}

	[Fact]
	public void AMidTierCustomerPaysTheMiddlePriceAndAnUnservedOneLeavesUnpaid()
	{
		using (Game game = Kitchen(1))
		{
			// 9.5 s lets customers reach both spots 1 and 2.
			game.Wait(9.5f);
			GameObject first = Customer(1), second = Customer(2);
			// currentTym 65 puts the first customer in the middle grade. The second, left unserved
			// with its patience run out, leaves without a coin and adds one to customer_leftCount.
			first.GetComponent<customers_fifth>().currentTym = 65;
			List<GameObject> items = Items(first);
			Serve(items);
			second.GetComponent<customers_fifth>().currentTym = 0.1f;
			game.Wait(0.3f);
			Assert.Equal(items.Sum(i => Price(i.name, 1)).ToString(), Coin(1).GetComponent<GUIText>().text);
			Assert.Equal("empty", game["customer3_2"].tag);
			Assert.Null(Coin(2));
			Assert.Equal(1, PlayerPrefs.GetInt("customer_leftCount"));
			// After three more seconds the unpaid customer's object is gone.
			game.Wait(3);
			Assert.Null(Customer(2));
		}
	}

	[Fact]
	public void SpotThreeServesFromLevelFiveOnly()
	{
		// Each level gets its own Game. With 19 s for a third arrival, spot 3 fills at level 5 but
		// stays empty at level 4.
		foreach (int level in new[] { 4, 5 })
			using (Game game = Kitchen(level))
			{
				game.Wait(19);
				Assert.Equal(level == 5, Customer(3) != null);
				Assert.Equal(level == 5 ? "filled" : "empty", game["customer3_3"].tag);
			}
	}

	[Fact]
	public void TappedCoinsFillTheCashBarAndStarsAndWhenEveryCustomerIsServedTheLevelPasses()
	{
		using (Game game = Kitchen(1))
		{
			// paid sums each coin's amount just before it is tapped, to check against the cash
			// total at the end.
			int paid = 0;
			// Each pass serves any visible order at spots 1 and 2, then taps any coin tagged cash.
			// The 40-pass cap ends the loop if the level never completes.
			for (int second = 0; second < 40 && !loadLevels_fifth.isLevelComplete; second++)
			{
				game.Wait(1);
				foreach (int spot in new[] { 1, 2 })
				{
					GameObject customer = Customer(spot);
					if (customer != null && customer.transform.Find("order").gameObject.activeSelf) Serve(Items(customer));
				}
				game.Wait(0.1f);
				foreach (int spot in new[] { 1, 2 })
					if (Coin(spot) != null && Coin(spot).tag == "cash")
					{
						paid += int.Parse(Coin(spot).GetComponent<GUIText>().text);
						game.Run("tap " + spot);
						// A tap shows "+ amount" in the charge label of the same spot.
						Assert.Equal("+ " + Coin(spot).GetComponent<GUIText>().text, game["CashCharges/charge_" + spot].GetComponent<GUIText>().text);
					}
			}
			game.Wait(0.5f);
			Assert.True(loadLevels_fifth.isLevelComplete);
			// Level 1 sends five customers in all.
			Assert.Equal(5, customer_generator_fifth.total_customer_generated);
			Assert.Equal("0", game["HUD/customerLeft/customerLeft_lbl"].GetComponent<UILabel>().text);
			Assert.Equal(paid, onCashClick_fifth.currentCashAmount);
			Assert.Equal(paid, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal(paid.ToString(), game["HUD/current_cash"].GetComponent<UILabel>().text);
			// The bar fill is paid over the 110 bar maximum, capped at 1; 77 paid gives 0.7.
			Assert.Equal(Math.Min(1f, paid / 110f), game["HUD/BarFill"].GetComponent<UI2DSprite>().fillAmount, 3);
			Assert.True(game["HUD/BarFill/star1/str1/str1"].activeSelf);
			Assert.Contains("InGameStar1", game.Sounds);
			Assert.Contains("levelComplete", game.Sounds);
			// Index 1 is level 2, which passing level 1 unlocks.
			Assert.Equal(1, PlayerPrefsX.GetIntArray("Level_no_array_fifth")[1]);
		}
	}

	[Fact]
	public void AtTimeOutNoMoreCustomersComeAPartlyServedOnePaysEachWaitingCoinIsCountedOnceAndTheLevelEndsOnceTheCounterIsEmpty()
	{
		// level 60 has 6:44; the saved AddTimer takes 6:31 off
		using (Game game = Kitchen(60, () => PlayerPrefs.SetInt("AddTimer", -391)))
		{
			// By 9.5 s both customers are present; the first is fully served and the second gets
			// one item.
			game.Wait(9.5f);
			List<GameObject> first = Items(Customer(1)), second = Items(Customer(2));
			Serve(first);
			Serve(second.Take(1));
			// With 6:31 cut from 6:44, the clock shows 0:01 at this point, and 0.6 s more runs it
			// out.
			game.Wait(3.2f);
			Assert.Equal("0:01", game["HUD/time_img/time_lbl"].GetComponent<UILabel>().text);
			Assert.False(DataManager.isTimeOut);
			game.Wait(0.6f);
			Assert.True(DataManager.isTimeOut);
			Assert.Equal("0:00", game["HUD/time_img/time_lbl"].GetComponent<UILabel>().text);
			Assert.Contains("TimeOver", game.Sounds);
			// the partly served customer pays what was served
			Assert.Equal(Price(second[0].name, 0).ToString(), Coin(2).GetComponent<GUIText>().text);
			Assert.Equal(0, onCashClick_fifth.currentCashAmount);
			// a coin tapped while its time-out collection waits is counted once
			game.Run("wait 1\ntap 1\nwait 1");
			int amount = first.Sum(i => Price(i.name, 0)) + Price(second[0].name, 0);
			Assert.Equal(amount, onCashClick_fifth.currentCashAmount);
			Assert.Equal(amount, PlayerPrefs.GetInt("Total_Cash"));
			game.Wait(3);
			// Only the two early customers came before the time ran out, and both leave.
			Assert.Equal(2, customer_generator_fifth.total_customer_generated);
			Assert.Null(Customer(1));
			Assert.Null(Customer(2));
			Assert.True(loadLevels_fifth.isLevelComplete);
			Assert.Contains("levelfail", game.Sounds);
			// Index 59 is level 60; failing leaves its stars at 0.
			Assert.Equal(0, PlayerPrefsX.GetIntArray("Level_star_array_fifth")[59]);
		}
	}

	[Fact]
	public void DishesThrownInTheDustbinAddTheirFees()
	{
		using (Game game = Kitchen(1))
		{
			// Starts a drink at tea_place1 and a dish at food1. Moving the finished juice onto the
			// dust bin throws it away for a fee of 5.
			game.Run("tap teaGenerator/tea_place1\ntap foods/food1");
			game.Wait(4.5f);
			game["teaGenerator/tea_place1/juice"].transform.position = game["dustBin"].transform.position;
			game.Wait(0.1f);
			Assert.Equal(5, PlayerPrefs.GetInt("dustbin_charges"));
			game.Wait(7);
			// After 7 s, tapping pot1 adds 8 more to the charges, for 13, and each throw plays
			// dustbinThrow once.
			game.Run("tap boilingPot/pot1\nwait 0.5");
			Assert.Equal(13, PlayerPrefs.GetInt("dustbin_charges"));
			Assert.Equal(2, game.Sounds.Count(s => s == "dustbinThrow"));
		}
	}

	[Fact]
	public void TheKitchenShowsWhatWasBoughtPlaysTheNextNewItemOnceAndTakesPricesAndTimesFromUpgrades()
	{
		// The save holds 2 pots, 3 tea places, 4 plates, topping 1 bought, and upgrade levels that
		// change prices and times.
		using (Game game = Kitchen(1, () =>
		{
			PlayerPrefs.SetInt("potCount_fifth", 2);
			PlayerPrefs.SetInt("tea_count_fifth", 3);
			PlayerPrefs.SetInt("plateCount_fifth", 4);
			PlayerPrefsX.SetBool("isTopping1Bought_fifth", true);
			PlayerPrefs.SetInt("food1UpgradeNo_fifth", 2);
			PlayerPrefs.SetInt("potUpgradeNo_fifth", 3);
			PlayerPrefs.SetInt("drinkMachine1UpgradeNo_fifth", 1);
		}))
		{
			game.Wait(0.1f);
			// The counts show as that many active pots and tea places, and as plate locks 1 to 4
			// removed while 5 and 6 stay.
			Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(i => game["boilingPot/pot" + i].activeSelf));
			Assert.Equal(new[] { true, true, true }, new[] { 1, 2, 3 }.Select(i => game["teaGenerator/tea_place" + i].activeSelf));
			Assert.Equal(new[] { false, false, false, false, true, true }, Enumerable.Range(1, 6).Select(i => game["plateLocks/lock" + i].activeSelf));
			Assert.False(game["toppings/topping1/lock"].activeSelf);
			Assert.True(game["toppings/topping2/lock"].activeSelf);
			Assert.False(game["toppings/topping2"].GetComponent<SpriteRenderer>().enabled);
			Assert.False(game["teaGenerator/juiceMachine"].activeSelf);
			Assert.False(game["candy1_Bowl"].activeSelf);

			// With food1 at upgrade 2, its grade-1 price is 28. Pot upgrade 3 and drink-machine
			// upgrade 1 save a cooking time of 1 and a juice time of 3.
			Assert.Equal(28, Price("food1", 1));
			Assert.Equal(1, PlayerPrefs.GetInt("potCookingTime_fifth"));
			Assert.Equal(3, PlayerPrefs.GetInt("juiceMakingTime_fifth"));

			// Within 3 s the new-item intro plays on topping 1 and ItemsUnlockFirstTime is saved
			// as 1. Reloading the scene does not play NewItemAppear again.
			game.Wait(3);
			Assert.Equal(1, PlayerPrefs.GetInt("ItemsUnlockFirstTime"));
			Assert.Equal("button2", game["toppings/topping1"].GetComponent<Animation>().lastPlayed);
			Assert.Single(game.Sounds, "NewItemAppear");
			game.Run("load gamePlay_fifth\nwait 3.5");
			Assert.Single(game.Sounds, "NewItemAppear");
		}
	}
}
