/*
 * Plays level 1 and level 23 kitchens built by KitchenTests.Kitchen to check the fifth-kitchen
 * stations: pots that cook and burn food, the plate stack, serving dishes, toppings, drinks, the
 * fruit bowl, candy stock and the in-game candy shop. The helpers rename customers' order slots so
 * a test decides what is wanted. Invalid clears the recorded sounds before a command so its
 * invalidItemTouch check sees only that command. Static slots such as
 * generate_Plates_fifth.Plate_1 and generate_bowl_fifth.bowl1 show which plate or bowl places are
 * taken.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StationTests
{
	/// <summary>Customer n's first ordered item, renamed to the item a test serves.</summary>
	static GameObject Order(int spot, string item)
	{
		// Children before index 4 are skipped here and in NoOrders; renaming the slot at index 4
		// is enough to make a served dish of that name match it.
		GameObject order = Host.Resolve("customers_generate/customer_" + spot + "/order").transform.GetChild(4).gameObject;
		order.name = item;
		return order;
	}
	/// <summary>Gives every waiting customer orders of an item level 1 never serves.</summary>
	static void NoOrders()
	{
		// food2 stands for an item nobody serves on level 1, so a later serve of food1, a drink or
		// fruit finds no matching customer and is invalid.
		foreach (GameObject customer in customer_generator_fifth.CustomerList)
			foreach (Transform item in customer.transform.Find("order").Cast<Transform>().Skip(4)) item.name = "food2";
	}
	/// <summary>
	/// currentTym is the patience value that a successful serve raises, as the dish test checks.
	/// </summary>
	static customers_fifth Patience(int spot) { return Host.Resolve("customers_generate/customer_" + spot).GetComponent<customers_fifth>(); }
	static void Invalid(Game game, string commands)
	{
		// game.Sounds accumulates for the whole test, so without clearing it an earlier
		// invalidItemTouch would satisfy the check.
		game.Sounds.Clear();
		game.Run(commands);
		Assert.Contains("invalidItemTouch", game.Sounds);
	}
	/// <summary>Food 1 cooked (5 s at the first pot upgrade) and put on the first plate.</summary>
	static void Dish(Game game) { game.Run("tap foods/food1\nwait 5.5\ntap plateGenerator\nwait 0.1\ntap boilingPot/pot1\nwait 0.1"); }

	[Fact]
	public void FoodCooksInTheFirstFreePotWithSmokeThenGoesToTheFirstEmptyPlateOfThoseTheStackPlaced()
	{
		// Two pots and two plates are saved, so the second food1 tap, one second later, fills pot2
		// while pot1 is still cooking.
		using (Game game = KitchenTests.Kitchen(1, () => { PlayerPrefs.SetInt("potCount_fifth", 2); PlayerPrefs.SetInt("plateCount_fifth", 2); }))
		{
			game.Run("tap foods/food1\nwait 1\ntap foods/food1");
			mainfood_making_fifth first = game["boilingPot/pot1/food1"].GetComponent<mainfood_making_fifth>();
			Assert.Equal("filled", game["boilingPot/pot2"].tag);
			Assert.True(game["boilingPot/pot1/food1/makingSmoke"].activeSelf);
			Assert.True(game["boilingPot/pot1/boiling_anim"].activeSelf);
			// Pot1 started at time 0, so at about 4.8 s its food is not ready and by about 5.3 s
			// it is, matching the 5 s cook time.
			game.Wait(3.8f);
			Assert.False(first.isReady);
			game.Wait(0.5f);
			Assert.True(first.isReady);
			Assert.Equal("food1_p_ready", first.GetComponent<SpriteRenderer>().sprite.name);

			// Two taps place two plates; a third is invalid because only two are saved, which
			// leaves Plate_3 empty.
			game.Run("tap plateGenerator\ntap plateGenerator");
			Invalid(game, "tap plateGenerator");
			Assert.True(generate_Plates_fifth.Plate_2 != null);
			Assert.True(generate_Plates_fifth.Plate_3 == null);
			// Tapping the pot moves the food to plate1, the first empty plate, and removes the
			// cooking component from the pot; plate2 keeps its empty slot.
			game.Run("tap boilingPot/pot1\nwait 0.1");
			GameObject dish = game["Plates_Parent/plate1/plate1/food1"];
			Assert.Equal("filled", dish.tag);
			Assert.True(dish.activeSelf);
			Assert.Null(game["boilingPot/pot1"].GetComponentInChildren<mainfood_making_fifth>());
			Assert.Equal("empty", game["Plates_Parent/plate2/plate2"].transform.GetChild(0).tag);
		}
	}

	[Fact]
	public void WithNoFreePotOrNoEmptyPlateATapIsInvalidAndADishLeftTooLongBurnsAndIsBinnedForEight()
	{
		using (Game game = KitchenTests.Kitchen(1))
		{
			// With the default single pot the second tap finds no free pot, so it is invalid and
			// plays the button7 shake.
			game.Run("tap foods/food1");
			Invalid(game, "tap foods/food1");
			Assert.Equal("button7", game["foods/food1"].GetComponent<Animation>().lastPlayed);
			game.Wait(5.5f);
			// With no plate placed the ready food has nowhere to go, so tapping the pot is
			// invalid.
			Invalid(game, "tap boilingPot/pot1");
			mainfood_making_fifth food = game["boilingPot/pot1/food1"].GetComponent<mainfood_making_fifth>();
			Assert.True(food.isReady);
			// Six more seconds after ready burns the food; a tap then bins it and dustbin_charges
			// records 8 for a burnt dish.
			game.Wait(6);
			Assert.True(food.isBurn);
			Assert.Equal("food1_p_burnt", food.GetComponent<SpriteRenderer>().sprite.name);
			Assert.Contains("foodBurn", game.Sounds);
			game.Run("tap boilingPot/pot1\nwait 0.5");
			Assert.Null(game["boilingPot/pot1"].GetComponentInChildren<mainfood_making_fifth>());
			Assert.Equal(8, PlayerPrefs.GetInt("dustbin_charges"));
		}
	}

	[Fact]
	public void ATappedDishGoesToTheCustomerWhoOrderedItFreeingItsSlotAndADoubleTappedOneIsBinnedForFive()
	{
		using (Game game = KitchenTests.Kitchen(1))
		{
			Dish(game);
			NoOrders();
			// With no matching order the tap is invalid. After customer 1's slot is renamed food1
			// the same tap serves it, tags the slot ordered and hides it. It also raises patience
			// from 50 to about 68 to 70 and frees Plate_1.
			Invalid(game, "tap Plates_Parent/plate1/plate1\nwait 0.3");
			GameObject order = Order(1, "food1");
			Patience(1).currentTym = 50;
			game.Run("tap Plates_Parent/plate1/plate1\nwait 0.5");
			Assert.Equal("ordered", order.tag);
			Assert.False(order.activeSelf);
			Assert.InRange(Patience(1).currentTym, 68, 70);
			Assert.Contains("PlatTap", game.Sounds);
			Assert.True(generate_Plates_fifth.Plate_1 == null);

			Dish(game);
			Assert.True(generate_Plates_fifth.Plate_1 != null);
			// Two taps in quick succession bin the dish instead of serving it, freeing Plate_1 and
			// recording 5 in dustbin_charges.
			game.Run("tap Plates_Parent/plate1/plate1\ntap Plates_Parent/plate1/plate1\nwait 0.5");
			Assert.True(generate_Plates_fifth.Plate_1 == null);
			Assert.Equal(5, PlayerPrefs.GetInt("dustbin_charges"));
		}
	}

	[Fact]
	public void ABoughtToppingTopsTheFirstPlainDishAndIsReplacedAndWithoutAPlainDishItIsInvalid()
	{
		using (Game game = KitchenTests.Kitchen(1, () => PlayerPrefsX.SetBool("isTopping2Bought_fifth", true)))
		{
			// With topping2 bought its button is active after 0.1 s, but tapping it before any
			// plain dish exists is invalid.
			game.Wait(0.1f);
			Assert.True(game["toppings/topping2/topping2"].activeSelf);
			Invalid(game, "tap toppings/topping2/topping2");
			Dish(game);
			// The topped dish is renamed food1+topping2, so an order must carry that combined
			// name. The button stays enabled, yet a second tap is invalid because no plain dish is
			// left.
			game.Run("tap toppings/topping2/topping2\nwait 0.3");
			Assert.Equal("filled", game["Plates_Parent/plate1/plate1/food1+topping2"].tag);
			Assert.Contains("AddSouce", game.Sounds);
			Assert.True(game["toppings/topping2/topping2"].GetComponent<BoxCollider>().enabled);
			Invalid(game, "tap toppings/topping2/topping2");
			GameObject order = Order(1, "food1+topping2");
			game.Run("tap Plates_Parent/plate1/plate1\nwait 0.5");
			Assert.Equal("ordered", order.tag);
		}
	}

	[Fact]
	public void ABrewedDrinkFliesToTheCustomerWhoOrderedItAndOneNobodyOrderedIsInvalid()
	{
		using (Game game = KitchenTests.Kitchen(1))
		{
			// The drink shows tea_p while brewing at 3.8 s and tea_p_full by 4.5 s.
			game.Run("tap teaGenerator/tea_place1\nwait 3.8");
			Assert.Equal("tea_p", game["teaGenerator/tea_place1/juice"].GetComponent<SpriteRenderer>().sprite.name);
			game.Wait(0.7f);
			Assert.Equal("tea_p_full", game["teaGenerator/tea_place1/juice"].GetComponent<SpriteRenderer>().sprite.name);
			NoOrders();
			Invalid(game, "tap teaGenerator/tea_place1/juice");
			GameObject order = Order(1, "juice");
			game.Run("tap teaGenerator/tea_place1/juice\nwait 0.3");
			Assert.Equal("ordered", order.tag);
			// Serving removes the drinksFunctionality_fifth component from the tea place, freeing
			// it.
			Assert.Null(game["teaGenerator/tea_place1"].GetComponentInChildren<drinksFunctionality_fifth>());
		}
	}

	[Fact]
	public void TheFruitStationStartsTheFirstEmptyBowlWhichServesWhenReadyAndIsThrownAwayOnADoubleTap()
	{
		using (Game game = KitchenTests.Kitchen(1, () => PlayerPrefsX.SetBool("isFruitBought_fifth", true)))
		{
			// The 0.1 s wait lets the kitchen start before the tap; the first bowl goes to bowl1,
			// bowl2 stays empty and a second tap is invalid.
			game.Run("wait 0.1\ntap fruits");
			GameObject bowl = generate_bowl_fifth.bowl1;
			Assert.Equal("fruit", bowl.name);
			Assert.True(generate_bowl_fifth.bowl2 == null);
			Assert.Equal("fruit", bowl.transform.Find("anim").GetComponent<Animator>().state);
			Invalid(game, "tap fruits");
			game.Wait(5.5f);
			Assert.Equal("fruit_ready", bowl.transform.Find("anim").GetComponent<SpriteRenderer>().sprite.name);
			GameObject order = Order(1, "fruit");
			// Serving destroys this bowl object, yet bowl1 holds an object again right after the
			// serve.
			game.Run("tap SaladData/fruit\nwait 0.5");
			Assert.Equal("ordered", order.tag);
			Assert.True(bowl == null);
			Assert.True(generate_bowl_fifth.bowl1 != null);

			// A double tap on a ready bowl removes it from SaladData and records 5 in
			// dustbin_charges.
			game.Run("tap fruits\nwait 5.5\ntap SaladData/fruit\ntap SaladData/fruit\nwait 0.5");
			Assert.Null(game["SaladData"].transform.Find("fruit"));
			Assert.Equal(5, PlayerPrefs.GetInt("dustbin_charges"));
		}
	}

	[Fact]
	public void CandyServesAnOrderAndCountsDownUnlessUnlimitedAndWithNoneLeftIsInvalid()
	{
		// Level 23 with both candies bought, candy1 stocked at 1 and candy2 at 1000; the 9.5 s
		// wait comes before customers 1 and 2 are given candy orders.
		using (Game game = KitchenTests.Kitchen(23, () =>
		{
			PlayerPrefsX.SetBool("isCandy1_Bought_fifth", true);
			PlayerPrefsX.SetBool("isCandy2_Bought_fifth", true);
			PlayerPrefs.SetInt("isCandy1_count_fifth", 1);
			PlayerPrefs.SetInt("isCandy2_count_fifth", 1000);
		}))
		{
			game.Wait(9.5f);
			GameObject first = Order(1, "candy1"), second = Order(2, "candy1");
			// Serving candy1 drops its count from 1 to 0, after which candy1 is invalid and
			// customer 2's slot stays order. Candy2 at 1000 is not counted down, which is the
			// unlimited case.
			game.Run("tap candy1_Bowl/candy1");
			Assert.Equal("ordered", first.tag);
			Assert.Equal(0, PlayerPrefs.GetInt("isCandy1_count_fifth"));
			Invalid(game, "tap candy1_Bowl/candy1");
			Assert.Equal("order", second.tag);
			second.name = "candy2";
			game.Run("tap candy2_Bowl/candy2");
			Assert.Equal("ordered", second.tag);
			Assert.Equal(1000, PlayerPrefs.GetInt("isCandy2_count_fifth"));
		}
	}

	[Fact]
	public void TheInGameCandyShopFreezesTimeSellsTenOfABoughtCandyShowsInfoForAnUnboughtOneAndRefillsOnClose()
	{
		using (Game game = KitchenTests.Kitchen(1, () =>
		{
			PlayerPrefsX.SetBool("isCandy1_Bought_fifth", true);
			PlayerPrefs.SetInt("isCandy1_count_fifth", 5);
			PlayerPrefs.SetInt("Total_Cash", 99);
		}))
		{
			string page = "PuddingBuy_inGame/prompt2/Page_";
			// Opening the shop freezes time. A candy1 buy costs 50 and adds 10, so cash goes 99 -
			// 50 = 49 and the count 5 to 15. A second buy with 49 shows no coin and changes
			// nothing.
			game.Run("wait 0.1\nclick InGamePudding openPuddingPrompt");
			Assert.Equal(0, Time.timeScale);
			Assert.Equal("5", game[page + "2/buy candy1/Badge/BadgeLabel"].GetComponent<UILabel>().text);
			game.Run("click InGamePudding buyCandy1");
			Assert.Equal(15, PlayerPrefs.GetInt("isCandy1_count_fifth"));
			Assert.Equal(49, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal("15", game[page + "2/buy candy1/Badge/BadgeLabel"].GetComponent<UILabel>().text);
			game.Run("click InGamePudding buyCandy1");
			Assert.True(game["PuddingBuy_inGame/no coin"].activeSelf);
			Assert.Equal(15, PlayerPrefs.GetInt("isCandy1_count_fifth"));
			// Pressing the unbought candy2 swaps page 2 for the page 3 info row; the first cross
			// returns to page 2 with the shop still open, the second closes the shop.
			game.Run("click InGamePudding buyCandy2");
			Assert.False(game[page + "2"].activeSelf);
			Assert.True(game[page + "3/buy candy2"].activeSelf);
			game.Run("click InGamePudding cross_btn");
			Assert.True(game[page + "2"].activeSelf);
			Assert.True(game["PuddingBuy_inGame"].activeSelf);

			// Closing restores timeScale 1, plays TapleItemRefill and the button2 animation on the
			// candy bowl; with pausePrompt active, opening and closing the shop keeps time at 0.
			game.Run("click InGamePudding cross_btn\nwait 0.7");
			Assert.False(game["PuddingBuy_inGame"].activeSelf);
			Assert.Equal(1, Time.timeScale);
			Assert.Contains("TapleItemRefill", game.Sounds);
			Assert.Equal("button2", game["candy1_Bowl/candy1"].GetComponent<Animation>().lastPlayed);
			game["pausePrompt"].SetActive(true);
			game.Run("click InGamePudding openPuddingPrompt\nclick InGamePudding cross_btn");
			Assert.Equal(0, Time.timeScale);
		}
	}
}
