using UnityEngine;

/// <summary>
/// Billing state the shop and the prompts read: the store prices (empty where the billing service
/// gives none) and the flags a paid answer raises.
/// </summary>
public class StoreManagerScript : MonoBehaviour {
	public static string[] GooglePrice=new string[] {"","","","","","","","","","","","","","","","","","",""};
	public static bool isRemoveAds;
	public static bool isOnceUpdateValue;
	public static bool isPack1Bought_fifth;
	public static bool isPack2Bought_fifth;
	public static bool isPack3Bought_fifth;
	public static bool isPack4Bought_fifth;
}
