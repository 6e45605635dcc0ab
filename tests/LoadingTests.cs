/*
 * Checks the loading overlay over game time. After 1.5 s the main_home scene is loaded, the
 * overlay is still up, the bar is about half full and the tip is one from the script's tip list.
 * By 3.1 s the overlay is hidden with a full bar. Calling LoadingPageActive again resets the bar
 * to 0 and starts the fill over.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void OverlayShowsATipFillsOverThreeSecondsAndClosesThenStartsAgainFromZero()
	{
		using (Game game = new Game())
		{
			UILabel tip = game["Loading/LoadingPage/LoadingLabelSecond"].GetComponent<UILabel>();
			UI2DSprite bar = game["Loading/LoadingPage/LoadingBarFill"].GetComponent<UI2DSprite>();
			game.Wait(1.5f);
			Assert.Equal("main_home", Engine.LoadedScene);
			Assert.True(game["Loading/LoadingPage"].activeSelf);
			Assert.InRange(bar.fillAmount, 0.45f, 0.55f);
			// The tip list is a private instance field, so it is read by reflection from the
			// single LoadingScript instance.
			string[] tips = (string[])typeof(LoadingScript).GetField("LoadingLabelText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LoadingScript.Instance);
			Assert.Contains(tip.text, tips);
			game.Wait(1.6f);
			Assert.False(game["Loading/LoadingPage"].activeSelf);
			Assert.Equal(1f, bar.fillAmount);

			LoadingScript.Instance.LoadingPageActive();
			Assert.Equal(0f, bar.fillAmount);
			game.Wait(1.5f);
			Assert.True(game["Loading/LoadingPage"].activeSelf);
			Assert.InRange(bar.fillAmount, 0.45f, 0.55f);
		}
	}
}
