/*
 * Builds a customer's order at Start. It reads how many items the customer wants and which items
 * they are from lists on levelLoader's DataEntry_fifth, then places a copy of each item at the
 * order1 to order3 child points. findOrderItemsNo must run first, because the count it sets
 * decides how often generateOrder_mode1 repeats. Both methods take entries off the front of the
 * shared lists, so each customer uses the next values in turn.
 */
using UnityEngine;



public class customerOrder_fifth : MonoBehaviour {

	public static int totalLevelItems=0;
	GameObject order_1;

	int orderedItemCount;
	int totalItems;
	int customerOrderItemCount;
	GameObject[] all_Item;

	GameObject orderItem1;
	GameObject orderItem2;
	GameObject orderItem3;

	private static byte firstTymOrder = 0;

	DataEntry_fifth levelData;

	
	// Use this for initialization
	void  Start () 
	{
		transform.Find("BaseHealthBar(Clone)").transform.localPosition = new Vector3(-0.43f,-0.82f,0);

		levelData = GameObject.Find ("levelLoader").GetComponent<DataEntry_fifth>();

		findOrderItemsNo();
		
		generateOrder_mode1();
		
	}
	
	void findOrderItemsNo()
	{
		// With an empty list the count keeps its default 0, which still gives one item below.
		if(levelData.custOrderNO.Count > 0)
		{
			
			// When IsTutorial is false the count is forced to 0, giving one item. The front entry
			// is removed either way.
			if(!PlayerPrefsX.GetBool("IsTutorial"))
			{
				customerOrderItemCount = 0;
			}
			else if(PlayerPrefsX.GetBool("IsTutorial"))
			{
				customerOrderItemCount = levelData.custOrderNO[0];
			}
			
			levelData.custOrderNO.RemoveAt(0);
		}
		
	}
	
	void generateOrder_mode1()
	{
		
		int t=0;
		// The next index is taken off itemsArray even when a branch below ignores it. An empty
		// list gives 0.
		if(levelData.itemsArray.Count > 0)
		{
			t= levelData.itemsArray[0];
			levelData.itemsArray.RemoveAt(0);
		}
		else
		{
			t = 0;
		}
		
		// Places count+1 items: a count of 2 recurses at 1 and 0 and stops at -1, so three calls
		// run.
		customerOrderItemCount--;
		
		// With IsTutorial false, TutorialValue 5 or 6 forces item 0 and 10 or 11 forces item 10.
		// Any other value places nothing.
		if(!PlayerPrefsX.GetBool("IsTutorial") && (Tutorial_fifth.TutorialValue == 5   ||   Tutorial_fifth.TutorialValue == 6))
		{
			item_order_no(0);
		}
		else if(!PlayerPrefsX.GetBool("IsTutorial") && (Tutorial_fifth.TutorialValue == 10   ||   Tutorial_fifth.TutorialValue == 11))
		{
			item_order_no(10);
		}
		else if(PlayerPrefsX.GetBool("IsTutorial"))
		{
			item_order_no(t);
		}
		
		
		if(customerOrderItemCount >= 0)
		{
			generateOrder_mode1();
		}
		else
		{

			return;
		}
	}
	
	/// <summary>
	/// Fills the first empty slot of three; i indexes levelData.all_Item and must be in range. The
	/// copy keeps the prefab's name, so later lookups by name see no "(Clone)" suffix.
	/// </summary>
	void item_order_no(int i)
	{
		if(orderItem1 == null)
		{
			orderItem1 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem1.transform.position = transform.FindChild("order1").gameObject.transform.position;
			orderItem1.transform.parent = transform;
			orderItem1.name  = levelData.all_Item[i].name;
			orderItem1.GetComponent<SpriteRenderer>().sortingOrder=2;
		}
		else if(orderItem1 != null && orderItem2 == null)
		{
			orderItem2 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem2.transform.position = transform.FindChild("order2").gameObject.transform.position;
			
			orderItem2.transform.parent = transform;
			orderItem2.GetComponent<SpriteRenderer>().sortingOrder=2;
			orderItem2.name  = levelData.all_Item[i].name;
		}
		else if(orderItem1 != null && orderItem2 != null && orderItem3 == null)
		{
			
			orderItem3 = Instantiate(levelData.all_Item[i]) as GameObject;
			orderItem3.transform.position = transform.FindChild("order3").gameObject.transform.position;
			
			orderItem3.transform.parent = transform;
			orderItem3.GetComponent<SpriteRenderer>().sortingOrder=2;
			orderItem3.name  = levelData.all_Item[i].name;
		}
	}
	
}
