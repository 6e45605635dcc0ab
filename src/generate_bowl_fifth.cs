/*
 * Keeps fruit bowls standing in up to three places, with the count taken from the stored
 * saladFruitBowl_fifth value. Each frame, a bowl whose static reference is null, never made or
 * destroyed, is instantiated again from bowl_p. It is parented to this object and given its
 * place's position, scale and sorting order, so a used bowl is replaced on the next frame.
 */
using UnityEngine;

public class generate_bowl_fifth : MonoBehaviour {
	public static GameObject bowl1, bowl2, bowl3;
	GameObject place1, place2, place3;
	public GameObject bowl_p;
	void Start () {
		place1=GameObject.Find("SaladData/Places/place1");
		place2=GameObject.Find("SaladData/Places/place2");
		place3=GameObject.Find("SaladData/Places/place3");
	}

	
	void Update () {

			// With saladFruitBowl_fifth at 2, bowls 1 and 2 are kept and bowl 3 is never made.
			if(bowl1==null)
			{
				if(PlayerPrefs.GetInt("saladFruitBowl_fifth")>=1)
				{
					bowl1=Instantiate(bowl_p)as GameObject;
					bowl1.transform.position = place1.transform.position;
					bowl1.transform.localScale = place1.transform.localScale;
					bowl1.transform.parent = transform;
				    bowl1.GetComponent<SpriteRenderer>().sortingOrder= place1.GetComponent<SpriteRenderer>().sortingOrder;
				}
			}

			if(bowl2==null)
			{
				if(PlayerPrefs.GetInt("saladFruitBowl_fifth")>=2)
			{
					bowl2=Instantiate(bowl_p)as GameObject;
					bowl2.transform.position = place2.transform.position;
					bowl2.transform.localScale = place2.transform.localScale;
					bowl2.transform.parent = transform;
					bowl2.GetComponent<SpriteRenderer>().sortingOrder= place2.GetComponent<SpriteRenderer>().sortingOrder;
			}
			}

			if(bowl3==null)
			{
				if(PlayerPrefs.GetInt("saladFruitBowl_fifth")>=3)
			{
					bowl3=Instantiate(bowl_p)as GameObject;
					bowl3.transform.position = place3.transform.position;
					bowl3.transform.localScale = place3.transform.localScale;
					bowl3.transform.parent = transform;
					bowl3.GetComponent<SpriteRenderer>().sortingOrder= place3.GetComponent<SpriteRenderer>().sortingOrder;
			}
			}
	}
}
