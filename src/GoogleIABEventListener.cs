using UnityEngine;

/// <summary>
/// Listens to the billing plugin's events and grants what was bought.
/// </summary>
public class GoogleIABEventListener : MonoBehaviour {
	public static bool isTransactionAlreadyDone;

	void OnEnable(){
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	}
	void OnDisable(){
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
	/// <summary>
	/// Grants the SKUs NewInApp and the shop request. The multipliers (2x to 10x) have no reader, so they grant nothing.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase){
		switch(purchase.productId){
		case "com.games.taptapcook.removeads":
			StoreManagerScript.isRemoveAds=true;
			break;
		case "com.games.taptapcook.30sec":
			addTimer(30);
			break;
		case "com.games.taptapcook.60sec":
			addTimer(60);
			break;
		case "com.games.taptapcook.90sec":
			addTimer(90);
			break;
		case "com.games.taptapcook.120sec":
			addTimer(120);
			break;
		case "com.games.taptapcook.pack1":
			StoreManagerScript.isPack1Bought_fifth=true;
			break;
		case "com.games.taptapcook.pack2":
			StoreManagerScript.isPack2Bought_fifth=true;
			break;
		case "com.games.taptapcook.pack3":
			StoreManagerScript.isPack3Bought_fifth=true;
			break;
		case "com.games.taptapcook.pack4":
			StoreManagerScript.isPack4Bought_fifth=true;
			break;
		default:
			// coinbuy1 to 6: the pack's coins wait in "ActualCash" until the shop's Purchase popup credits them
			if(purchase.productId.StartsWith("com.games.taptapcook.coinbuy")){
				PlayerPrefs.SetInt("ActualCash",StoreManagerScript.CoinPacks[int.Parse(purchase.productId.Substring("com.games.taptapcook.coinbuy".Length))-1]);
				StoreManagerScript.isOnceUpdateValue=true;
			}
			break;
		}
	}
	// DataEntry_fifth adds the saved "AddTimer" seconds to each level's time.
	void addTimer(int seconds){
		PlayerPrefs.SetInt("AddTimer",PlayerPrefs.GetInt("AddTimer",0)+seconds);
	}
	// response 7: the item is already owned
	void purchaseFailedEvent(string error,int response){
		if(response==7){
			isTransactionAlreadyDone=true;
		}
	}
}
