/*
 * Drives the otherKitchen scene through the Game harness to check the dessert shop prompt, the
 * saved timer and price table, locked-item taps, the particle cycler, the falling-drink particle
 * copies, camera fitting and the double-click guard. Each test seeds PlayerPrefs through Open's
 * prepare callback before the scene loads. It then steps game time with Wait or scripted Run
 * commands. Finally it asserts on scene objects, prefs, Time.timeScale and the recorded sound
 * names.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherKitchenTests
{
	/// <summary>
	/// Path prefix of the shop page that holds the buy rows; each row used below has Bar, Badge,
	/// Badge/BadgeLabel and No_coinAnim children.
	/// </summary>
	const string Row = "PuddingBuy_inGame/prompt2/Page_2/";

	/// <summary>
	/// Runs prepare inside the Game constructor so the prefs exist before any scene starts, then
	/// loads otherKitchen with a short wait on each side so its start-up code has run before the
	/// test reads anything.
	/// </summary>
	static Game Open(Action prepare = null)
	{
		Game game = new Game(prepare);
		game.Run("wait 0.1\nload otherKitchen\nwait 0.1");
		return game;
	}

	[Fact]
	public void DessertShopShowsBoughtBadgesSellsNineFor89FlashesTheNoCoinHintAndCloses()
	{
		using (Game game = Open(() => { PlayerPrefsX.SetBool("isCupcakeBought", true); PlayerPrefs.SetInt("cupcake_quantity", 3); PlayerPrefs.SetInt("Total_Cash", 180); }))
		{
			Assert.False(game["PuddingBuy_inGame"].activeSelf);
			Assert.False(game[Row + "buy cupcake/Bar"].activeSelf);
			Assert.True(game[Row + "buy cupcake/Badge"].activeSelf);
			Assert.Equal("3", game[Row + "buy cupcake/Badge/BadgeLabel"].GetComponent<UILabel>().text);
			Assert.True(game[Row + "buy gugiya/Bar"].activeSelf);
			Assert.False(game[Row + "buy gugiya/Badge"].activeSelf);

			// The badge is refreshed when the prompt opens: the count is raised to 5 after load
			// and the label only reads 5 once openPuddingPrompt has run.
			PlayerPrefs.SetInt("cupcake_quantity", 5);
			game.Run("click PuddingShop openPuddingPrompt");
			Assert.True(game["PuddingBuy_inGame"].activeSelf);
			Assert.True(game["black_bg"].activeSelf);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("5", game[Row + "buy cupcake/Badge/BadgeLabel"].GetComponent<UILabel>().text);

			// Each successful buy takes 89 coins and adds 9 items: 180 - 89 = 91 and 5 + 9 = 14.
			game.Run("click PuddingShop buyCupcake");
			Assert.Equal(91, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal("14", game[Row + "buy cupcake/Badge/BadgeLabel"].GetComponent<UILabel>().text);
			// Corn takes cash from 91 to 91 - 89 = 2, so the cake buy finds too little, leaves
			// cake_quantity at 0 and shows the no-coin animation, which is still up at 0.3 s and
			// gone by 0.5 s.
			game.Run("click PuddingShop buyCorn\nclick PuddingShop buycake");
			Assert.Equal(2, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal(9, PlayerPrefs.GetInt("corn_quantity"));
			Assert.Equal(0, PlayerPrefs.GetInt("cake_quantity"));
			Assert.True(game[Row + "buy cake/No_coinAnim"].activeSelf);
			game.Wait(0.3f);
			Assert.True(game[Row + "buy cake/No_coinAnim"].activeSelf);
			game.Wait(0.2f);
			Assert.False(game[Row + "buy cake/No_coinAnim"].activeSelf);

			game.Run("click PuddingShop cross_btn");
			Assert.False(game["PuddingBuy_inGame"].activeSelf);
			Assert.False(game["black_bg"].activeSelf);
			Assert.Equal(1f, Time.timeScale);
			// Only the two paid buys add an itemBuy sound; the refused cake buy adds none.
			Assert.Equal(new[] { "popUpin", "itemBuy", "itemBuy", "popUpclose" }, game.Sounds);
		}
	}

	[Fact]
	public void DessertShopRefusesABalanceBelow89AndKeepsTimeFrozenUnderThePausePrompt()
	{
		using (Game game = Open(() => PlayerPrefs.SetInt("Total_Cash", 88)))
		{
			game.Run("click PuddingShop openPuddingPrompt\nclick PuddingShop buySandwich");
			Assert.Equal(88, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal(0, PlayerPrefs.GetInt("sandwich_quantity"));
			Assert.True(game[Row + "buy sandwitch/No_coinAnim"].activeSelf);

			// With the pause prompt open, closing the shop hides it but leaves timeScale at 0
			// instead of restoring 1.
			game["PausePrompt"].SetActive(true);
			game.Run("click PuddingShop cross_btn");
			Assert.False(game["PuddingBuy_inGame"].activeSelf);
			Assert.Equal(0f, Time.timeScale);
		}
	}

	[Fact]
	public void PriceTableStoresMachineTimersAndPricesBySavedUpgradeLevelAndGrade()
	{
		using (Game game = Open(() =>
		{
			PlayerPrefs.SetInt("ToasterMachine_Upgrade_No", 3);
			PlayerPrefs.SetInt("HoneyTeaMachine_Upgrade_No", 1);
			PlayerPrefs.SetInt("LemonTeaMachine_Upgrade_No", 4);
			PlayerPrefs.SetInt("DrinkMachine_Upgrade_No", 2);
			PlayerPrefs.SetInt("beer_destroyTimer", 5);
			PlayerPrefs.SetInt("toast_Upgrade_No", 2);
			PlayerPrefs.SetInt("cupcake_upgrade_No", 4);
		}))
		{
			// These timers are written on load from the upgrade levels set above;
			// beer_destroyTimer reads 1000 even though 5 was saved before load.
			Assert.Equal(new[] { 5, 9, 8, 4, 7, 1000 }, new[] { "toaster_timer", "toaster_destroyTimer", "tea_timer", "coffee_timer", "beer_timer", "beer_destroyTimer" }.Select(k => PlayerPrefs.GetInt(k)));
			itemPrices prices = game["itemPrices"].GetComponent<itemPrices>();
			// Prices read the saved upgrade level when called: with toast_Upgrade_No at 2 grade 1
			// costs 17, and after the pref is raised to 4 grade 0 costs 34 from the same
			// component.
			Assert.Equal(17, prices.toast_price_OnUpgrade(1));
			Assert.Equal(24, prices.cupcake_price_OnUpgrade(0));
			Assert.Equal(12, prices.toast_salad_price_OnUpgrade(2));
			PlayerPrefs.SetInt("toast_Upgrade_No", 4);
			Assert.Equal(34, prices.toast_price_OnUpgrade(0));
		}
	}

	[Fact]
	public void TapOnALockedItemPlaysTheInvalidSoundAndItsShake()
	{
		using (Game game = Open())
		{
			game.Run("tap lockedItem");
			Assert.Equal(new[] { "invalidItemTouch" }, game.Sounds);
			Assert.True(game["lockedItem"].GetComponent<Animation>().IsPlaying("button10"));
		}
	}

	[Fact]
	public void ParticleOnOffShowsOneParticleAtATimeSwitchingEveryThreeSecondsAndLoops()
	{
		using (Game game = Open())
		{
			game.Wait(1.5f);
			foreach (int shown in new[] { 1, 2, 3, 4, 1 })
			{
				// Exactly one child of ParticleOnOff is active at a time; starting 1.5 s in and
				// sampling every 3 s walks Particle1 through Particle4 and back to Particle1.
				Assert.Equal(new[] { "Particle" + shown }, game["ParticleOnOff"].transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
				game.Wait(3);
			}
		}
	}

	[Fact]
	public void StreamsDropParticleCopiesEachRemovedAfterItsLifetime()
	{
		using (Game game = Open())
		{
			// Particle copies are spawned as scene roots, so they are found by name among
			// Engine.Roots rather than under their stream.
			Func<string, GameObject[]> copies = name => Engine.Roots.Where(r => r.name == name).ToArray();
			game.Wait(1);
			Assert.All(copies("coffee_particle"), c => Assert.Equal(new Vector3(-2, 1, 0), c.transform.position));
			Assert.Equal("dp", copies("coffee_particle")[0].GetComponent<SpriteRenderer>().sprite.name);
			Assert.Equal("dp1", copies("tea_particle")[0].GetComponent<SpriteRenderer>().sprite.name);
			Assert.Equal("dp1", copies("beer_particle")[0].GetComponent<SpriteRenderer>().sprite.name);

			// Deactivating the streams stops new copies; beer copies are all gone within 0.35 s,
			// while coffee and tea copies are still alive then and gone by 0.5 s.
			foreach (string stream in new[] { "coffeeFalling", "tea_anim", "beer_anim" }) game[stream].SetActive(false);
			game.Wait(0.35f);
			Assert.Empty(copies("beer_particle"));
			Assert.NotEmpty(copies("coffee_particle"));
			game.Wait(0.15f);
			Assert.Empty(copies("coffee_particle").Concat(copies("tea_particle")));
		}
	}

	[Fact]
	public void CameraFitsTheSpriteWidthOrItsHeightWhicheverIsLarger()
	{
		using (Game game = Open())
		{
			Camera camera = game["Main Camera"].GetComponent<Camera>();
			Assert.Equal(6f, camera.orthographicSize, 3);
			// After the sprite is resized to 16 by 14 the size moves from 6 to 7 within 0.05 s, so
			// the fit is recomputed while the scene runs and not only at start.
			game["background"].GetComponent<SpriteRenderer>().sprite.size = new Vector2(16, 14);
			game.Wait(0.05f);
			Assert.Equal(7f, camera.orthographicSize, 3);
		}
	}

	[Fact]
	public void SecondClickWithinPointTwoSecondsStartsNothing()
	{
		using (Game game = Open())
		{
			// Engine.Running counts the coroutines the button has running: a second click within
			// 0.2 s starts none, and after 0.3 s the first has ended so a new click starts one
			// again.
			DoubleClick button = game["DoubleClickButton"].GetComponent<DoubleClick>();
			game.Run("click DoubleClickButton OnClickCallBack");
			Assert.Equal(1, Engine.Running(button));
			game.Run("click DoubleClickButton OnClickCallBack");
			Assert.Equal(1, Engine.Running(button));
			game.Wait(0.3f);
			Assert.Equal(0, Engine.Running(button));
			game.Run("click DoubleClickButton OnClickCallBack");
			Assert.Equal(1, Engine.Running(button));
		}
	}
}
