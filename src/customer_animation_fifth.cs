/*
 * Drives one customer's pose and patience bar every frame for a parent named customer_1 to
 * customer_4. The parent's customers_fifth.currentTym decides which of the green, yellow or red
 * bars under order/BaseHealthBar(Clone) is shown, and whether child 0 plays its normal or its sad
 * clip. The islayer flag pairs two sorting-order shifts. Update raises every SpriteRenderer under
 * child 0 by LayIncDec when the parent stands exactly at its slot from customer_generator_fifth.
 * The DecSortingLayer coroutine lowers them again once the order child is hidden.
 */
using UnityEngine;
using System.Collections;

public class customer_animation_fifth : MonoBehaviour {

	
	/// <summary>
	/// Suffix for the clip names: CustomerNo 3 plays boycharacter_anim_3 and
	/// boycharactersad_anim_3. These clips must exist on child 0's Animation.
	/// </summary>
	public int CustomerNo;
	
	/// <summary>
	/// Starts at 0, so the first shift that can happen is a lowering. After that, lowering and
	/// raising alternate, and neither repeated frames nor overlapping coroutines can apply the same
	/// shift twice.
	/// </summary>
	int islayer;
	int totalchild;
	/// <summary>
	/// Both shifts use this amount, so a lowering followed by a raise puts each sprite back where
	/// it was, for example 4 to -2 and back to 4.
	/// </summary>
	int LayIncDec = 6;
	
	/// <summary>
	/// Begins with only the green bar showing, until Update sets the bars from currentTym.
	/// </summary>
	void  Start ()
	{
		
		transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(true);
		transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
		transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// Only the four parent names below are handled, and any other name does nothing. Each branch
	/// checks the slot position first and the order child second. When both apply in one frame, the
	/// bar chosen by currentTym replaces the hiding done at the slot.
	/// </summary>
	void Update () 
	{
		
		
		//**************************** First Customer ************************
		
		if(transform.parent.name == "customer_1")
		{
			// Unity's Vector3 == allows only a tiny tolerance, so this holds once the parent has
			// reached the customer1 slot, not while it is on its way there.
			if(transform.parent.position == customer_generator_fifth.customer1.transform.position)
			{
				
				// Passing true includes inactive renderers, so hidden parts get the same offset as
				// visible ones and stay in step when they are shown.
				Component[] sprite = transform.GetChild(0).GetComponentsInChildren(typeof(SpriteRenderer), true);
				
				if(sprite != null && islayer == 1)
				{
					
					// Cleared before the loop, so later frames at the slot skip the raise until
					// DecSortingLayer has lowered the sprites again.
					islayer = 0;
					foreach(SpriteRenderer sp in sprite)
					{
						sp.sortingOrder = sp.sortingOrder + LayIncDec;
					}
					
				}
				
				// At the slot all bars are hidden. If order is active, the block below shows one
				// again in the same frame.
				transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
			}
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				
				// Thresholds: above 60 shows green with the normal clip, at most 60 but above 20
				// shows yellow, and 20 or less shows red with the sad clip. For example, 61 is
				// green, 60 is yellow and 20 is red.
				if(transform.parent.GetComponent<customers_fifth>().currentTym > 60)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
					
					// Stops the sad clip in case the red branch started it on an earlier frame.
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
					
				}
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 60 && transform.parent.GetComponent<customers_fifth>().currentTym > 20)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
					
				}
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 20)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(true);
					
					// The reverse of the other branches: the normal clip stops and the sad one
					// plays. DecSortingLayer later checks for the sad clip when choosing its
					// delay.
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharacter_anim_"+CustomerNo);		
					transform.GetChild(0).GetComponent<Animation>().Play("boycharactersad_anim_"+CustomerNo);
					
				}
				
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				// Started on every frame while order is hidden, so several coroutines can overlap.
				// islayer lets only the first one to finish lower the sprites.
				StartCoroutine("DecSortingLayer");
			}
		}
		
		
		//****************************KIOSK 2   Customer 2 **********************************
		
		else if(transform.parent.name == "customer_2")
		{
			// Same steps as customer_1, checked against customer_generator_fifth.customer2's
			// position.
			if(transform.parent.position == customer_generator_fifth.customer2.transform.position)
			{
				
				Component[] sprite = transform.GetChild(0).GetComponentsInChildren(typeof(SpriteRenderer), true);
				
				if(sprite != null && islayer == 1)
				{
					
					islayer = 0;
					foreach(SpriteRenderer sp in sprite)
					{
						sp.sortingOrder = sp.sortingOrder + LayIncDec;
					}
					
				}
				
				transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
			}
			
			// The bar and clip choice uses the same thresholds as customer_1.
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				
				if(transform.parent.GetComponent<customers_fifth>().currentTym > 60)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
				}
				
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 60 && transform.parent.GetComponent<customers_fifth>().currentTym > 20)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
					
				}
				
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 20)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(true);
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharacter_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharactersad_anim_"+CustomerNo);
					
				}
				
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				
				// Overlapping coroutines are handled by the islayer check, as for customer_1.
				StartCoroutine("DecSortingLayer");
			}
			
		}
		
		
		//**************************** KIOSK 3   Customer 3 **********************************
		
		else if(transform.parent.name == "customer_3")
		{
			// Same steps as customer_1, checked against the customer3 slot.
			if(transform.parent.position == customer_generator_fifth.customer3.transform.position)
			{
				
				Component[] sprite = transform.GetChild(0).GetComponentsInChildren(typeof(SpriteRenderer), true);
				if(sprite != null && islayer == 1)
				{
					
					islayer = 0;
					foreach(SpriteRenderer sp in sprite)
					{
						sp.sortingOrder = sp.sortingOrder + LayIncDec;
					}
					
				}
				
				transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
			}
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				
				if(transform.parent.GetComponent<customers_fifth>().currentTym > 60)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
					
				}
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 60 && transform.parent.GetComponent<customers_fifth>().currentTym > 20)
				{
					
					// Here the clip switch comes before the bar change. Both happen in the same
					// Update, so the frame drawn is the same.
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
					
					
				}
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 20)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(true);
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharacter_anim_"+CustomerNo); 
					transform.GetChild(0).GetComponent<Animation>().Play("boycharactersad_anim_"+CustomerNo);
					
				}
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				
				StartCoroutine("DecSortingLayer");
			}
			
		}
		
		//**************************** KIOSK 4   Customer 4 **********************************
		
		else if(transform.parent.name == "customer_4")
		{
			// Same steps as customer_1, checked against the customer4 slot.
			if(transform.parent.position == customer_generator_fifth.customer4.transform.position)
			{
				
				Component[] sprite = transform.GetChild(0).GetComponentsInChildren(typeof(SpriteRenderer), true);
				
				if(sprite != null && islayer == 1)
				{
					
					islayer = 0;
					foreach(SpriteRenderer sp in sprite)
					{
						sp.sortingOrder = sp.sortingOrder  + LayIncDec;
					}
					
				}
				
				transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
				transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
			}
			
			
			if(transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				
				if(transform.parent.GetComponent<customers_fifth>().currentTym > 60)
				{
					
					// The clip is switched before the bars here, with the same result within the
					// frame.
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
				}
				
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 60 && transform.parent.GetComponent<customers_fifth>().currentTym > 20)
				{
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharactersad_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharacter_anim_"+CustomerNo);
					
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(true);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(false);
					
				}
				
				else if(transform.parent.GetComponent<customers_fifth>().currentTym <= 20)
				{
					
					transform.parent.Find("order/BaseHealthBar(Clone)/GreenFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/YellowFrontBar").gameObject.SetActive(false);
					
					transform.parent.Find("order/BaseHealthBar(Clone)/RedFrontBar").gameObject.SetActive(true);
					
					transform.GetChild(0).GetComponent<Animation>().Stop("boycharacter_anim_"+CustomerNo);
					transform.GetChild(0).GetComponent<Animation>().Play("boycharactersad_anim_"+CustomerNo);
					
				}
				
			}
			else if(!transform.parent.transform.FindChild("order").gameObject.activeSelf)
			{
				
				// Same overlapping-coroutine handling as the other customers.
				StartCoroutine("DecSortingLayer");
			}
		}
	}

	/// <summary>
	/// Lowers the sprites by LayIncDec once, after a delay that depends on which clip is playing.
	/// </summary>
	IEnumerator DecSortingLayer()
	{
		
		// Waits 1.4 seconds if the sad or the happy clip is playing when the coroutine starts, so
		// the lowering lands after it. Otherwise it waits zero seconds.
		if(transform.GetChild(0).GetComponent<Animation>().IsPlaying("boycharactersad_anim_"+CustomerNo)   ||   transform.GetChild(0).GetComponent<Animation>().IsPlaying("boycharacterhappy_anim_"+CustomerNo))
		{
			
			yield return new WaitForSeconds(1.4f);
		}
		else
		{

			yield return new WaitForSeconds(0);
		}
		
		
		Component[] sprite = transform.GetChild(0).GetComponentsInChildren(typeof(SpriteRenderer), true);
		
		// islayer 0 means the sprites are not yet lowered. Setting it to 1 before the loop makes
		// later coroutines skip, and lets Update raise the sprites again at the slot.
		if(sprite != null && islayer == 0)
		{
			
			islayer = 1;
			foreach(SpriteRenderer sp in sprite)
			{
				sp.sortingOrder = sp.sortingOrder - LayIncDec;
			}
			
		}
	}
}
