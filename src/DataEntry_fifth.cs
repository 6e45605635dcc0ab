/*
 * Builds the data for one level of this mode. On Start it clones the OrderMode_fifth prefab, keeps
 * references to its direct children in all_Item, and hides the clone. When dataEntry is called, it
 * reads level_fifth.selected_level and sets per-item counts, customer counts, DataManager targets
 * and the level timer. SetData turns the item counts into a shuffled list of item codes 0 to 13 in
 * itemsArray. arrangeCustomerOrderNo turns the three customer counts into a shuffled list of codes
 * 0 to 2 in custOrderNO. Both public lists are only ever added to and reordered here, so what they
 * hold after dataEntry depends on what they held before the call.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

/// <summary>
/// As a MonoBehaviour, Unity calls Start once for this component. dataEntry is public and is not
/// called anywhere in this class, so the caller decides when a level's data is built; nothing in
/// dataEntry reads all_Item or order_1.
/// </summary>
public class DataEntry_fifth : MonoBehaviour
{
	/// <summary>
	/// Static, so the value is shared by every instance and readable from other classes. Only the
	/// switch in dataEntry sets it, and initialValue does not reset it, so a level number with no
	/// case keeps the previous value. In the cases checked, it equals the sum of the item counts;
	/// for example, level 15 gives 8 juice + 8 fruit + 3 + 4 food + 5 + 5 foodT1 + 6 candy1 = 39.
	/// </summary>
	public static int totalLevelItems;
	/// <summary>
	/// The clone made in Start from OrderMode_fifth; it is deactivated right after its children are
	/// collected and stays inactive within this class.
	/// </summary>
	private GameObject order_1;
	private int orderedItemCount;
	/// <summary>
	/// Number of direct children of the clone, counted once in Start; find_AllItems uses it as the
	/// bound for filling all_Item.
	/// </summary>
	private int totalItems;

	/// <summary>
	/// Start replaces whatever the inspector assigned with a fresh 30-slot array, so any serialized
	/// contents are discarded. Slots past the clone's child count stay null.
	/// </summary>
	public GameObject[] all_Item;
    
    /// <summary>
    /// The three customerWithOrder fields are counts of customers, not codes:
    /// arrangeCustomerOrderNo adds customerWithOrder1 copies of 0, customerWithOrder2 copies of 1
    /// and customerWithOrder3 copies of 2. Every switch case sets all three, but initialValue does
    /// not reset them, so a level with no case reuses the last values (zero before any level has
    /// been set).
    /// </summary>
    private int customerWithOrder3;
    private int customerWithOrder2;
    private int customerWithOrder1;
	/// <summary>
	/// Shuffled list of order codes 0, 1 or 2, one entry per customer, built by
	/// arrangeCustomerOrderNo.
	/// </summary>
	public List<int> custOrderNO = new List<int>();
	/// <summary>
	/// Shuffled list of item codes built by SetData. The codes are: food1 0, food2 1, food1T1 2,
	/// food1T2 3, food1T3 4, food2T1 5, food2T2 6, food2T3 7, fruit 8, salad 9, juice 10, tea 11,
	/// candy1 12, candy2 13.
	/// </summary>
	public List<int> itemsArray = new List<int>();

	/// <summary>
	/// Prefab that Start instantiates; its direct children become the entries of all_Item, in
	/// transform order.
	/// </summary>
	public GameObject OrderMode_fifth;

	/// <summary>
	/// Level time in seconds. dataEntry adjusts it by level range and by the saved AddTimer value,
	/// then splits it into DataManager.levelTimeMint and levelTimeSec with / 60 and % 60. It is not
	/// read anywhere else in this class.
	/// </summary>
	private int time_total;
	private int candy1_count;
	private int candy2_count;
    private int fruit_count;
	private int salad_count;
	/// <summary>
	/// Total for the first food kind before any split. Levels 1 to 14 copy it whole into
	/// food1_count, and later levels split it between food1_count and food2_count with divideInto2.
	/// SetData never reads it directly, so setting only food_count adds no items.
	/// </summary>
	private int food_count;
    /// <summary>
    /// foodT1_count, foodT2_count and foodT3_count are likewise totals that divideInto2 splits into
    /// the matching food1T and food2T counts. Only those split counts reach SetData, which is why
    /// levels 4 to 14 set food1T1_count directly instead.
    /// </summary>
    private int foodT1_count;
    private int foodT2_count;
    private int foodT3_count;
    private int juice_count;
	private int tea_count;
	private int food1_count;
    private int food1T1_count;
    private int food1T2_count;
    private int food1T3_count;
	private int food2_count;
    private int food2T1_count;
    private int food2T2_count;
    private int food2T3_count;


	/// <summary>
	/// Runs the prefab setup. Counting the children must come before find_AllItems, because
	/// totalItems bounds its loop.
	/// </summary>
	void Start ()
	{
		// Clears a shared DataManager flag each time this component starts.
		DataManager.isDustbinAnim = false;
        // Fixed capacity of 30, so the prefab can supply at most 30 direct children before an
        // index would fall outside the array.
        all_Item = new GameObject[30];
		order_1 = Instantiate (OrderMode_fifth) as GameObject;
		// Counts only direct children; grandchildren are not visited by iterating a Transform.
		foreach(Transform child in order_1.transform)
		{
			totalItems ++;
		}
		// Copies child references into all_Item while the clone is still active, then the next
		// line hides the whole clone.
		find_AllItems();
		// Deactivating the clone also hides every child stored in all_Item, because they inherit
		// the parent's active state. The references stay valid for later use.
		order_1.SetActive (false);
	}
	/// <summary>
	/// Fills all_Item[0..totalItems-1] with the clone's direct children in transform order. The
	/// inner foreach advances a by itself, so the first pass of the outer loop fills every slot.
	/// With 4 children, a becomes 0,1,2,3,4 inside the foreach; the outer a++ then makes it 5,
	/// which fails a&lt;4, so the outer loop runs once. With no children, totalItems is 0 and
	/// nothing is written.
	/// </summary>
	private void find_AllItems()
	{
		for(int a=0; a<totalItems; a++)
		{
			foreach(Transform child in order_1.transform)
			{
				all_Item[a] = child.gameObject;
				// This increment, not the outer loop, moves to the next slot; removing it would
				// write every child into the same index.
				a++;
			}
		}
	}

	/// <summary>
	/// Builds the customer order list from the three counts, then shuffles it in place. New entries
	/// are appended after anything already in custOrderNO, and the shuffle then mixes the whole
	/// list. With level 1's counts (3, 2, 0), it appends 0,0,0,1,1 and shuffles those five values
	/// into a random order such as 1,0,0,1,0.
	/// </summary>
	private void arrangeCustomerOrderNo()
	{
		// The blocks run in a fixed order, 0s then 1s then 2s; only the shuffle below removes that
		// grouping. A count of zero simply adds nothing.
		for(int i=0; i<customerWithOrder1; i++)
		{
			custOrderNO.Add(0);
		}
        for(int i=0; i<customerWithOrder2; i++)
		{
			custOrderNO.Add(1);
		}       
		for(int i=0; i<customerWithOrder3; i++)
		{
			custOrderNO.Add(2);
		}
		int listCount = custOrderNO.Count;
		// This is a Fisher–Yates shuffle. Each position i swaps with a random position from i to
		// the end. Stopping at listCount-1 skips the last position, which could only swap with
		// itself. An empty or one-entry list skips the loop entirely.
		for (int i = 0; i< listCount -1; i++)
		{
			// Unity's integer Random.Range excludes the upper bound, so randomIndex is in
			// i..listCount-1 and never falls past the end of the list.
			int randomIndex = UnityEngine.Random.Range(i, listCount);
			int item1 = custOrderNO[i];
			custOrderNO[i] = custOrderNO[randomIndex];
			custOrderNO[randomIndex] = item1;
		}
	}
	
	/// <summary>
	/// Turns the per-item counts into item codes, one list entry per item, then shuffles the list.
	/// Only the fourteen split counts are read; food_count and the foodT totals are not. Like
	/// custOrderNO, itemsArray is appended to, not cleared. For level 1 (food1 4, juice 3), it
	/// appends 0,0,0,0,10,10,10 — seven entries, matching totalLevelItems 7 — before shuffling.
	/// </summary>
	private void SetData()
	{
        // Each loop adds its code as many times as its count. A count left at zero by initialValue
        // adds nothing, so a level only contributes the kinds it set.
        for(int i=0; i<food1_count; i++)
		{
			itemsArray.Add (0);
		}
        for(int i=0; i<food2_count; i++)
		{
			itemsArray.Add (1);
		}
        for(int i=0; i<food1T1_count; i++)
		{
			itemsArray.Add (2);
		}
        for(int i=0; i<food1T2_count; i++)
		{
			itemsArray.Add (3);
		}
        for(int i=0; i<food1T3_count; i++)
		{
			itemsArray.Add (4);
		}
        for(int i=0; i<food2T1_count; i++)
		{
			itemsArray.Add (5);
		}
        for(int i=0; i<food2T2_count; i++)
		{
			itemsArray.Add (6);
		}
        for(int i=0; i<food2T3_count; i++)
		{
			itemsArray.Add (7);
		}
        // Codes 8 to 13 follow the eight food codes, in the order fruit, salad, juice, tea,
        // candy1, candy2.
        for(int i=0; i<fruit_count; i++)
		{
			itemsArray.Add (8);
		}
        for(int i=0; i<salad_count; i++)
		{
			itemsArray.Add (9);
		}
        for(int i=0; i<juice_count; i++)
		{
			itemsArray.Add (10);
		}
        for(int i=0; i<tea_count; i++)
		{
			itemsArray.Add (11);
		}
        for(int i=0; i<candy1_count; i++)
		{
			itemsArray.Add (12);
		}
        for(int i=0; i<candy2_count; i++)
		{
			itemsArray.Add (13);
		}

		//To Randomise the items
		for(int i=0; i<itemsArray.Count; i++)
		{
			int item1 = itemsArray[i];
			// This uses the same in-place Fisher–Yates swap as arrangeCustomerOrderNo. Here i runs
			// to the last index, where Range(Count-1, Count) returns Count-1 and the swap does
			// nothing. An empty list skips the loop.
			int randomIndex = UnityEngine.Random.Range(i, itemsArray.Count);
			
			itemsArray[i] = itemsArray[randomIndex];
			itemsArray[randomIndex] = item1;
		}
	}

	/// <summary>
	/// Splits a count into two whole parts that always add back to the input. The first part is
	/// half rounded down and the second takes the remainder. For 7, half is (int)3.5 = 3, so out1 =
	/// 3 and out2 = 4. For 1, the result is 0 and 1. For 0, it is 0 and 0.
	/// </summary>
	private void divideInto2(int input_value, out int out1, out int out2)
	{
        // The cast truncates the float product, so for non-negative input this is the same as
        // integer division by 2. The remainder on the next lines guarantees that no unit is lost.
        int half = (int)(input_value * 0.5f);
        out1 = half;
        out2 = input_value - half;
    }

	/// <summary>
	/// Splits a count into three random whole parts that sum to the input. Because Unity's integer
	/// Random.Range excludes its upper bound, out3 is always at least 1 when the input is at least
	/// 1. With input 10: out1 may be 4, then out2 is drawn from 0..5 (say 2), leaving out3 = 10 - 4
	/// - 2 = 4.
	/// </summary>
	private void divideInto3(int input_value, out int out1, out int out2, out int out3)
	{
        // out1 is drawn from 0..input_value-1, so it never takes the whole count.
        out1 = UnityEngine.Random.Range(0, input_value);
        // The bound shrinks by out1, so out1 + out2 stays at most input_value - 1.
        out2 = UnityEngine.Random.Range(0, input_value - out1);
        // This takes whatever is left, so the three parts always sum exactly to input_value.
        out3 = input_value - out1 - out2;
    }

	/// <summary>
	/// Zeroes time_total and every item count before a level is applied. A case sets only the kinds
	/// it uses, so any count it leaves alone must read as zero in SetData. The customer counts and
	/// totalLevelItems are not reset here.
	/// </summary>
	void initialValue()
	{
		time_total 			= 0;
		candy1_count 		= 0;
		candy2_count 		= 0;
        fruit_count         = 0;
        salad_count         = 0;
        food_count          = 0;
        foodT1_count        = 0;
        foodT2_count        = 0;
        foodT3_count        = 0;
        juice_count         = 0;
		tea_count 			= 0;
		food1_count 		= 0;
        food1T1_count       = 0;
        food1T2_count       = 0;
        food1T3_count       = 0;
		food2_count 		= 0;
        food2T1_count       = 0;
        food2T2_count       = 0;
        food2T3_count       = 0;
	}

	/// <summary>
	/// Applies the currently selected level. The sequence is: reset counts, set values for that
	/// level, derive money and time by level range, then build the shuffled item and customer
	/// lists. SetData and arrangeCustomerOrderNo must run last, because they read the counts set
	/// above.
	/// </summary>
	public void dataEntry()
	{
		// Must run before the switch; otherwise counts from a previously applied level would leak
		// into kinds this level does not set.
		initialValue ();
        // Cases cover levels 1 to 60. Any other value matches no case: the item counts stay zero,
        // the customer counts and DataManager fields keep their earlier values, and the range
        // rules below still apply.
        switch (level_fifth.selected_level)
		{
			// Each case sets the starting time, totalLevelItems, the money values, the item counts
			// and the three customer counts. Later cases keep the same shape but add item kinds.
			case 1:
			time_total 			= 55;
			totalLevelItems 	= 7;
			DataManager.levelMaximumMoney = 110;
			DataManager.levelTarget = 55;
			
            juice_count = 3;
			// In levels 1 to 14, food_count is copied whole into food1_count, so food2_count stays
			// zero from initialValue.
			food_count = 4;
            food1_count = food_count;

			customerWithOrder1 = 3;
			customerWithOrder2 = 2;
			customerWithOrder3 = 0;
			
			// totalCustomers is set separately from the three customerWithOrder counts, so the two
			// are not tied together by the code; each case sets it to their sum.
			DataManager.totalCustomers = 5;
			
			break;

			case 2:
			time_total 			= 55;
			totalLevelItems 	= 9;
			DataManager.levelMaximumMoney = 140;
			DataManager.levelTarget = 70;
			
            juice_count = 4;
			food_count = 5;
            food1_count = food_count;

			customerWithOrder1 = 3;
			customerWithOrder2 = 3;
			customerWithOrder3 = 0;
			
			DataManager.totalCustomers = 6;
			
			break;

			case 3:
			time_total 			= 60;
			totalLevelItems 	= 12;
			DataManager.levelMaximumMoney = 228;
			DataManager.levelTarget = 84;
			
            juice_count = 5;
			food_count = 7;
            food1_count = food_count;

			customerWithOrder1 = 3;
			customerWithOrder2 = 3;
			customerWithOrder3 = 1;
			
			DataManager.totalCustomers = 7;
			
			break;

			case 4:
			time_total 			= 84;
			totalLevelItems 	= 16;
			DataManager.levelMaximumMoney = 328;
			DataManager.levelTarget = 100;
			
            juice_count = 7;
			food_count = 5;
            food1_count = food_count;
            // From level 4, food1T1_count is set directly instead of through foodT1_count. Levels
            // 4 to 14 therefore produce no code-5 items.
            food1T1_count = 4;
			
			customerWithOrder1 = 3;
			customerWithOrder2 = 2;
			customerWithOrder3 = 3;
			
			DataManager.totalCustomers = 8;
			
			break;

			case 5:
			time_total 			= 96;
			totalLevelItems 	= 18;
			DataManager.levelMaximumMoney = 378;
			DataManager.levelTarget = 120;
			
            juice_count = 8;
			food_count = 4;
            food1_count = food_count;
            food1T1_count = 6;
			
			customerWithOrder1 = 3;
			customerWithOrder2 = 3;
			customerWithOrder3 = 3;
			
			DataManager.totalCustomers = 9;
			
			break;

			case 6:
			time_total 			= 101;
			totalLevelItems 	= 19;
			DataManager.levelMaximumMoney = 414;
			DataManager.levelTarget = 180;
			
            juice_count = 7;
			food_count = 6;
            food1_count = food_count;
            food1T1_count = 6;
			
			customerWithOrder1 = 4;
			customerWithOrder2 = 3;
			customerWithOrder3 = 3;
			
			DataManager.totalCustomers = 10;
			
			break;

			case 7:
			time_total 			= 77;
			totalLevelItems 	= 19;	
			DataManager.levelMaximumMoney = 372;
			DataManager.levelTarget = 195;
			
            juice_count = 3;
			food_count = 4;
			food1_count = food_count;
            food1T1_count = 6;
			// candy1 items (code 12) first appear at level 7.
			candy1_count = 6;
			
			customerWithOrder1 = 3;
			customerWithOrder2 = 2;
			customerWithOrder3 = 4;
			
			DataManager.totalCustomers = 9;
			
			break;

			case 8:
			time_total 			= 100;
			totalLevelItems 	= 23;
			DataManager.levelMaximumMoney = 428;
			DataManager.levelTarget = 210;
			
            juice_count = 7;
			food_count = 6;
            food1_count = food_count;
            food1T1_count = 5;
			candy1_count = 5;
			
			customerWithOrder1 = 3;
			customerWithOrder2 = 4;
			customerWithOrder3 = 4;

			DataManager.totalCustomers = 11;

			break;

			case 9:
			time_total 			= 97;
			totalLevelItems 	= 22;
			DataManager.levelMaximumMoney = 418;
			DataManager.levelTarget = 220;
			
            juice_count = 7;
			food_count = 3;
            food1_count = food_count;
            food1T1_count = 7;
			candy1_count = 5;
			
			customerWithOrder1 = 5;
			customerWithOrder2 = 4;
			customerWithOrder3 = 3;

			DataManager.totalCustomers = 12;

			break;
            
            case 10:
			time_total 			= 132;
			totalLevelItems 	= 30;
			DataManager.levelMaximumMoney = 551;
			DataManager.levelTarget = 330;
			
            juice_count = 8;
			// fruit items (code 8) first appear at level 10.
			fruit_count = 5;
			food_count = 5;
            food1_count = food_count;
            food1T1_count = 6;
			candy1_count = 6;
			
			customerWithOrder1 = 4;
			customerWithOrder2 = 4;
			customerWithOrder3 = 6;
			
			DataManager.totalCustomers = 14;

			break;

			case 11:
			time_total 			= 148;
			totalLevelItems 	= 32;
			DataManager.levelMaximumMoney = 635;
			DataManager.levelTarget = 444;
			
            juice_count = 7;
			fruit_count = 6;
			food_count = 6;
            food1_count = food_count;
            food1T1_count = 8;
			candy1_count = 5;
			
			customerWithOrder1 = 3;
			customerWithOrder2 = 4;
			customerWithOrder3 = 7;
			
			DataManager.totalCustomers = 14;

			break;
            
            case 12:
			time_total 			= 149;
			totalLevelItems 	= 33;
			DataManager.levelMaximumMoney = 663;
			DataManager.levelTarget = 464;
			
            juice_count = 5;
			fruit_count = 7;
			food_count = 7;
            food1_count = food_count;
            food1T1_count = 8;
			candy1_count = 6;
			
			customerWithOrder1 = 5;
			customerWithOrder2 = 5;
			customerWithOrder3 = 6;
			
			DataManager.totalCustomers = 16;

			break;
            
            case 13:
			time_total 			= 144;
			totalLevelItems 	= 36;
			DataManager.levelMaximumMoney = 611;
			DataManager.levelTarget = 427;
			
            juice_count = 9;
			fruit_count = 7;
			food_count = 6;
            food1_count = food_count;
            food1T1_count = 9;
			candy1_count = 6;
			
			customerWithOrder1 = 5;
			customerWithOrder2 = 8;
			customerWithOrder3 = 5;
			
			DataManager.totalCustomers = 18;

			break;
            
            case 14:
			time_total 			= 154;
			totalLevelItems 	= 32;
			DataManager.levelMaximumMoney = 693;
			DataManager.levelTarget = 485;
			
            juice_count = 5;
			fruit_count = 5;
			food_count = 8;
            food1_count = food_count;
            food1T1_count = 10;
			candy1_count = 4;
			
			customerWithOrder1 = 5;
			customerWithOrder2 = 8;
			customerWithOrder3 = 4;

			DataManager.totalCustomers = 17;
            
			break;

			case 15:
			time_total 			= 181;
			totalLevelItems 	= 39;
			DataManager.levelMaximumMoney = 780;
			DataManager.levelTarget = 546;
			
            juice_count = 8;
			fruit_count = 8;
			food_count = 7;
            // From level 15, the food totals are split in two. Here 7 becomes 3 food1 and 4 food2,
            // and foodT1 10 becomes 5 and 5. The odd unit always goes to the second kind, because
            // divideInto2 rounds the first half down.
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
			candy1_count = 6;
			
			customerWithOrder1 = 6;
			customerWithOrder2 = 6;
			customerWithOrder3 = 7;

			DataManager.totalCustomers = 19;

			break;
            
            case 16:
			time_total 			= 188;
			totalLevelItems 	= 41;
			DataManager.levelMaximumMoney = 818;
			DataManager.levelTarget = 572;
			
            juice_count = 9;
			fruit_count = 6;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
			candy1_count = 7;
			
			// From level 16, customerWithOrder1 is zero, so custOrderNO holds only 1s and 2s until
			// level 53 sets it again.
			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 9;
			
			DataManager.totalCustomers = 16;

			break;
            
            case 17:
			time_total 			= 200;
			totalLevelItems 	= 43;
			DataManager.levelMaximumMoney = 882;
			DataManager.levelTarget = 612;
			
            juice_count = 8;
			fruit_count = 8;
			food_count = 7;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 13;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
			candy1_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 7;

			DataManager.totalCustomers = 18;
            
			break;

			case 18:
			time_total 			= 209;
			totalLevelItems 	= 46;
			DataManager.levelMaximumMoney = 933;
			DataManager.levelTarget = 653;
			
            juice_count = 8;
			fruit_count = 9;
			food_count = 5;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 15;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
			candy1_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 8;
			customerWithOrder3 = 10;
			
			DataManager.totalCustomers = 18;

			break;
            
            case 19:
			time_total 			= 228;
			totalLevelItems 	= 48;
			DataManager.levelMaximumMoney = 1006;
			DataManager.levelTarget = 704;
			
            juice_count = 9;
			fruit_count = 9;
			food_count = 7;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 8;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            // foodT2 splits first appear at level 19, adding codes 3 and 6.
            foodT2_count = 8;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 9;
			customerWithOrder3 = 10;
			
			DataManager.totalCustomers = 19;

			break;

			case 20:
			time_total 			= 246;
			totalLevelItems 	= 52;
			DataManager.levelMaximumMoney = 1106;
			DataManager.levelTarget = 774;
			
            juice_count = 9;
			fruit_count = 8;
			food_count = 9;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 10;

			DataManager.totalCustomers = 21;

			break;
            
            case 21:
			time_total 			= 259;
			totalLevelItems 	= 55;
			DataManager.levelMaximumMoney = 1172;
			DataManager.levelTarget = 937;
			
            juice_count = 9;
			fruit_count = 9;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 10;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 11;
			
			DataManager.totalCustomers = 22;

			break;
            
            case 22:
			time_total 			= 281;
			totalLevelItems 	= 57;
			DataManager.levelMaximumMoney = 1243;
			DataManager.levelTarget = 994;
			
            juice_count = 10;
			fruit_count = 11;
			food_count = 10;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 10;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 6;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 12;
			customerWithOrder3 = 11;

			DataManager.totalCustomers = 23;

			break;
            
            case 23:
			time_total 			= 266;
			totalLevelItems 	= 58;
			DataManager.levelMaximumMoney = 1178;
			DataManager.levelTarget = 942;
			
            juice_count = 12;
			fruit_count = 9;
			food_count = 6;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 10;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 4;
            // candy2 items (code 13) first appear at level 23.
            candy2_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 11;
			customerWithOrder3 = 12;

			DataManager.totalCustomers = 23;
            
			break;
            
            case 24:
			time_total 			= 264;
			totalLevelItems 	= 60;
			DataManager.levelMaximumMoney = 1137;
			DataManager.levelTarget = 909;
			
            juice_count = 15;
			fruit_count = 8;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 8;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 8;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 6;
            candy2_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 16;

			DataManager.totalCustomers = 22;

			break;
            
            case 25:
			time_total 			= 295;
			totalLevelItems 	= 62;
			DataManager.levelMaximumMoney = 1296;
			DataManager.levelTarget = 1036;
			
            juice_count = 12;
			fruit_count = 12;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 4;
            candy2_count = 5;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 4;
			customerWithOrder3 = 18;
			
			DataManager.totalCustomers = 22;

			break;
            
            case 26:
			time_total 			= 295;
			totalLevelItems 	= 64;
			DataManager.levelMaximumMoney = 1335;
			DataManager.levelTarget = 1068;
			
            juice_count = 12;
			fruit_count = 9;
			food_count = 7;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 12;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
            candy2_count = 5;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 18;

			DataManager.totalCustomers = 23;
            
			break;
            
            case 27:
			time_total 			= 286;
			totalLevelItems 	= 66;
			DataManager.levelMaximumMoney = 1306;
			DataManager.levelTarget = 1044;
			
            juice_count = 9;
			fruit_count = 14;
			food_count = 7;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 8;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 18;

			DataManager.totalCustomers = 24;

			break;
            
            case 28:
			time_total 			= 318;
			totalLevelItems 	= 68;
			DataManager.levelMaximumMoney = 1498;
			DataManager.levelTarget = 1198;
			
            juice_count = 8;
			fruit_count = 8;
			food_count = 14;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 15;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
            candy2_count = 5;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 18;
			DataManager.totalCustomers = 25;
			
			break;
            
            case 29:
			time_total 			= 311;
			totalLevelItems 	= 69;
			DataManager.levelMaximumMoney = 1337;
			DataManager.levelTarget = 1069;
			
            juice_count = 15;
			fruit_count = 14;
			food_count = 9;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
            candy2_count = 6;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 19;

			DataManager.totalCustomers = 25;

			break;
			
			case 30:
			time_total 			= 314;
			totalLevelItems 	= 70;
			DataManager.levelMaximumMoney = 1396;
			DataManager.levelTarget = 1116;
			
            juice_count = 12;
			fruit_count = 7;
			// salad items (code 9) first appear at level 30.
			salad_count = 7;
			food_count = 10;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
            candy2_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 20;
			
			DataManager.totalCustomers = 25;
			
			break;
			
			case 31:
			time_total 			= 326;
			totalLevelItems 	= 71;
			DataManager.levelMaximumMoney = 1473;
			DataManager.levelTarget = 1178;
			
            juice_count = 11;
			fruit_count = 5;
			salad_count = 8;
			food_count = 11;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 5;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 4;
			customerWithOrder3 = 21;

			DataManager.totalCustomers = 25;
            
			break;
			
			case 32:
			time_total 			= 335;
			totalLevelItems 	= 75;
			DataManager.levelMaximumMoney = 1488;
			DataManager.levelTarget = 1190;
			
            juice_count = 15;
			fruit_count = 5;
			salad_count = 7;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 12;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 9;
            candy2_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 21;
			
			DataManager.totalCustomers = 27;
			
			break;
			
			case 33:
			time_total 			= 340;
			totalLevelItems 	= 76;
			DataManager.levelMaximumMoney = 1481;
			DataManager.levelTarget = 1181;
			
            juice_count = 14;
			fruit_count = 9;
			salad_count = 9;
			food_count = 9;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 8;
            candy2_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 22;
			
			DataManager.totalCustomers = 27;
			
			break;
			
			case 34:
			time_total 			= 359;
			totalLevelItems 	= 81;
			DataManager.levelMaximumMoney = 1547;
			DataManager.levelTarget = 1237;
			
            juice_count = 18;
			fruit_count = 8;
			salad_count = 8;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 8;
            candy2_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 23;
			
			DataManager.totalCustomers = 29;
			
			break;
			
			case 35:
			time_total 			= 364;
			totalLevelItems 	= 80;
			DataManager.levelMaximumMoney = 1586;
			DataManager.levelTarget = 1268;
			
            juice_count = 16;
			fruit_count = 8;
			salad_count = 9;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 13;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 22;

			DataManager.totalCustomers = 29;
			
			break;
			
			case 36:
			time_total 			= 384;
			totalLevelItems 	= 83;
			DataManager.levelMaximumMoney = 1604;
			DataManager.levelTarget = 1283;
			
            juice_count = 20;
			fruit_count = 10;
			salad_count = 10;
			food_count = 9;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
            candy2_count = 6;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 23;
			
			DataManager.totalCustomers = 30;
            
			break;
			
			case 37:
			time_total 			= 377;
			totalLevelItems 	= 86;
			DataManager.levelMaximumMoney = 1582;
			DataManager.levelTarget = 1265;
			
            juice_count = 20;
			fruit_count = 12;
			salad_count = 9;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 9;
            candy2_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 7;
			customerWithOrder3 = 24;
			
			DataManager.totalCustomers = 31;
			
			break;
			
			case 38:
			time_total 			= 373;
			totalLevelItems 	= 85;
			DataManager.levelMaximumMoney = 1557;
			DataManager.levelTarget = 1245;
			
            juice_count = 15;
		    // tea items (code 11) first appear at level 38.
		    tea_count = 5;
			fruit_count = 11;
			salad_count = 9;
			food_count = 12;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 8;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 8;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 9;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 25;
			
			DataManager.totalCustomers = 30;
			
			break;
			
			case 39:
			time_total 			= 392;
			totalLevelItems 	= 88;
			DataManager.levelMaximumMoney = 1593;
			DataManager.levelTarget = 1274;
			
            juice_count = 18;
			tea_count = 9;
			fruit_count = 7;
			salad_count = 9;
			food_count = 8;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 10;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 9;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 5;
			customerWithOrder3 = 26;
			
			DataManager.totalCustomers = 31;
			
			break;
			
			case 40:
			time_total 			= 427;
			totalLevelItems 	= 90;
			DataManager.levelMaximumMoney = 1756;
			DataManager.levelTarget = 1404;
			
            juice_count = 19;
			tea_count = 8;
			fruit_count = 7;
			salad_count = 8;
			food_count = 11;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 14;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 7;
            candy2_count = 5;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 6;
			customerWithOrder3 = 26;

			DataManager.totalCustomers = 32;
            
			break;
			
			case 41:
			time_total 			= 395;
			totalLevelItems 	= 87;
			DataManager.levelMaximumMoney = 1648;
			DataManager.levelTarget = 1318;
			
            juice_count = 17;
			tea_count = 7;
			fruit_count = 7;
			salad_count = 9;
			food_count = 7;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 12;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 8;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 3;
			customerWithOrder3 = 27;

			DataManager.totalCustomers = 30;
            
			break;
			
			case 42:
			time_total 			= 419;
			totalLevelItems 	= 92;
			DataManager.levelMaximumMoney = 1769;
			DataManager.levelTarget = 1415;
			
            juice_count = 15;
			tea_count = 9;
			fruit_count = 9;
			salad_count = 8;
			food_count = 7;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 7;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
			candy1_count = 6;
            candy2_count = 11;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 4;
			customerWithOrder3 = 28;

			DataManager.totalCustomers = 32;
            
			break;
			
			case 43:
			time_total 			= 411;
			totalLevelItems 	= 89;
			DataManager.levelMaximumMoney = 1720;
			DataManager.levelTarget = 1376;
			
            juice_count = 20;
			tea_count = 8;
			fruit_count = 4;
			salad_count = 6;
			food_count = 5;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 10;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            // foodT3 splits first appear at level 43, and with them every food code from 0 to 7
            // can occur.
            foodT3_count = 10;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 8;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 1;
			customerWithOrder3 = 29;
			
			DataManager.totalCustomers = 30;
            
			break;
			
			case 44:
			time_total 			= 437;
			totalLevelItems 	= 94;
			DataManager.levelMaximumMoney = 1794;
			DataManager.levelTarget = 1435;
			
            juice_count = 19;
			tea_count = 9;
			fruit_count = 9;
			salad_count = 9;
			food_count = 6;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 9;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 8;
            candy2_count = 7;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 2;
			customerWithOrder3 = 30;
			
			DataManager.totalCustomers = 32;
            
			break;
			
			case 45:
			time_total 			= 446;
			totalLevelItems 	= 96;
			DataManager.levelMaximumMoney = 1912;
			DataManager.levelTarget = 1529;
			
            juice_count = 17;
			tea_count = 8;
			fruit_count = 7;
			salad_count = 8;
			food_count = 5;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 12;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 11;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 8;
            candy2_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 32;
			
			DataManager.totalCustomers = 32;
            
			break;
			
			case 46:
			time_total 			= 451;
			totalLevelItems 	= 99;
			DataManager.levelMaximumMoney = 1876;
			DataManager.levelTarget = 1500;
			
            juice_count = 19;
			tea_count = 9;
			fruit_count = 9;
			salad_count = 9;
			food_count = 7;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 8;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 9;
            candy2_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 33;
			
			DataManager.totalCustomers = 33;
            
			break;
			
			case 47:
			time_total 			= 451;
			totalLevelItems 	= 96;
            DataManager.levelMaximumMoney = 1887;
			DataManager.levelTarget = 1509;
			
            juice_count = 18;
			tea_count = 9;
			fruit_count = 9;
			salad_count = 8;
			food_count = 6;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 12;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 10;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 7;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 32;
			
			DataManager.totalCustomers = 32;
            
			break;
			
			case 48:
			time_total 			= 432;
			totalLevelItems 	= 93;
			DataManager.levelMaximumMoney = 1782;
			DataManager.levelTarget = 1425;
			
            juice_count = 19;
			tea_count = 9;
			fruit_count = 7;
			salad_count = 6;
			food_count = 15;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 6;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 8;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 6;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			
			DataManager.totalCustomers = 31;
            
			break;
			
			case 49:
			time_total 			= 405;
			totalLevelItems 	= 96;
			DataManager.levelMaximumMoney = 1743;
			DataManager.levelTarget = 1394;
			
            juice_count = 15;
			tea_count = 9;
			fruit_count = 6;
			salad_count = 6;
			food_count = 15;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 7;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 7;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 7;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 15;
            candy2_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 32;

			DataManager.totalCustomers = 32;
            
			break;
			
			case 50:
			time_total 			= 422;
			totalLevelItems 	= 93;
			DataManager.levelMaximumMoney = 1855;
			DataManager.levelTarget = 1484;
			
            juice_count = 13;
			tea_count = 7;
			fruit_count = 5;
			salad_count = 9;
			food_count = 12;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 7;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 11;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 9;
            candy2_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;

			DataManager.totalCustomers = 31;
            
			break;
			
			case 51:
			time_total 			= 452;
			totalLevelItems 	= 96;
			DataManager.levelMaximumMoney = 1969;
			DataManager.levelTarget = 1575;
			
            juice_count = 13;
			tea_count = 8;
			fruit_count = 11;
			salad_count = 8;
			food_count = 4;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 12;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 12;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 8;
            candy2_count = 8;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 32;

			DataManager.totalCustomers = 32;
            
			break;
			
			case 52:
			time_total 			= 436;
			totalLevelItems 	= 93;
			DataManager.levelMaximumMoney = 1885;
			DataManager.levelTarget = 1506;
			
            juice_count = 19;
			tea_count = 7;
			fruit_count = 5;
			salad_count = 6;
			// A total of zero splits into 0 and 0, so this level adds no code-0 or code-1 items.
			food_count = 0;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 13;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 13;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 13;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 8;
            candy2_count = 9;
			
			customerWithOrder1 = 0;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;

			DataManager.totalCustomers = 31;
            
			break;
			
			case 53:
			time_total 			= 430;
			totalLevelItems 	= 91;
			DataManager.levelMaximumMoney = 1865;
			DataManager.levelTarget = 1492;
			
            juice_count = 15;
			tea_count = 7;
			fruit_count = 4;
			salad_count = 11;
			food_count = 4;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 12;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 11;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 6;
            candy2_count = 9;
			
			// From level 53, customerWithOrder1 is non-zero again while customerWithOrder2 stays
			// zero, so custOrderNO mixes only 0s and 2s.
			customerWithOrder1 = 4;
			customerWithOrder2 = 0;
			customerWithOrder3 = 29;

			DataManager.totalCustomers = 33;
            
			break;
			
			case 54:
			time_total 			= 444;
			totalLevelItems 	= 96;
			DataManager.levelMaximumMoney = 1835;
			DataManager.levelTarget = 1468;
			
            juice_count = 18;
			tea_count = 11;
			fruit_count = 9;
			salad_count = 9;
			food_count = 0;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 12;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 9;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 8;
            candy2_count = 9;
			
			customerWithOrder1 = 3;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			
			DataManager.totalCustomers = 34;
            
			break;
			
			case 55:
			time_total 			= 415;
			totalLevelItems 	= 92;
			DataManager.levelMaximumMoney = 1797;
			DataManager.levelTarget = 1437;
			
            juice_count = 11;
			tea_count = 9;
			fruit_count = 9;
			salad_count = 9;
			food_count = 9;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 9;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 9;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 9;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 9;
            candy2_count = 9;
			
			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 30;

			DataManager.totalCustomers = 32;

			break;
			
			case 56:
			time_total 			= 450;
			totalLevelItems 	= 100;
			DataManager.levelMaximumMoney = 1970;
			DataManager.levelTarget = 1576;
			
            juice_count = 10;
			tea_count = 10;
			fruit_count = 10;
			salad_count = 10;
			food_count = 10;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 10;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 10;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 10;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 10;
            candy2_count = 10;
			
			customerWithOrder1 = 1;
			customerWithOrder2 = 0;
			customerWithOrder3 = 33;
			
			DataManager.totalCustomers = 34;
            
			break;
			
			case 57:
			time_total 			= 436;
			totalLevelItems 	= 95;
			DataManager.levelMaximumMoney = 1883;
			DataManager.levelTarget = 1506;
			
            juice_count = 18;
			tea_count = 6;
			fruit_count = 7;
			salad_count = 7;
			food_count = 6;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 11;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 9;
            candy2_count = 9;
			
			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;

			DataManager.totalCustomers = 33;
            
			break;
			
			case 58:
			time_total 			= 468;
			totalLevelItems 	= 95;
			DataManager.levelMaximumMoney = 2021;
			DataManager.levelTarget = 1616;
			
            juice_count = 15;
			tea_count = 8;
			fruit_count = 9;
			salad_count = 9;
			// A total of 1 splits into 0 food1 and 1 food2, so this level has a single code-1 item
			// and no code-0 item.
			food_count = 1;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 13;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 14;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 14;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 6;
            candy2_count = 6;
			
			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			
			DataManager.totalCustomers = 33;
            
			break;
			
			case 59:
			time_total 			= 438;
			totalLevelItems 	= 92;
			DataManager.levelMaximumMoney = 1826;
			DataManager.levelTarget = 1460;
			
            juice_count = 18;
			tea_count = 8;
			fruit_count = 9;
			salad_count = 8;
			food_count = 6;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 10;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 9;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 7;
            candy2_count = 6;
			
			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 30;
			
			DataManager.totalCustomers = 32;
            
			break;

			case 60:
			time_total 			= 464;
			totalLevelItems 	= 95;
			DataManager.levelMaximumMoney = 2020;
			DataManager.levelTarget = 1616;
			
            juice_count = 11;
			tea_count = 7;
			fruit_count = 11;
			salad_count = 11;
			food_count = 11;
            divideInto2(food_count , out food1_count , out food2_count);
            foodT1_count = 11;
            divideInto2(foodT1_count , out food1T1_count , out food2T1_count);
            foodT2_count = 11;
            divideInto2(foodT2_count , out food1T2_count , out food2T2_count);
            foodT3_count = 11;
            divideInto2(foodT3_count , out food1T3_count , out food2T3_count);
			candy1_count = 5;
            candy2_count = 6;
			
			customerWithOrder1 = 2;
			customerWithOrder2 = 0;
			customerWithOrder3 = 31;
			
			DataManager.totalCustomers = 33;
            
			break;
		}
		// The three ranges together cover every integer, so levelMaximumMoney always ends up
		// derived from levelTarget here, whatever value the case assigned. The divisor grows with
		// the level band, and integer division drops any fraction.
		if(level_fifth.selected_level <= 5)
		{
			// Level 1: target 55 gives 55 * 100 / 50 = 110.
			DataManager.levelMaximumMoney = (DataManager.levelTarget * 100)/50;
		}
		else if(level_fifth.selected_level > 5 && level_fifth.selected_level <= 35)
		{
			// Level 6: target 180 gives 18000 / 60 = 300.
			DataManager.levelMaximumMoney = (DataManager.levelTarget * 100)/60;
		}
		else if(level_fifth.selected_level > 35)
		{
			// Level 40: target 1404 gives 140400 / 70 = 2005.71, which truncates to 2005.
			DataManager.levelMaximumMoney = (DataManager.levelTarget * 100)/70;
		}
		
		// Levels 1 to 7 keep the time set by their case. Higher bands lose 30, 50 or 60 seconds.
		// Level 10: 132 - 30 = 102. Level 20: 246 - 50 = 196.
		if(level_fifth.selected_level >= 8 && level_fifth.selected_level <= 15)
		{
			time_total-=30;
		}
		else if(level_fifth.selected_level >= 16 && level_fifth.selected_level <= 30)
		{
			time_total-=50;
		}
		else if(level_fifth.selected_level >= 31)
		{
			time_total-=60;
		}
		
		// Adds a bonus stored under the PlayerPrefs key AddTimer, defaulting to 0 when the key is
		// absent. It is applied after the band reduction, so the bonus itself is never reduced.
		time_total += PlayerPrefs.GetInt("AddTimer" , 0);
		// Splits the total seconds into whole minutes and remaining seconds. 196 becomes 3 and 16;
		// 102 becomes 1 and 42. Level 60 with no bonus gives 464 - 60 = 404, which becomes 6 and
		// 44.
		DataManager.levelTimeMint = (time_total / 60);
		DataManager.levelTimeSec = (time_total % 60);
		
		// Both list builders read fields set by the switch, so they must stay after it. Their
		// relative order does not matter, because neither reads the other's list.
		SetData();
		arrangeCustomerOrderNo();
	}
}
