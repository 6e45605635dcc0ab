/*
 * Looks up sale prices and machine timings from saved upgrade levels in PlayerPrefs. On Awake,
 * setTimes turns the pot, drink-machine and fruit-machine upgrade levels into timing values and
 * writes them back to PlayerPrefs under other keys, so those keys match the current upgrades.
 * itemPRICES takes an item name and a grade when it is called. It refills the shared item_price
 * array from the table for that item's upgrade level and returns one entry. PlayerPrefs.GetInt
 * returns 0 for a key never saved, so a fresh save uses the level 0 tables.
 */
using UnityEngine;

public class itemPrices_fifth : MonoBehaviour {
	/// <summary>
	/// Holds the three prices for the item last looked up, indexed by grade 0 to 2. Each itemPRICES
	/// call replaces it, so it keeps only the most recent table, not one per item.
	/// </summary>
	int[] item_price;

	/// <summary>
	/// Unity runs every Awake of the objects loaded with a scene before any of their Start methods.
	/// The timing keys are therefore written before other scripts' Start can read them.
	/// </summary>
	void Awake(){
		setTimes ();
	}

	// Use this for initialization
	void Start () {
				// This fallback table is used only when itemPRICES gets a name or level with no
				// case and no earlier call has replaced the array. Before Start runs, the field is
				// still null.
				item_price = new int[]{ 10, 7, 5 };

	}
	

	/// <summary>
	/// Returns the price of one item at one grade. Example: for name "fruit" with
	/// fruitUpgradeNo_fifth = 3, grade 1 selects {21, 22, 23} and returns 22. Grade must be 0, 1 or
	/// 2; any other value throws IndexOutOfRangeException at the return.
	/// </summary>
	public int itemPRICES(string name, int grade){

				// A name with no case leaves item_price unchanged, so the result comes from the
				// previous call's table or from Start's {10, 7, 5}.
				switch(name){
						case "food1":
								// Each level raises all three prices by 4, from 18/20/22 at level
								// 0 to 34/36/38 at level 4. A saved level outside 0 to 4 matches
								// no case and keeps the previous array.
								switch (PlayerPrefs.GetInt ("food1UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 18, 20, 22 };
										break;
								case 1:
										item_price = new int[]{ 22, 24, 26 };
										break;
								case 2:
										item_price = new int[]{ 26, 28, 30 };
										break;
								case 3:
										item_price = new int[]{ 30, 32, 34 };
										break;
								case 4:
										item_price = new int[]{ 34, 36, 38 };
										break;

								}
								break;
						case "food2":
								switch (PlayerPrefs.GetInt ("food2UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 18, 20, 22 };
										break;
								case 1:
										item_price = new int[]{ 22, 24, 26 };
										break;
								case 2:
										item_price = new int[]{ 26, 28, 30 };
										break;
								case 3:
										item_price = new int[]{ 30, 32, 34 };
										break;
								case 4:
										item_price = new int[]{ 34, 36, 38 };
										break;
								}
								break;
						// Topping combinations are priced by the topping's upgrade key alone.
						// food1+topping1 and food2+topping1 both read mt1UpgradeNo_fifth and
						// return the same values, each 5 above the plain food at the same level.
						case "food1+topping1":
								switch (PlayerPrefs.GetInt ("mt1UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 23, 25, 27 };
										break;
								case 1:
										item_price = new int[]{ 27, 29, 31 };
										break;
								case 2:
										item_price = new int[]{ 31, 33, 35 };
										break;
								case 3:
										item_price = new int[]{ 35, 37, 39 };
										break;
								case 4:
										item_price = new int[]{ 39, 41, 43 };
										break;
								}
								break;
						case "food1+topping2":
								switch (PlayerPrefs.GetInt ("mt2UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 23, 25, 27 };
										break;
								case 1:
										item_price = new int[]{ 27, 29, 31 };
										break;
								case 2:
										item_price = new int[]{ 31, 33, 35 };
										break;
								case 3:
										item_price = new int[]{ 35, 37, 39 };
										break;
								case 4:
										item_price = new int[]{ 39, 41, 43 };
										break;
								}
								break;
						case "food1+topping3":
								switch (PlayerPrefs.GetInt ("mt3UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 23, 25, 27 };
										break;
								case 1:
										item_price = new int[]{ 27, 29, 31 };
										break;
								case 2:
										item_price = new int[]{ 31, 33, 35 };
										break;
								case 3:
										item_price = new int[]{ 35, 37, 39 };
										break;
								case 4:
										item_price = new int[]{ 39, 41, 43 };
										break;
						}
								break;
						case "food2+topping1":
								switch (PlayerPrefs.GetInt ("mt1UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 23, 25, 27 };
										break;
								case 1:
										item_price = new int[]{ 27, 29, 31 };
										break;
								case 2:
										item_price = new int[]{ 31, 33, 35 };
										break;
								case 3:
										item_price = new int[]{ 35, 37, 39 };
										break;
								case 4:
										item_price = new int[]{ 39, 41, 43 };
										break;
						}
								break;
						case "food2+topping2":
								switch (PlayerPrefs.GetInt ("mt2UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 23, 25, 27 };
										break;
								case 1:
										item_price = new int[]{ 27, 29, 31 };
										break;
								case 2:
										item_price = new int[]{ 31, 33, 35 };
										break;
								case 3:
										item_price = new int[]{ 35, 37, 39 };
										break;
								case 4:
										item_price = new int[]{ 39, 41, 43 };
										break;
								}
								break;
						case "food2+topping3":
								switch (PlayerPrefs.GetInt ("mt3UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 23, 25, 27 };
										break;
								case 1:
										item_price = new int[]{ 27, 29, 31 };
										break;
								case 2:
										item_price = new int[]{ 31, 33, 35 };
										break;
								case 3:
										item_price = new int[]{ 35, 37, 39 };
										break;
								case 4:
										item_price = new int[]{ 39, 41, 43 };
										break;
						}
								break;
						// Fruit and salad prices rise by 2 per level up to level 3, then by 3 at
						// level 4 (grade 0 goes from 21 to 24).
						case "fruit":
								switch (PlayerPrefs.GetInt ("fruitUpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 15, 16, 17 };
										break;
								case 1:
										item_price = new int[]{ 17, 18, 19 };
										break;
								case 2:
										item_price = new int[]{ 19, 20, 21 };
										break;
								case 3:
										item_price = new int[]{ 21, 22, 23 };
										break;
								case 4:
										item_price = new int[]{ 24, 25, 26 };
										break;
								}
								break;
						case "salad":
								switch (PlayerPrefs.GetInt ("vegUpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 15, 16, 17 };
										break;
								case 1:
										item_price = new int[]{ 17, 18, 19 };
										break;
								case 2:
										item_price = new int[]{ 19, 20, 21 };
										break;
								case 3:
										item_price = new int[]{ 21, 22, 23 };
										break;
								case 4:
										item_price = new int[]{ 24, 25, 26 };
										break;
								}
								break;
						// Drink prices rise by 1 for the first two levels and by 2 for the last
						// two, so grade 0 goes 10, 11, 12, 14, 16. Tea reads drink1UpgradeNo_fifth
						// and juice reads drink2UpgradeNo_fifth.
						case "tea":
								switch (PlayerPrefs.GetInt ("drink1UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 10, 11, 12 };
										break;
								case 1:
										item_price = new int[]{ 11, 12, 13 };
										break;
								case 2:
										item_price = new int[]{ 12, 13, 14 };
										break;
								case 3:
										item_price = new int[]{ 14, 15, 16 };
										break;
								case 4:
										item_price = new int[]{ 16, 17, 18 };
										break;
								}
								break;
						case "juice":
								switch (PlayerPrefs.GetInt ("drink2UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 10, 11, 12 };
										break;
								case 1:
										item_price = new int[]{ 11, 12, 13 };
										break;
								case 2:
										item_price = new int[]{ 12, 13, 14 };
										break;
								case 3:
										item_price = new int[]{ 14, 15, 16 };
										break;
								case 4:
										item_price = new int[]{ 16, 17, 18 };
										break;
								}
								break;
						// Candy grades 1 and 2 share a price at every level, so only grade 0 is
						// cheaper.
						case "candy1":
								switch (PlayerPrefs.GetInt ("rs1UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 7, 8, 8 };
										break;
								case 1:
										item_price = new int[]{ 8, 9, 9 };
										break;
								case 2:
										item_price = new int[]{ 9, 10, 10 };
										break;
								case 3:
										item_price = new int[]{ 10, 11, 11 };
										break;
								case 4:
										item_price = new int[]{ 11, 12, 12 };
										break;
								}
								break;
						case "candy2":
								switch (PlayerPrefs.GetInt ("rs2UpgradeNo_fifth")) {
								case 0:
										item_price = new int[]{ 7, 8, 8 };
										break;
								case 1:
										item_price = new int[]{ 8, 9, 9 };
										break;
								case 2:
										item_price = new int[]{ 9, 10, 10 };
										break;
								case 3:
										item_price = new int[]{ 10, 11, 11 };
										break;
								case 4:
										item_price = new int[]{ 11, 12, 12 };
										break;
								}
								break;

						}

		return item_price [grade];
	}

	/// <summary>
	/// Each level above 0 takes one unit off the base time, so higher upgrades give shorter times.
	/// A level outside 0 to 4 writes nothing and leaves the earlier saved value.
	/// </summary>
	void setTimes(){
						// Cooking time is 4 minus the level, so level 2 writes 2. Burning time is
						// written as 5 at every level.
						switch (PlayerPrefs.GetInt ("potUpgradeNo_fifth")) {
						case 0:
								PlayerPrefs.SetInt ("potCookingTime_fifth", 4);
								PlayerPrefs.SetInt ("potBurningTime_fifth", 5);
								break;
						case 1:
								PlayerPrefs.SetInt ("potCookingTime_fifth", 3);
								PlayerPrefs.SetInt ("potBurningTime_fifth", 5);
								break;
						case 2:
								PlayerPrefs.SetInt ("potCookingTime_fifth", 2);
								PlayerPrefs.SetInt ("potBurningTime_fifth", 5);
								break;
						case 3:
								PlayerPrefs.SetInt ("potCookingTime_fifth", 1);
								PlayerPrefs.SetInt ("potBurningTime_fifth", 5);
								break;
						case 4:
								PlayerPrefs.SetInt ("potCookingTime_fifth", 0);
								PlayerPrefs.SetInt ("potBurningTime_fifth", 5);
								break;
						}
						// The tea time comes from drinkMachine2UpgradeNo_fifth and the juice time
						// below from drinkMachine1UpgradeNo_fifth. Both start at 4 and fall to 0
						// at level 4.
						switch (PlayerPrefs.GetInt ("drinkMachine2UpgradeNo_fifth")) {
						case 0:
								PlayerPrefs.SetInt ("teaMakingTime_fifth", 4);
								break;
						case 1:
								PlayerPrefs.SetInt ("teaMakingTime_fifth", 3);
								break;
						case 2:
								PlayerPrefs.SetInt ("teaMakingTime_fifth", 2);
								break;
						case 3:
								PlayerPrefs.SetInt ("teaMakingTime_fifth", 1);
								break;
						case 4:
								PlayerPrefs.SetInt ("teaMakingTime_fifth", 0);
								break;
						}
						switch (PlayerPrefs.GetInt ("drinkMachine1UpgradeNo_fifth")) {
						case 0:
								PlayerPrefs.SetInt ("juiceMakingTime_fifth", 4);
								break;
						case 1:
								PlayerPrefs.SetInt ("juiceMakingTime_fifth", 3);
								break;
						case 2:
								PlayerPrefs.SetInt ("juiceMakingTime_fifth", 2);
								break;
						case 3:
								PlayerPrefs.SetInt ("juiceMakingTime_fifth", 1);
								break;
						case 4:
								PlayerPrefs.SetInt ("juiceMakingTime_fifth", 0);
								break;
						}
						// Fruit making time starts at 5, so level 4 still leaves 1 and level 2
						// writes 3.
						switch (PlayerPrefs.GetInt ("fruitMachineUpgradeNo_fifth")) {
						case 0:
								PlayerPrefs.SetInt ("fruit_making_fifth", 5);
								break;
						case 1:
								PlayerPrefs.SetInt ("fruit_making_fifth", 4);
								break;
						case 2:
								PlayerPrefs.SetInt ("fruit_making_fifth", 3);
								break;
						case 3:
								PlayerPrefs.SetInt ("fruit_making_fifth", 2);
								break;
						case 4:
								PlayerPrefs.SetInt ("fruit_making_fifth", 1);
								break;
						}
	}
}
