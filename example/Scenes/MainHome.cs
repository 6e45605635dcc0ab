// The home screen: the coin label, the daily bonus popup (Daily_Bonus_Controller), the in-app
// prompts and the remove-ads button (NewInApp), and the billing listener.
using UnityEngine;

public static partial class Scenes
{
	static void MainHome()
	{
		Make.Sound();
		GameObject home = Make.Obj("Home");
		GameObject coinLbl = Make.Label("CoinLbl", home).gameObject;
		coinLbl.transform.localPosition = new Vector3(-500, 350, 0);

		// Daily bonus: prompt/Page_1/InApp<day> holds the day's amount, its claim button "Claim_<day>"
		// (child 1, with its label as child 0) and the coin icon that flies to the coin label.
		GameObject dailyBonus = Make.Hidden("DailyBonus", home);
		GameObject prompt = Make.Obj("prompt", dailyBonus);
		GameObject coin = Make.Label("Coin", prompt).gameObject;
		GameObject page = Make.Obj("Page_1", prompt);
		int[] amounts = { 50, 100, 200, 300, 400, 500 };
		for (int day = 1; day <= 6; day++)
		{
			GameObject inApp = Make.Obj("InApp" + day, page, -375 + 150 * (day - 1), 0);
			Make.Label("Amount", inApp, amounts[day - 1].ToString());
			Make.Label("Label", Make.Sprite2D("Claim_" + day, inApp).gameObject);
			Make.Sprite2D("Animicon", inApp).gameObject.SetActive(false);
		}
		Daily_Bonus_Controller bonus = home.AddComponent<Daily_Bonus_Controller>();
		bonus.dailyBonus = dailyBonus;
		bonus.homeCoinLbl = coinLbl;
		bonus.coin = coin;
		bonus.ActiveClaim = new Sprite("ActiveClaim");
		bonus.NotActiveClaim = new Sprite("NotActiveClaim");

		// In-app prompts: both are active here, NewInApp finds them by name and hides them.
		NewInApp prompts = home.AddComponent<NewInApp>();
		prompts.RemoveAdButton = Make.Sprite2D("RemoveAdsBtn", home).gameObject;
		prompts.trans = Make.Hidden("Trans", home);
		foreach (string name in new[] { "AddTimerPrompt", "MultipliersPrompt" })
		{
			GameObject buttons = Make.Path(home, name + "/prompt2");
			foreach (string button in new[] { "2x_btn", "3x_btn", "5x_btn", "10x_btn" })
				Make.Label("Label", Make.Obj(button, buttons));
		}
		prompts.PrivacyPolicy = Make.Hidden("PrivacyPolicy", home);
		Make.Obj("VerticalScrollBar", prompts.PrivacyPolicy).AddComponent<UIScrollBar>();

		Make.Obj("GoogleIABEventListener").AddComponent<GoogleIABEventListener>();
	}
}
