/*
 * Spawns up to four customer characters into fixed counter slots, walks them in and out, and
 * tracks how many of the level's customers have appeared. Start shuffles eight prefab indices and
 * then either launches a staggered spawn sequence or waits for tutorial steps, depending on the
 * IsTutorial preference. Each generate coroutine instantiates one customer on a random side of the
 * screen for its slot. Update treats each slot object's tag ("filled", "empty", "customerDone") as
 * that customer's state: walking in, showing the order, walking out to the opposite side, and
 * being destroyed. With IsTutorial set, a destroyed customer restarts the slot's generator, so
 * customers keep coming until currentNoOfCustomers reaches DataManager.totalCustomers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class customer_generator_fifth : MonoBehaviour
{
	/// <summary>
	/// Slot markers found in Start. Each tag is read as the state of the customer assigned to that
	/// slot, and each position is where that customer stops to order.
	/// </summary>
	public static GameObject customer1;
	public static GameObject customer2;
	public static GameObject customer3;
	public static GameObject customer4;

	/// <summary>
	/// Spawned customers still in play; each generator adds its instance and Update removes it when
	/// it leaves or is marked done.
	/// </summary>
	public static List<GameObject> CustomerList;
	public static List<GameObject> OrderList;
	
	/// <summary>
	/// Spawned instances, one per slot. They are never set to null by hand; after Destroy takes
	/// effect, Unity's overloaded equality reports them as null, which is what marks a slot free.
	/// </summary>
	private GameObject customer_1,customer_2,customer_3,customer_4;
	private GameObject CustomerImg;
	
	/// <summary>
	/// Guards so Update starts each step-triggered generator only once.
	/// </summary>
	private bool onetime1=false,onetime2=false,onetime3=false;
	private static byte once=1,once2=1;
	private Vector3 initial_postion;
	/// <summary>
	/// The two spawn x values; a customer enters at one and leaves toward the other.
	/// </summary>
	private int[] initial_x;
	
	/// <summary>
	/// Per-slot spawn point, mirrored right after the spawn, so from then on it holds the exit
	/// point the customer walks to when leaving.
	/// </summary>
	private Vector3 customerPos1,customerPos2,customerPos3,customerPos4;
	
	private List<int> ForArray;
	
	/// <summary>
	/// Customers started this level, compared with DataManager.totalCustomers both to stop spawning
	/// and to detect the end.
	/// </summary>
	int currentNoOfCustomers=0;
	
	/// <summary>
	/// Index into RandomArray for the next prefab; Update wraps it back to 0 when it reaches 8.
	/// </summary>
	public static int characterImgNo=0;
	private int[] customerRandomeImg;
	/// <summary>
	/// Random permutation of 0..7 giving the prefab order, so the first eight spawns all use
	/// different prefabs; custPrefab therefore needs at least eight entries.
	/// </summary>
	private int[] RandomArray;

	public GameObject customerLeft_lbl;
	
	private GameObject dollar1;
	private GameObject doll_anim;
	private GameObject ovenAnim1,ovenAnim2;
	private	GameObject rawMaterial;
	private GameObject panelPizzaTut;
	private GameObject rawMaterial2;
	private GameObject tut_inGame;
	private GameObject ice_Scoop;
	private GameObject tymBar_tut;

	public static bool regenerateCustomers=false;
	/// <summary>
	/// Rises with every spawn like currentNoOfCustomers, but is not reset when allCustomersDone
	/// fires.
	/// </summary>
	public static int total_customer_generated=0;
	
	public GameObject[] custPrefab;
	
	/// <summary>
	/// Set by Update once every customer has been spawned and all four slots are clear again.
	/// </summary>
	public static bool allCustomersDone=false;

	public static GameObject CashLabel_1;
	public static GameObject CashLabel_2;
	public static GameObject CashLabel_3;
	
	void Start ()
	{
		// Statics outlive this component across scene loads, so Start resets them all.
		CustomerList=new List<GameObject>();
		OrderList=new List<GameObject>();
		
		ForArray=new List<int>();
		
		allCustomersDone=false;
		
		once=1;
		once2=1;
		
		currentNoOfCustomers=0;
		total_customer_generated=0;
		regenerateCustomers=false;
		
		RandomArray=new int[8]{-1,-1,-1,-1,-1,-1,-1,-1};
		
		for(int i=0;i<8;i++)
		{
			ForArray.Add(i);
		}
		
		int a;
		
		// At step i the pool holds i+1 values, and Random.Range(0,i+1) excludes its max for ints,
		// so the index is always valid. For example, at i=7 picking a=2 stores 2 in RandomArray[7]
		// and leaves seven values for i=6.
		for(int i=RandomArray.Length-1;i>=0;i--)
		{
			a=Random.Range(0,i+1);
			RandomArray[i]=ForArray[a];
			ForArray.RemoveAt(a);
		}
		
		customerRandomeImg=new int[8]{1,2,3,4,5,6,7,8};
		characterImgNo=0;

		// These slot objects must exist and be active when Start runs, because Update and the
		// generators use them without null checks.
		customer1=GameObject.Find("customer3_1");
		customer2=GameObject.Find("customer3_2");
		customer3=GameObject.Find("customer3_3");
		customer4=GameObject.Find("customer4");
		
		CustomerImg=GameObject.Find("customers_img");
		
		initial_x=new int[2]{-14,14};
		
		// With IsTutorial set, spawning starts at once through the staggered sequence. Otherwise
		// the flags are cleared and Update starts spawning at tutorial steps 5 and 10.
		if(PlayerPrefsX.GetBool("IsTutorial"))
		{
			StartCoroutine("generate_customer");
			onetime3=true;
		}
		else if(!PlayerPrefsX.GetBool("IsTutorial"))
		{
			onetime3=false;
			onetime1=false;
			onetime2=false;
		}

		// Cash labels are looked up by their path under CashCharges and hidden at level start.
		CashLabel_1=GameObject.Find("CashCharges/charge_1");
		CashLabel_2=GameObject.Find("CashCharges/charge_2");
		CashLabel_3=GameObject.Find("CashCharges/charge_3");

		CashLabel_1.SetActive(false);
		CashLabel_2.SetActive(false);
		CashLabel_3.SetActive(false);
	}
	
	void Update()
	{
		// Nothing moves or spawns until the tutorial value reaches 5.
		if(Tutorial_fifth.TutorialValue<5)
		{
			return;
		}

		// In the step-driven flow slot 2 is filled first (step 5) and slot 1 later (step 10);
		// their arrival branches below advance the step to 6 and 11.
		if(!PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue==5 && onetime1==false)
		{
			StartCoroutine("generate_customer2");
			
			onetime1=true;
		}
		
		if(!PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue==10 && onetime2==false)
		{
			StartCoroutine("generate_customer1");
			onetime2=true;
		}

		if(PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue==20 && onetime3==false)
		{
			StartCoroutine("generate_customer");
			onetime3=true;
		}
		
		// Stops every generator by name once the level ends or time runs out; customers already on
		// screen keep moving.
		if(loadLevels_fifth.isLevelComplete==true || DataManager.isTimeOut==true)
		{
			StopCoroutine("generate_customer");
			
			StopCoroutine("generate_customer1");
			StopCoroutine("generate_customer2");
			StopCoroutine("generate_customer3");
			StopCoroutine("generate_customer4");
		}
		
		// Wrapping reuses the shuffled order from its start, so the ninth customer gets the same
		// prefab as the first.
		if(characterImgNo==8)
		{
			characterImgNo=0;
		}
		
		// All customers created and no instance left in any slot. Resetting the count makes the
		// condition false on later frames.
		if(loadLevels_fifth.isLevelComplete==false && DataManager.isTimeOut==false &&
			currentNoOfCustomers==DataManager.totalCustomers && customer_1==null &&
			customer_2==null && customer_3==null && customer_4==null)
		{
			allCustomersDone=true;
			currentNoOfCustomers=0;
		}
		
		// Per-slot state machine, skipped while the store screen is open. Each customer walks in
		// at 9 units per second while its slot is filled and shows its order once on arrival. When
		// the slot is empty it walks out at 13 units per second and is destroyed at the exit. A
		// done customer's exit starts after a delay.
		if(loadLevels_fifth.isStoreOpenInGamePlay==false)
		{
			if(customer_1!=null)
			{
				if(customer_1.transform.position!=customer1.transform.position && customer1.tag=="filled")
				{
					// MoveTowards returns the target itself once within one step, so the equality
					// test in the next branch becomes true on arrival.
					customer_1.transform.position=Vector3.MoveTowards(customer_1.transform.position,customer1.transform.position,Time.deltaTime*9f);
				}
				else if(customer_1.transform.position==customer1.transform.position && customer1.tag=="filled" && 
					customer_1.transform.FindChild("order").gameObject.activeSelf==false)
				{
					CustomerImg.GetComponent<Animation>().Play("button8");

					customer_1.transform.Find("order").gameObject.SetActive(true);
					
					if(Tutorial_fifth.TutorialValue==10 && !PlayerPrefsX.GetBool("IsTutorial"))
					{
						Tutorial_fifth.TutorialValue=11;
					}
				}
				else if(customer1.tag=="empty" && customer_1.transform.position!=customerPos1)
				{
					customer_1.transform.position=Vector3.MoveTowards(customer_1.transform.position,customerPos1,Time.deltaTime*13f);
					
					customer_1.transform.Find("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
				}
				else if(customer1.tag=="empty" && customer_1.transform.position==customerPos1)
				{
					// The destroy takes effect after this frame, after which customer_1 compares
					// equal to null and this block is skipped. In the IsTutorial flow the
					// generator then refills the slot after its 1-second wait.
					Destroy(customer_1,0f);
					
					CustomerList.Remove(customer_1);
					
					if(PlayerPrefsX.GetBool("IsTutorial"))
					{
						StartCoroutine("generate_customer1");
					}
				}
				else if(customer1.tag=="customerDone" && customer_1.transform.position!=customerPos1)
				{
					// Started again on every frame this branch holds. Each run moves the customer
					// one step after 1.4 seconds, so the walk out begins after that delay.
					StartCoroutine("waitsometime1");
					
					CustomerList.Remove(customer_1);
				}
			}
			
			if(customer_2!=null)
			{
				if(customer_2.transform.position!=customer2.transform.position && customer2.tag=="filled")
				{
					customer_2.transform.position=Vector3.MoveTowards(customer_2.transform.position,customer2.transform.position,Time.deltaTime*9f);
				}
				else if(customer_2.transform.position==customer2.transform.position && customer2.tag=="filled" && 
					customer_2.transform.FindChild("order").gameObject.activeSelf==false)
				{
					CustomerImg.GetComponent<Animation>().Play("button8");

					customer_2.transform.Find("order").gameObject.SetActive(true);
					
					if(Tutorial_fifth.TutorialValue==5 && !PlayerPrefsX.GetBool("IsTutorial"))
					{
						Tutorial_fifth.TutorialValue=6;
					}
				}
				else if(customer2.tag=="empty" && customer_2.transform.position!=customerPos2)
				{
					customer_2.transform.position=Vector3.MoveTowards(customer_2.transform.position,customerPos2,Time.deltaTime*13f);
					
					customer_2.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
				}
				else if(customer2.tag=="empty" && customer_2.transform.position==customerPos2)
				{
					Destroy(customer_2,0f);
					
					CustomerList.Remove(customer_2);
					
					if(PlayerPrefsX.GetBool("IsTutorial"))
					{
						StartCoroutine("generate_customer2");
					}
				}
				else if(customer2.tag=="customerDone" && customer_2.transform.position!=customerPos2)
				{
					StartCoroutine("waitsometime2");
					
					CustomerList.Remove(customer_2);
				}
			}
			
			if(customer_3!=null)
			{
				if(customer_3.transform.position!=customer3.transform.position && customer3.tag=="filled")
				{
					customer_3.transform.position=Vector3.MoveTowards(customer_3.transform.position,customer3.transform.position,Time.deltaTime*9f);
				}
				else if(customer_3.transform.position==customer3.transform.position && customer3.tag=="filled" && 
					customer_3.transform.FindChild("order").gameObject.activeSelf==false)
				{
					CustomerImg.GetComponent<Animation>().Play("button8");

					customer_3.transform.Find("order").gameObject.SetActive(true);
				}
				else if(customer3.tag=="empty" && customer_3.transform.position!=customerPos3)
				{
					customer_3.transform.position=Vector3.MoveTowards(customer_3.transform.position,customerPos3,Time.deltaTime*13f);
					
					customer_3.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
				}
				else if(customer3.tag=="empty" && customer_3.transform.position==customerPos3)
				{
					Destroy(customer_3,0f);
					
					CustomerList.Remove(customer_3);
					
					// Slot 3 is refilled only above level 4, matching the check in
					// generate_customer.
					if(PlayerPrefsX.GetBool("IsTutorial") && level_fifth.selected_level>4)
					{
						StartCoroutine("generate_customer3");
					}
				}
				else if(customer3.tag=="customerDone" && customer_3.transform.position!=customerPos3)
				{
					StartCoroutine("waitsometime3");
					
					CustomerList.Remove(customer_3);
				}
			}
			
			if(customer_4!=null)
			{
				if(customer_4.transform.position!=customer4.transform.position && customer4.tag=="filled")
				{
					customer_4.transform.position=Vector3.MoveTowards(customer_4.transform.position,customer4.transform.position,Time.deltaTime*9f);
				}
				else if(customer_4.transform.position==customer4.transform.position && customer4.tag=="filled" && 
					customer_4.transform.FindChild("order").gameObject.activeSelf==false)
				{
					CustomerImg.GetComponent<Animation>().Play("button8");

					customer_4.transform.Find("order").gameObject.SetActive(true);
				}
				else if(customer4.tag=="empty" && customer_4.transform.position!=customerPos4)
				{
					customer_4.transform.position=Vector3.MoveTowards(customer_4.transform.position,customerPos4,Time.deltaTime*13f);
					
					customer_4.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
				}
				else if(customer4.tag=="empty" && customer_4.transform.position==customerPos4)
				{
					Destroy(customer_4,0f);
					
					CustomerList.Remove(customer_4);
					
					// Slot 4 is refilled regardless of IsTutorial or level.
					StartCoroutine("generate_customer4");
				}
				else if(customer4.tag=="customerDone" && customer_4.transform.position!=customerPos4)
				{
					// Unlike the other slots, this instance stays in CustomerList until it is
					// destroyed at the exit.
					StartCoroutine("waitsometime4");
				}
			}
		}
	}
	
	/// <summary>
	/// After 1.4 seconds, moves slot 1's customer one frame's step toward its exit and plays the
	/// idle animation; repeated starts from Update make up the full walk. The null check covers a
	/// customer destroyed during the wait.
	/// </summary>
	IEnumerator waitsometime1()
	{
		yield return new WaitForSeconds(1.4f);
		
		if(customer_1!=null)
		{
			customer_1.transform.position=Vector3.MoveTowards(customer_1.transform.position,customerPos1,Time.deltaTime*13f);
			
			customer_1.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
		}
	}
	
	IEnumerator waitsometime2()
	{
		yield return new WaitForSeconds(1.4f);
		
		if(customer_2!=null)
		{
			customer_2.transform.position=Vector3.MoveTowards(customer_2.transform.position,customerPos2,Time.deltaTime*13f);
			
			customer_2.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
		}
	}
	
	IEnumerator waitsometime3()
	{
		yield return new WaitForSeconds(1.4f);
		
		if(customer_3!=null)
		{
			customer_3.transform.position=Vector3.MoveTowards(customer_3.transform.position,customerPos3,Time.deltaTime*13f);
			
			customer_3.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
		}
	}
	
	IEnumerator waitsometime4()
	{
		yield return new WaitForSeconds(1.4f);
		
		if(customer_4!=null)
		{
			customer_4.transform.position=Vector3.MoveTowards(customer_4.transform.position,customerPos4,Time.deltaTime*13f);
			
			customer_4.transform.FindChild("customerImg").GetChild(0).GetComponent<Animation>().Play("Normal_1");
		}
	}

	/// <summary>
	/// Staggered opening with IsTutorial set: generate_customer1 starts at 1 s and adds its own 1 s
	/// wait, so customer 1 appears at about 2 s. Customer 2 appears at about 7 s (4 s + 3 s).
	/// Customer 3 appears at about 16 s (9 s + 7 s), and only above level 4.
	/// </summary>
	IEnumerator generate_customer()
	{
		yield return new WaitForSeconds(1f);

		StartCoroutine("generate_customer1");
		yield return new WaitForSeconds(3f);

		StartCoroutine("generate_customer2");
		yield return new WaitForSeconds(5f);
		
		if(level_fifth.selected_level>4)
		{
			StartCoroutine("generate_customer3");
		}
		
		StopCoroutine("generate_customer");
	}

	/// <summary>
	/// The wait depends on the flow: 0.1 s at tutorial step 10, 1 s with IsTutorial set, none
	/// otherwise. The count and label are updated before the slot check, so a call that finds the
	/// slot taken still uses up one customer.
	/// </summary>
	IEnumerator generate_customer1()
	{
		if(!PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue==10)
		{
			yield return new WaitForSeconds(0.1f);
		}
		else if(PlayerPrefsX.GetBool("IsTutorial"))
		{
			yield return new WaitForSeconds(1f);
		}
		
		if(currentNoOfCustomers<DataManager.totalCustomers)
		{
			total_customer_generated++;
			
			currentNoOfCustomers++;
			// Remaining customers; for example, with a total of 10 the label shows 7 after the
			// third spawn.
			customerLeft_lbl.GetComponent<UILabel>().text=(DataManager.totalCustomers-currentNoOfCustomers).ToString();
			
			if(customer1.tag=="empty")
			{
				// If the slot's tag is empty but an instance still exists, that instance is only
				// repositioned and the tag stays empty.
				if(customer_1==null)
				{
					customer1.tag="filled";
					
					customer_1=(GameObject)Instantiate(custPrefab[RandomArray[characterImgNo]]);
					
					CustomerList.Add(customer_1);
					
					customer_1.transform.name="customer_1";
					
					characterImgNo++;
				}
				
				// Int Random.Range excludes its max, so x is 0 or 1 and the customer spawns at
				// x=-14 or x=14.
				int x=Random.Range(0, initial_x.Length);
				
				customerPos1=new Vector3(initial_x[x],1.89f,0f);

				customer_1.transform.position=customerPos1;
				
				customer_1.transform.FindChild("order").gameObject.SetActive(false);
				customer_1.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				// Setting the parent keeps the world position just assigned.
				customer_1.transform.parent=this.transform;
				
				// Flips to the exit, so a customer spawned at x=-14 later leaves toward x=14, and
				// vice versa.
				customerPos1=new Vector3(-customerPos1.x,customerPos1.y,customerPos1.z);
			}
			
			StopCoroutine("generate_customer1");
			
		}
		else
		{
			StopCoroutine("generate_customer1");
		}
	}
	
	/// <summary>
	/// Same steps as generate_customer1 for slot 2, but only when the slot's tag is empty and it
	/// has no instance. It waits 0.1 s at tutorial step 5 and 3 s with IsTutorial set.
	/// </summary>
	IEnumerator generate_customer2()
	{
		if(!PlayerPrefsX.GetBool("IsTutorial") && Tutorial_fifth.TutorialValue==5)
		{
			yield return new WaitForSeconds(0.1f);
		}
		else if(PlayerPrefsX.GetBool("IsTutorial"))
		{
			yield return new WaitForSeconds(3f);
		}
		
		if(currentNoOfCustomers<DataManager.totalCustomers)
		{
			total_customer_generated++;
			
			currentNoOfCustomers++;
			customerLeft_lbl.GetComponent<UILabel>().text=(DataManager.totalCustomers-currentNoOfCustomers).ToString();
			
			if(customer2.tag=="empty" && customer_2==null)
			{
				customer2.tag="filled";
				
				customer_2=(GameObject)Instantiate(custPrefab[RandomArray[characterImgNo]]);
				
				CustomerList.Add(customer_2);
				
				customer_2.transform.name="customer_2";
				
				characterImgNo++;
				
				int x=Random.Range(0, initial_x.Length);
				
				customerPos2=new Vector3(initial_x[x],1.89f,0f);

				customer_2.transform.position=customerPos2;
				
				customer_2.transform.FindChild("order").gameObject.SetActive(false);
				customer_2.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				customer_2.transform.parent=this.transform;

				customerPos2=new Vector3(-customerPos2.x,customerPos2.y,customerPos2.z);
			}
			
			StopCoroutine("generate_customer2");
		}
		else
		{
			StopCoroutine("generate_customer2");
		}
	}
	
	/// <summary>
	/// Always waits 7 seconds before checking the count, then fills slot 3 the same way.
	/// </summary>
	IEnumerator generate_customer3()
	{
		yield return new WaitForSeconds(7f);
		
		if(currentNoOfCustomers<DataManager.totalCustomers)
		{
			total_customer_generated++;
			
			currentNoOfCustomers++;
			customerLeft_lbl.GetComponent<UILabel>().text=(DataManager.totalCustomers-currentNoOfCustomers).ToString();
			
			if(customer3.tag=="empty" && customer_3==null)
			{
				customer3.tag="filled";
				
				customer_3=(GameObject)Instantiate(custPrefab[RandomArray[characterImgNo]]);
				
				CustomerList.Add(customer_3);
				
				customer_3.transform.name="customer_3";
				
				characterImgNo++;
				
				int x=Random.Range(0, initial_x.Length);
				
				customerPos3=new Vector3(initial_x[x],1.89f,0f);
				
				customer_3.transform.position=customerPos3;
				
				customer_3.transform.FindChild("order").gameObject.SetActive(false);
				customer_3.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				customer_3.transform.parent=this.transform;
				
				customerPos3=new Vector3(-customerPos3.x,customerPos3.y,customerPos3.z);
			}
			
			StopCoroutine("generate_customer3");
		}
		else
		{
			StopCoroutine("generate_customer3");
		}
	}
	
	/// <summary>
	/// Always waits 5 seconds, then fills slot 4 the same way; this is the delay between a slot 4
	/// customer leaving and the next one arriving.
	/// </summary>
	IEnumerator generate_customer4()
	{
		yield return new WaitForSeconds(5f);
		
		if(currentNoOfCustomers<DataManager.totalCustomers)
		{
			total_customer_generated++;
			
			currentNoOfCustomers++;
			customerLeft_lbl.GetComponent<UILabel>().text=(DataManager.totalCustomers-currentNoOfCustomers).ToString();
			
			if(customer4.tag=="empty" && customer_4==null)
			{
				customer4.tag="filled";
				
				customer_4=(GameObject)Instantiate(custPrefab[RandomArray[characterImgNo]]);
				
				CustomerList.Add(customer_4);
				
				customer_4.transform.name="customer_4";
				
				characterImgNo++;

				int x=Random.Range(0, initial_x.Length);
				
				customerPos4=new Vector3(initial_x[x],1.89f,0f);
				
				customer_4.transform.position=customerPos4;
				
				customer_4.transform.FindChild("order").gameObject.SetActive(false);
				customer_4.transform.FindChild("customerPayment").gameObject.SetActive(false);
				
				customer_4.transform.parent=this.transform;
				
				customerPos4=new Vector3(-customerPos4.x,customerPos4.y,customerPos4.z);
			}
			
			StopCoroutine("generate_customer4");
		}
		else
		{
			StopCoroutine("generate_customer4");
		}
	}
}
