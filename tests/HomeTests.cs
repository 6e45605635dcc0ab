/*
 * Drives the home scene through the Game harness. Each test builds a save with the prepare
 * callback, waits a tenth of a second so the scene starts, then clicks objects by path and checks
 * labels, tags, sounds and saved values. The daily-bonus tests rest on three keys read together:
 * the last claim date, the streak day and a comma list of per-day states. In the assertions, state
 * 2 shows as Claimed, 1 as Claim and 0 as Deactivate. The purchase tests choose billing answers
 * through GoogleIAB's test hook and capture Console.Out to see each request.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HomeTests
{
	/// <summary>
	/// Path prefix of the six day pages; a day number is appended to it, so day 3's button is Day +
	/// "3/Claim_3".
	/// </summary>
	const string Day = "Home/DailyBonus/prompt/Page_1/InApp";

	/// <summary>A save whose last claim was some days ago, with the streak's day and day states.</summary>
	static Action Claimed(int daysAgo, int dayNo, string dayStatus)
	{
		// Returns a callback instead of writing at once, so the Game constructor can run it after
		// PlayerPrefs points at the fresh file and before the scene boots.
		return () =>
		{
			// Stored as the ToBinary long in text, the same form the first-launch test parses back
			// with DateTime.FromBinary.
			PlayerPrefs.SetString("CurDate3", DateTime.Now.AddDays(-daysAgo).ToBinary().ToString());
			PlayerPrefs.SetInt("DayNo", dayNo);
			PlayerPrefs.SetString("DayStatus", dayStatus);
			// A known starting cash, so each claim checks as an exact sum: day 3 of a kept streak
			// gives 1200, and day 1 of a restarted streak gives 1050.
			PlayerPrefs.SetInt("Total_Cash", 1000);
		};
	}
	static string Text(Game game, string path) { return game[path].GetComponent<UILabel>().text; }
	static string[] Days(Game game, Func<int, string> of) { return Enumerable.Range(1, 6).Select(of).ToArray(); }
	/// <summary>
	/// Returns the tags of Claim_1 to Claim_6, with index 0 holding day 1.
	/// </summary>
	static string[] Tags(Game game) { return Days(game, d => game[Day + d + "/Claim_" + d].tag); }

	[Fact]
	public void DailyBonusOnALaterDayPaysTheStreakDayAndFliesTheCoinToTheLabel()
	{
		// Last claim one day ago on streak day 3, with states 2,2,1,0,0,0, so day 3 is the
		// claimable day.
		using (Game game = new Game(Claimed(1, 3, "2,2,1,0,0,0")))
		{
			game.Wait(0.1f);
			Assert.True(game["Home/DailyBonus"].activeSelf);
			Assert.Contains("popUpin", game.Sounds);
			Assert.Equal(new[] { "Claimed", "Claimed", "Claim", "Deactivate", "Deactivate", "Deactivate" }, Tags(game));
			Assert.Equal(new[] { "Claimed", "Claimed", "Claim", "", "", "" }, Days(game, d => Text(game, Day + d + "/Claim_" + d + "/Label")));
			Assert.Equal("NotActiveClaim", game[Day + "4/Claim_4"].GetComponent<UI2DSprite>().sprite2D.name);

			// Claiming day 3 pays 200, taking cash from 1000 to 1200, and relabels the button at
			// once.
			game.Run("click Home DailyBonus " + Day + "3/Claim_3");
			Assert.Equal(1200, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal("Claimed", Text(game, Day + "3/Claim_3/Label"));
			// The coin labels change only after the coin icon's flight; 0.3 s lets it finish,
			// leaving the hidden icon at the label's position.
			game.Wait(0.3f);
			Assert.Equal("1200", Text(game, "Home/CoinLbl"));
			Assert.Equal("1200", Text(game, "Home/DailyBonus/prompt/Coin"));
			Assert.False(game[Day + "3/Animicon"].activeSelf);
			Assert.Equal(game["Home/CoinLbl"].transform.position, game[Day + "3/Animicon"].transform.position);
			// The streak moves on: DayNo goes from 3 to 4, day 3 turns from 1 to 2, and day 4
			// turns from 0 to 1.
			Assert.Equal(4, PlayerPrefs.GetInt("DayNo"));
			Assert.Equal("2,2,2,1,0,0", PlayerPrefs.GetString("DayStatus"));

			game.Run("click Home dailyBonusCrossBtn");
			Assert.False(game["Home/DailyBonus"].activeSelf);
		}
	}

	[Fact]
	public void DailyBonusOnlyStoresTheDateOnFirstLaunchAndIgnoresALockedOrClaimedDay()
	{
		// On an empty save, the first launch shows no bonus and only records today's date.
		using (Game game = new Game())
		{
			game.Wait(0.1f);
			Assert.False(game["Home/DailyBonus"].activeSelf);
			Assert.Equal(DateTime.Now.Date, DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("CurDate3"))).Date);
		}
		// Here day 1 is already claimed (2) and day 3 is locked (0), so neither click pays: cash
		// stays 1000, DayNo stays 2 and the tags do not change.
		using (Game game = new Game(Claimed(1, 2, "2,1,0,0,0,0")))
		{
			game.Wait(0.1f);
			game.Run("click Home DailyBonus " + Day + "1/Claim_1\nclick Home DailyBonus " + Day + "3/Claim_3");
			Assert.Equal(1000, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal(2, PlayerPrefs.GetInt("DayNo"));
			Assert.Equal(new[] { "Claimed", "Claim", "Deactivate", "Deactivate", "Deactivate", "Deactivate" }, Tags(game));
		}
	}

	[Fact]
	public void DailyBonusAfterMissingMoreThanADayRestartsTheStreakAtDayOne()
	{
		// Three days since the last claim break the streak: only day 1 is claimable, it pays 50,
		// and the states restart as 2,1,0,0,0,0.
		using (Game game = new Game(Claimed(3, 3, "2,2,1,0,0,0")))
		{
			game.Wait(0.1f);
			Assert.Equal(new[] { "Claim", "Deactivate", "Deactivate", "Deactivate", "Deactivate", "Deactivate" }, Tags(game));
			game.Run("click Home DailyBonus " + Day + "1/Claim_1");
			Assert.Equal(1050, PlayerPrefs.GetInt("Total_Cash"));
			Assert.Equal("2,1,0,0,0,0", PlayerPrefs.GetString("DayStatus"));
		}
	}

	[Fact]
	public void InAppPromptsShowTheirPricesOneAtATimeAndEachPurchaseAnsweredUnpaidGrantsNothing()
	{
		using (Game game = new Game())
		{
			game.Wait(0.1f);
			// Puts distinct prices in slots 6 to 13, so each label can be matched to its slot: the
			// add-timer prompt shows 6 to 9 and the multiplier prompt shows 10 to 13.
			for (int i = 6; i <= 13; i++) StoreManagerScript.GooglePrice[i] = "$" + i;
			string[] buttons = { "2x_btn", "3x_btn", "5x_btn", "10x_btn" };
			game.Run("click Home openAddPrompt_btn");
			Assert.True(game["Home/Trans"].activeSelf);
			Assert.Equal(new[] { "$6", "$7", "$8", "$9" }, buttons.Select(b => Text(game, "Home/AddTimerPrompt/prompt2/" + b + "/Label")));
			game.Run("click Home openMultiplierPrompt_btn");
			Assert.False(game["Home/AddTimerPrompt"].activeSelf);
			Assert.Equal(new[] { "$10", "$11", "$12", "$13" }, buttons.Select(b => Text(game, "Home/MultipliersPrompt/prompt2/" + b + "/Label")));

			// Billing requests print to Console.Out. The writer is swapped for a StringWriter and
			// restored in finally, so a throwing click does not leave the console redirected.
			TextWriter console = Console.Out;
			StringWriter billing = new StringWriter();
			Console.SetOut(billing);
			try { game.Run("click Home x2_btn\nclick Home x3_btn\nclick Home x5_btn\nclick Home x10_btn\nclick Home add_30sec\nclick Home add_60sec\nclick Home add_90sec\nclick Home add_120sec\nclick Home removeAdds_btn"); }
			finally { Console.SetOut(console); }
			string[] skus = { "2x", "3x", "5x", "10x", "30sec", "60sec", "90sec", "120sec", "removeads" };
			// With no answer queued, each of the nine clicks prints one unpaid request, in click
			// order and with its own sku.
			Assert.Equal(skus.Select(s => "billing: purchase com.games.taptapcook." + s + " answered unpaid"), billing.ToString().Trim().Split('\n').Select(l => l.Trim()));
			// Unpaid answers grant nothing: no AddTimer key, no remove-ads flag, and the
			// remove-ads button stays visible.
			Assert.False(PlayerPrefs.HasKey("AddTimer"));
			Assert.False(StoreManagerScript.isRemoveAds);
			Assert.False(GoogleIABEventListener.isTransactionAlreadyDone);
			Assert.True(game["Home/RemoveAdsBtn"].activeSelf);

			// Scrolls the policy away from the top first, so the 0 read after OpenPp shows that
			// opening it resets the scroll.
			game["Home/PrivacyPolicy/VerticalScrollBar"].GetComponent<UIScrollBar>().value = 0.7f;
			game.Run("click Home OpenPp");
			Assert.True(game["Home/PrivacyPolicy"].activeSelf);
			Assert.Equal(0f, game["Home/PrivacyPolicy/VerticalScrollBar"].GetComponent<UIScrollBar>().value);
			// One cross button closes the policy, the multiplier prompt and the Trans overlay
			// together.
			game.Run("click Home crossBtn_new");
			Assert.False(game["Home/PrivacyPolicy"].activeSelf || game["Home/MultipliersPrompt"].activeSelf || game["Home/Trans"].activeSelf);
		}
	}

	[Fact]
	public void BillingPaidRemoveAdsHidesTheRemoveAdsButton()
	{
		using (Game game = new Game())
		{
			game.Wait(0.1f);
			// A queued answer covers the next purchase only; the following test queues one before
			// each click.
			GoogleIAB.answerNextPurchaseForTest(GoogleIAB.TestAnswer.Paid);
			game.Run("click Home removeAdds_btn");
			Assert.True(StoreManagerScript.isRemoveAds);
			Assert.False(game["Home/RemoveAdsBtn"].activeSelf);
		}
	}

	[Fact]
	public void BillingPaidSecondsAddToTheSavedAddTimerMultipliersGrantNothingAndAlreadyOwnedRaisesTheFlag()
	{
		// AddTimer starts at 30, so a paid 60-second pack gives 90. A paid multiplier and an
		// already-owned answer both leave it at 90.
		using (Game game = new Game(() => PlayerPrefs.SetInt("AddTimer", 30)))
		{
			game.Wait(0.1f);
			GoogleIAB.answerNextPurchaseForTest(GoogleIAB.TestAnswer.Paid);
			game.Run("click Home add_60sec");
			Assert.Equal(90, PlayerPrefs.GetInt("AddTimer"));
			GoogleIAB.answerNextPurchaseForTest(GoogleIAB.TestAnswer.Paid);
			game.Run("click Home x5_btn");
			Assert.Equal(90, PlayerPrefs.GetInt("AddTimer"));
			Assert.False(StoreManagerScript.isRemoveAds || GoogleIABEventListener.isTransactionAlreadyDone);
			GoogleIAB.answerNextPurchaseForTest(GoogleIAB.TestAnswer.AlreadyOwned);
			game.Run("click Home add_120sec");
			Assert.True(GoogleIABEventListener.isTransactionAlreadyDone);
			Assert.Equal(90, PlayerPrefs.GetInt("AddTimer"));
		}
	}

	[Fact]
	public void SoundPlaysOnTheFirstFreeSourceNothingWhileMutedAndStopFreesBoth()
	{
		using (Game game = new Game())
		{
			game.Wait(0.1f);
			// Sounds is cleared so that only plays from this point on are counted.
			NewSoundController sound = NewSoundController.Static;
			game.Sounds.Clear();
			// With isMusic false, nothing is reported and source 0 stays idle.
			SoundBgHandler.isMusic = false;
			sound.Play_coinCollect();
			Assert.Empty(game.Sounds);
			Assert.False(sound.audioSources[0].isPlaying);

			SoundBgHandler.isMusic = true;
			sound.Play_coinCollect();
			// Each clip goes to the first idle source: coinCollect takes source 0, and the refill
			// takes source 1 while 0 is still playing.
			Assert.True(sound.audioSources[0].isPlaying && !sound.audioSources[1].isPlaying);
			sound.Play_TableItemRefill();
			Assert.True(sound.audioSources[1].isPlaying);
			Assert.Equal(new[] { "coinCollect", "TapleItemRefill" }, game.Sounds);
			// stopColdrinkSound stops both sources, not only one.
			sound.stopColdrinkSound();
			Assert.False(sound.audioSources[0].isPlaying || sound.audioSources[1].isPlaying);
		}
	}
}
