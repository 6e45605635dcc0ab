using UnityEngine;

/// <summary>
/// Billing state the shop and the prompts read: the store prices (empty where the billing service
/// gives none) and the flags a paid answer raises; and the shop's coin pack and pack purchases.
/// </summary>
public class StoreManagerScript : MonoBehaviour {
	public static string[] GooglePrice=new string[] {"","","","","","","","","","","","","","","","","","",""};
	// the coins of coin packs 1 to 6 (inApp_coinbuy1 to 6)
	public static int[] CoinPacks=new int[] {1000,2500,5000,10000,25000,50000};
	public static bool isRemoveAds;
	public static bool isOnceUpdateValue;
	public static bool isPack1Bought_fifth;
	public static bool isPack2Bought_fifth;
	public static bool isPack3Bought_fifth;
	public static bool isPack4Bought_fifth;

	/// <summary>
	/// A coin pack (inApp_coinbuy1 to 6) or a pack prompt's buy button (pack1 to 4) only starts the
	/// purchase named by the pressed button; granting it is handled by the billing callbacks.
	/// </summary>
	public void buyInApp_btn(GameObject g){
		NewSoundController.Static.Play_btnclick();
		GoogleIAB.purchaseProduct ("com.games.taptapcook."+g.name.Replace("inApp_",""), "payload that gets stored and returned");
	}
}
