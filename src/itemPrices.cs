/*
 * Holds per-item sale prices in three tiers and derives machine timers from upgrade levels saved
 * in PlayerPrefs. Awake turns each machine's stored upgrade level into timer keys and writes them
 * back to PlayerPrefs for other code to read. Each *_price_OnUpgrade call reads its item's upgrade
 * level, replaces the item's price array with that level's row, and returns one tier. Start fills
 * the arrays with defaults, which are kept only when a stored level falls outside 0–4.
 */
using UnityEngine;

public class itemPrices : MonoBehaviour
{
	/// <summary>
	/// Each price array holds three tiers. Callers pass tier index 0, 1 or 2, and the first entry
	/// is the highest price.
	/// </summary>
	int[] toast_price;
	int[] toast_butter_price;
	int[] toast_jam_price;
	int[] toast_salad_price;
	
	int[] lemonTea_price;
	int[] honeyTea_price;
	int[] drink_price;
	int[] cupcake_price;
	int[] gujia_price;
	int[] cake_price;
	int[] corn_price;
	int[] sandwich_price;
	// Use this for initialization
	
	void Awake()
	{
		// Runs in Awake so the timer keys are written before the Start methods of objects loaded
		// with this one run.
		setTimes ();
	}
	
	/// <summary>
	/// These defaults are used only if a stored upgrade level is outside 0–4. An OnUpgrade call
	/// made before Start with such a level finds the array still null.
	/// </summary>
	void Start ()
	{
		toast_price = new int[]{10,7,5};
		toast_butter_price = new int[]{20,15,10};
		toast_jam_price = new int[]{20,15,11};
		toast_salad_price = new int[]{20,15,12};
		lemonTea_price = new int[]{20,15,10};
		honeyTea_price = new int[]{20,15,10};
		drink_price = new int[]{20,15,10};
		cupcake_price = new int[]{7,5,4};
		gujia_price = new int[]{7,5,4};
		cake_price = new int[]{7,5,4};
		corn_price = new int[]{7,5,4};
		sandwich_price =new int[]{7,5,4};
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
	}
	
	/// <summary>
	/// Missing PlayerPrefs keys read as 0, so a fresh save gets the level-0 row. Example:
	/// toast_Upgrade_No = 2 and i = 1 loads {22,17,13} and returns 17. An i outside 0–2 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public int toast_price_OnUpgrade(int i)
	{
		switch(PlayerPrefs.GetInt("toast_Upgrade_No"))
		{
		// Level 0 gives {15,12,10}, which is above the Start default {10,7,5}, so the first call
		// raises toast prices.
		case 0:toast_price = new int[]{15,12,10};break;
		case 1:toast_price = new int[]{18,14,11};break;
		case 2:toast_price = new int[]{22,17,13};break;
		case 3:toast_price = new int[]{27,21,15};break;
		case 4:toast_price = new int[]{34,26,18};break;
		}
		return toast_price[i];
	}
	
	
	/// <summary>
	/// Butter, jam and salad toast read the yellowSas, redSas and greenSas upgrade keys. Each level
	/// multiplies the top price by about 4/3 (20, 27, 36, 48, 64).
	/// </summary>
	public int toast_butter_price_OnUpgrade(int i)
	{
		switch(PlayerPrefs.GetInt("yellowSas_Upgrade_No"))
		{
		case 0:toast_butter_price = new int[]{20,15,10};break;
		case 1:toast_butter_price = new int[]{27,20,13};break;
		case 2:toast_butter_price = new int[]{36,27,17};break;
		case 3:toast_butter_price = new int[]{48,36,22};break;
		case 4:toast_butter_price = new int[]{64,48,29};break;
		}
		return toast_butter_price[i];
	}
	public int toast_jam_price_OnUpgrade(int i)
	{
		switch(PlayerPrefs.GetInt("redSas_Upgrade_No"))
		{
		case 0:toast_jam_price = new int[]{20,15,11};break;
		case 1:toast_jam_price = new int[]{27,20,14};break;
		case 2:toast_jam_price = new int[]{36,27,18};break;
		case 3:toast_jam_price = new int[]{48,36,24};break;
		case 4:toast_jam_price = new int[]{64,48,32};break;
		
		}
		return toast_jam_price[i];
	}
	public int toast_salad_price_OnUpgrade(int i)
	{
		switch(PlayerPrefs.GetInt("greenSas_Upgrade_No"))
		{
		case 0:toast_salad_price = new int[]{20,15,12};break;
		case 1:toast_salad_price = new int[]{27,20,16};break;
		case 2:toast_salad_price = new int[]{36,27,21};break;
		case 3:toast_salad_price = new int[]{48,36,28};break;
		case 4:toast_salad_price = new int[]{64,48,37};break;
		}
		return toast_salad_price[i];
	}
	public int  lemonTea_price_OnUpgrade(int i)
	{
		switch(PlayerPrefs.GetInt("lemonTea_Upgrade_No"))
		{
		case 0:lemonTea_price = new int[]{20,15,10};break;
		case 1:lemonTea_price = new int[]{27,20,13};break;
		case 2:lemonTea_price = new int[]{36,27,17};break;
		case 3:lemonTea_price = new int[]{48,36,22};break;
		case 4:lemonTea_price = new int[]{64,48,29};break;
		}
		return lemonTea_price[i];
	}
	public int  honeyTea_price_OnUpgrade(int i)
	{
		switch(PlayerPrefs.GetInt("honeyTea_Upgrade_No"))
		{
		case 0:honeyTea_price = new int[]{20,15,10};break;
		case 1:honeyTea_price = new int[]{27,20,13};break;
		case 2:honeyTea_price = new int[]{36,27,17};break;
		case 3:honeyTea_price = new int[]{48,36,22};break;
		case 4:honeyTea_price = new int[]{64,48,29};break;
		}
		return honeyTea_price[i];
	}
	/// <summary>
	/// Uses the same rows as lemon and honey tea, keyed by coldDrink_Upgrade_No.
	/// </summary>
	public int drink_price_OnUpgrade(int i)
	{
		switch (PlayerPrefs.GetInt("coldDrink_Upgrade_No")) {
		case 0: drink_price = new int[] {20 , 15 , 10}; break;      
		case 1: drink_price = new int[] {27 , 20 , 13}; break;      
		case 2: drink_price = new int[] {36 , 27 , 17}; break;      
		case 3: drink_price = new int[] {48 , 36 , 22}; break;      
		case 4: drink_price = new int[] {64 , 48 , 29}; break;      

		}
		return drink_price[i];
	}
	/// <summary>
	/// Cupcake, gujia, cake, corn and sandwich share one table, and level 0 returns 10/7/5 rather
	/// than the Start default 7/5/4. Example: cake_upgrade_No = 4 with i = 0 returns 24. These keys
	/// use lowercase "upgrade".
	/// </summary>
	public int cupcake_price_OnUpgrade(int i)
	{
		switch (PlayerPrefs.GetInt("cupcake_upgrade_No")) {
		case 0: cupcake_price = new int[] {10 , 7 , 5}; break;              
		case 1: cupcake_price = new int[] {12 , 9 , 6}; break;              
		case 2: cupcake_price = new int[] {15 , 12 , 8}; break;             
		case 3: cupcake_price = new int[] {19 , 16 , 10}; break;            
		case 4: cupcake_price = new int[] {24 , 21 , 13}; break;            
		}
		return cupcake_price [i];
	}
	public int gujia_price_OnUpgrade(int i)
	{
		switch (PlayerPrefs.GetInt("gujia_upgrade_No")) {
		case 0: gujia_price = new int[] {10 , 7 , 5}; break;              
		case 1: gujia_price = new int[] {12 , 9 , 6}; break;              
		case 2: gujia_price = new int[] {15 , 12 , 8}; break;             
		case 3: gujia_price = new int[] {19 , 16 , 10}; break;            
		case 4: gujia_price = new int[] {24 , 21 , 13}; break;            
		}
		return gujia_price [i];
	}
	public int cake_price_OnUpgrade(int i)
	{
		switch (PlayerPrefs.GetInt("cake_upgrade_No")) {
		case 0: cake_price = new int[] {10 , 7 , 5}; break;             
		case 1: cake_price = new int[] {12 , 9 , 6}; break;             
		case 2: cake_price = new int[] {15 , 12 , 8}; break;            
		case 3: cake_price = new int[] {19 , 16 , 10}; break;           
		case 4: cake_price = new int[] {24 , 21 , 13}; break;           
		}
		return cake_price [i];
	}
	public int corn_price_OnUpgrade(int i)
	{
		switch (PlayerPrefs.GetInt("corn_upgrade_No")) {
		case 0: corn_price = new int[] {10 , 7 , 5}; break;
		case 1: corn_price = new int[] {12 , 9 , 6}; break;
		case 2: corn_price = new int[] {15 , 12 , 8}; break;
		case 3: corn_price = new int[] {19 , 16 , 10}; break;
		case 4: corn_price = new int[] {24 , 21 , 13}; break;
		}
		return corn_price [i];
	}
	public int sandwich_price_OnUpgrade(int i)
	{
		switch (PlayerPrefs.GetInt("sandwich_upgrade_No")) {
		case 0: sandwich_price = new int[] {10 , 7 , 5}; break;
		case 1: sandwich_price = new int[] {12 , 9 , 6}; break;
		case 2: sandwich_price = new int[] {15 , 12 , 8}; break;
		case 3: sandwich_price = new int[] {19 , 16 , 10}; break;
		case 4: sandwich_price = new int[] {24 , 21 , 13}; break;
		}
		return sandwich_price [i];
	}
	
	
	/// <summary>
	/// Each machine level sets a cook time and a destroy time (keys ending in _timer and
	/// _destroyTimer), and higher levels cook faster. A level outside 0–4 leaves the previously
	/// stored values in place.
	/// </summary>
	void setTimes()
	{
		switch (PlayerPrefs.GetInt("ToasterMachine_Upgrade_No")) {
		// The toaster is the only machine whose destroy timer changes with level. Its cook time
		// falls from 8 to 4 while its destroy time rises from 8 to 10, so level 4 gives 4 and 10.
		case 0: PlayerPrefs.SetInt ("toaster_timer", 8);PlayerPrefs.SetInt ("toaster_destroyTimer", 8); break;
		case 1: PlayerPrefs.SetInt ("toaster_timer", 7); PlayerPrefs.SetInt ("toaster_destroyTimer",8); break;
		case 2: PlayerPrefs.SetInt ("toaster_timer", 6);  PlayerPrefs.SetInt ("toaster_destroyTimer", 9);break;
		case 3: PlayerPrefs.SetInt ("toaster_timer", 5);  PlayerPrefs.SetInt ("toaster_destroyTimer", 9);break;
		case 4: PlayerPrefs.SetInt ("toaster_timer", 4);  PlayerPrefs.SetInt ("toaster_destroyTimer", 10);break;
		}
		switch (PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No")) {
		// Tea, coffee and beer use a fixed destroy timer of 1000.
		case 0: PlayerPrefs.SetInt ("tea_timer", 10);PlayerPrefs.SetInt ("tea_destroyTimer", 1000);break;
		case 1: PlayerPrefs.SetInt ("tea_timer", 8); PlayerPrefs.SetInt ("tea_destroyTimer", 1000);break;
		case 2: PlayerPrefs.SetInt ("tea_timer", 7);  PlayerPrefs.SetInt ("tea_destroyTimer", 1000);break;
		case 3: PlayerPrefs.SetInt ("tea_timer", 6);  PlayerPrefs.SetInt ("tea_destroyTimer", 1000);break;
		case 4: PlayerPrefs.SetInt ("tea_timer", 4);  PlayerPrefs.SetInt ("tea_destroyTimer", 1000);break;
		}
		// The LemonTeaMachine level writes the coffee_ keys.
		switch (PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No")) {
		case 0: PlayerPrefs.SetInt ("coffee_timer", 10);PlayerPrefs.SetInt ("coffee_destroyTimer", 1000);break;
		case 1: PlayerPrefs.SetInt ("coffee_timer", 8); PlayerPrefs.SetInt ("coffee_destroyTimer", 1000);break;
		case 2: PlayerPrefs.SetInt ("coffee_timer", 7);  PlayerPrefs.SetInt ("coffee_destroyTimer", 1000);break;
		case 3: PlayerPrefs.SetInt ("coffee_timer", 6);  PlayerPrefs.SetInt ("coffee_destroyTimer", 1000);break;
		case 4: PlayerPrefs.SetInt ("coffee_timer", 4);  PlayerPrefs.SetInt ("coffee_destroyTimer", 1000);break;
		}

		// Written before the switch because only case 0 sets it again, so levels 1–4 still get
		// 1000.
		PlayerPrefs.SetInt ("beer_destroyTimer", 1000);
		switch (PlayerPrefs.GetInt("DrinkMachine_Upgrade_No")) {
		case 0: PlayerPrefs.SetInt ("beer_timer", 10);PlayerPrefs.SetInt ("beer_destroyTimer", 1000);break;
		case 1: PlayerPrefs.SetInt ("beer_timer", 8);  break;
		case 2: PlayerPrefs.SetInt ("beer_timer", 7); break;
		case 3: PlayerPrefs.SetInt ("beer_timer", 6);  break;
		case 4: PlayerPrefs.SetInt ("beer_timer", 4);  break;
		}
	}
}
