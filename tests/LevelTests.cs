/*
 * Checks level selection and the level table. The level screen's first run writes the unlock and
 * star arrays and the item counts, and a locked button leaves the scene unchanged. Starting a
 * level sets items, orders, target, bar maximum and time. The pass check is driven directly by
 * setting onCashClick_fifth.currentCashAmount and customer_generator_fifth.allCustomersDone, then
 * reading the saved arrays.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void FirstRunSavesTheLevelArraysAndCountsAndOnlyAnUnlockedLevelLoadsTheKitchen()
	{
		using (Game game = new Game())
		{
			game.Run("wait 0.1\nload levelScreen_fifth");
			// The first run opens only level 1: 60 slots with the first one set to 1.
			Assert.Equal(new[] { 1 }.Concat(new int[59]), PlayerPrefsX.GetIntArray("Level_no_array_fifth"));
			Assert.Equal(new int[60], PlayerPrefsX.GetIntArray("Level_star_array_fifth"));
			Assert.Equal(new[] { 1, 1, 1 }, new[] { "potCount_fifth", "tea_count_fifth", "plateCount_fifth" }.Select(k => PlayerPrefs.GetInt(k)));

			// Level 2 is locked, so its click keeps the level screen and shows no loading page.
			game.Run("wait 3.5\nclick levelScreen/Levels/2 OnClick\nwait 0.1");
			Assert.Equal("levelScreen_fifth", Engine.LoadedScene);
			Assert.False(game["Loading/LoadingPage"].activeSelf);

			game.Run("click levelScreen/Levels/1 OnClick");
			Assert.Equal(1, level_fifth.selected_level);
			Assert.Equal("gamePlay_fifth", Engine.LoadedScene);
			Assert.True(game["Loading/LoadingPage"].activeSelf);
		}
	}

	[Fact]
	public void LevelStartTakesItemsOrdersTargetAndTimeFromTheTableAndTheCustomersLeftLabelCountsDown()
	{
		// Level 10 with 30 saved seconds of AddTimer.
		using (Game game = KitchenTests.Kitchen(10, () => PlayerPrefs.SetInt("AddTimer", 30)))
		{
			game.Wait(0.1f);
			DataEntry_fifth data = game["levelLoader"].GetComponent<DataEntry_fifth>();
			Assert.Equal(30, data.itemsArray.Count);
			// 30 item slots drawn from ids 0, 2, 8, 10 and 12, and 14 customers whose order sizes
			// fall into three groups of 4, 4 and 6.
			Assert.Equal(new[] { 0, 2, 8, 10, 12 }, data.itemsArray.Distinct().OrderBy(i => i));
			Assert.Equal(14, data.custOrderNO.Count);
			Assert.Equal(new[] { 4, 4, 6 }, data.custOrderNO.GroupBy(n => n).OrderBy(g => g.Key).Select(g => g.Count()));
			Assert.Equal(330, DataManager.levelTarget);
			Assert.Equal(550, DataManager.levelMaximumMoney);
			// 132 s, less the 30 s cut of levels 8-15, plus the saved 30 s
			Assert.Equal("2:12", game["HUD/time_img/time_lbl"].GetComponent<UILabel>().text);
			Assert.Equal("14", game["HUD/customerLeft/customerLeft_lbl"].GetComponent<UILabel>().text);
			// 2.1 s takes two seconds off the clock, and the first arrival drops the
			// customers-left count to 13.
			game.Wait(2.1f);
			Assert.Equal("2:10", game["HUD/time_img/time_lbl"].GetComponent<UILabel>().text);
			Assert.Equal("13", game["HUD/customerLeft/customerLeft_lbl"].GetComponent<UILabel>().text);
		}
	}

	[Fact]
	public void LevelTimeHasTheBandsCutAndTheSavedAddTimerOnTop()
	{
		using (Game game = KitchenTests.Kitchen(1, () => PlayerPrefs.SetInt("AddTimer", 60)))
		{
			DataEntry_fifth data = game["levelLoader"].GetComponent<DataEntry_fifth>();
			// level: the table's time, the cut (none to 7, 30 to 15, 50 to 30, then 60), and 60 added
			foreach (int[] c in new[] { new[] { 7, 77 + 60 }, new[] { 8, 100 - 30 + 60 }, new[] { 16, 188 - 50 + 60 }, new[] { 60, 464 - 60 + 60 } })
			{
				// dataEntry reads selected_level on each call, so one Game can check several
				// levels; level 8 gives 100 - 30 + 60 = 130 s.
				level_fifth.selected_level = c[0];
				data.dataEntry();
				Assert.Equal(c[1], DataManager.levelTimeMint * 60 + DataManager.levelTimeSec);
			}
		}
	}

	[Fact]
	public void ALevelPassesAtItsTargetUnlockingTheNextAndKeepingTheBestStarsAndFailsBelowIt()
	{
		using (Game game = KitchenTests.Kitchen(1))
		{
			// level 1: target 55 of a 110 bar; stars at 0.5, 0.7 and 0.9 of it
			foreach (int[] c in new[] { new[] { 54, 0, 0 }, new[] { 55, 1, 1 }, new[] { 110, 1, 3 }, new[] { 60, 1, 3 } })
			{
				game.Sounds.Clear();
				game.Run("load gamePlay_fifth\nwait 0.1");
				onCashClick_fifth.currentCashAmount = c[0];
				customer_generator_fifth.allCustomersDone = true;
				game.Wait(0.1f);
				Assert.True(loadLevels_fifth.isLevelComplete);
				Assert.Contains(c[1] == 1 ? "levelComplete" : "levelfail", game.Sounds);
				Assert.Equal(c[1], PlayerPrefsX.GetIntArray("Level_no_array_fifth")[1]);
				Assert.Equal(c[2], PlayerPrefsX.GetIntArray("Level_star_array_fifth")[0]);
			}
		}
	}
}
