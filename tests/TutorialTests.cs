/*
 * Drives a level through its tutorial with scripted tap, click, load and wait commands, and checks
 * the tutorial text, the step counter, object tags and saved preferences after each stage. The run
 * covers cooking, serving, payment, tea and the dustbin. A final tap ends the tutorial and starts
 * the timed level. The Game is disposed when the using block ends.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	/// <summary>
	/// Reads the label in the cloud bubble, where the tutorial shows its current instruction.
	/// </summary>
	static string Message(Game game) { return game["Cloud/bubble/text"].GetComponent<UILabel>().text; }

	[Fact]
	public void AFreshSaveWalksThroughEveryStepByTapsAloneThenPlaysAsAReturningPlayer()
	{
		using (Game game = new Game())
		{
			// Opens the level screen and clicks level 1; the short waits let the scene update
			// before the asserts.
			game.Run("wait 0.1\nload levelScreen_fifth\nclick levelScreen/Levels/1 OnClick\nwait 0.1");
			Assert.Equal(" Welcome to the Tap Tap Kitchen.", Message(game));
			// The timer, pause and pudding buttons stay hidden while the tutorial runs.
			Assert.False(game["HUD/time_img"].activeSelf);
			Assert.False(game["HUD/pause_btn"].activeSelf);
			Assert.False(game["HUD/PuddingBtn"].activeSelf);
			game.Run("tap Tutorial\nwait 0.1\ntap plateGenerator\ntap boilingPot/pot1\nwait 0.1");
			Assert.Equal("First, tap the noodles", Message(game));
			Assert.Equal(1, Tutorial_fifth.TutorialValue);
			Assert.Equal("empty", game["Plates_Parent/plate1"].tag);

			game.Run("tap foods/food1\nwait 0.1");
			Assert.Equal("Wait for a minute", Message(game));
			// Waits 5.5 seconds for the noodles to cook before the next prompt appears.
			game.Run("wait 5.5");
			Assert.Equal("Tap on plates", Message(game));
			game.Run("tap plateGenerator\nwait 0.1");
			Assert.Equal("Tap on pot", Message(game));
			game.Run("tap boilingPot/pot1\nwait 3");
			Assert.Equal("Now tap on dish to serve.", Message(game));
			game.Run("tap Plates_Parent/plate1/plate1\nwait 0.5");
			Assert.Equal("ordered", game["customers_generate/customer_2/order/food1"].tag);
			Assert.Equal("Awesome!!! Collect your first payment.", Message(game));
			game.Run("tap 2\nwait 0.3");
			Assert.Equal("Tap on machine to make tea.", Message(game));
			game.Run("tap teaGenerator/tea_place1\nwait 0.1");
			Assert.Equal("Wait for a minute", Message(game));
			game.Run("wait 8");
			Assert.Equal("Tap on tea to serve it.", Message(game));
			game.Run("tap teaGenerator/tea_place1/juice\nwait 0.8\ntap 1\nwait 0.3");
			Assert.Equal(13, Tutorial_fifth.TutorialValue);

			game.Run("tap foods/food1\nwait 5.5\ntap plateGenerator\nwait 0.1\ntap boilingPot/pot1\nwait 0.1");
			Assert.Equal("Double tap on dish to throw it in dustbin.", Message(game));
			game.Run("tap Plates_Parent/plate1/plate1\nwait 0.5");
			Assert.Equal(17, Tutorial_fifth.TutorialValue);
			// Two quick taps on the same plate make the double tap that throws the dish away.
			game.Run("tap Plates_Parent/plate1/plate1\ntap Plates_Parent/plate1/plate1\nwait 0.5");
			Assert.Equal("Good luck!!!Be the fastest tapping chef.", Message(game));
			Assert.Equal(5, PlayerPrefs.GetInt("dustbin_charges"));
			Assert.False(PlayerPrefsX.GetBool("IsTutorial"));

			// Closing the final message sets IsTutorial and shows the HUD.
			game.Run("tap Tutorial\nwait 0.1");
			Assert.True(PlayerPrefsX.GetBool("IsTutorial"));
			Assert.False(game["Cloud"].activeSelf);
			Assert.True(game["HUD/time_img"].activeSelf);
			Assert.True(game["HUD/pause_btn"].activeSelf);
			Assert.True(game["HUD/PuddingBtn"].activeSelf);
			Assert.Equal("0:55", game["HUD/time_img/time_lbl"].GetComponent<UILabel>().text);
			game.Wait(5);
			Assert.Equal("0:51", game["HUD/time_img/time_lbl"].GetComponent<UILabel>().text);
		}
	}
}
