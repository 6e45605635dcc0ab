/*
 * Keeps one topping object present on each bought topping slot. Every frame, a slot named
 * topping1, topping2 or topping3 creates a new topping from topping_P when its bought flag is set
 * and its spawned topping is missing. A topping removed or destroyed elsewhere therefore reappears
 * on the next frame.
 */
using UnityEngine;

public class mainToppings_fifth : MonoBehaviour {
	public Sprite toppingImg;
	GameObject topping1, topping2, topping3;
	public GameObject topping_P;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only the branch matching the object's own name can run. The null check stops a second
		// copy while one exists.
		if (transform.name == "topping1" && PlayerPrefsX.GetBool ("isTopping1Bought_fifth") && topping1 == null) {
			generate_mainToping1(toppingImg);
		}
		if (transform.name == "topping2" && PlayerPrefsX.GetBool ("isTopping2Bought_fifth") && topping2 == null) {
			generate_mainToping2(toppingImg);
		}
		if (transform.name == "topping3" && PlayerPrefsX.GetBool ("isTopping3Bought_fifth") && topping3 == null) {
			generate_mainToping3(toppingImg);
		}
	}

	/// <summary>
	/// Places the copy on this slot, names it after the slot, sets its sprite from toppingImg and
	/// parents it here.
	/// </summary>
	void generate_mainToping1(Sprite img){
		if (topping1 == null) {
						topping1 = Instantiate(topping_P) as GameObject;
						topping1.transform.position = transform.position;
						topping1.transform.name = "topping1";
						topping1.GetComponent<SpriteRenderer>().sprite = img;
						topping1.transform.parent = transform;
		}
	}
	void generate_mainToping2(Sprite img){
		if (topping2 == null) {
						topping2 = Instantiate(topping_P) as GameObject;
						topping2.transform.position = transform.position;
						topping2.transform.name = "topping2";
						topping2.transform.parent = transform;
						topping2.GetComponent<SpriteRenderer>().sprite = img;
				}
	}
	void generate_mainToping3(Sprite img){
		if (topping3 == null) {
						topping3 = Instantiate(topping_P) as GameObject;
						topping3.transform.position = transform.position;
						topping3.transform.name = "topping3";
						topping3.transform.parent = transform;
						topping3.GetComponent<SpriteRenderer>().sprite = img;
				}
	}
}
