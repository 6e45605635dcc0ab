/*
 * Turns taps on four drink stations into drink instances. Each instance sits on one station,
 * recognised by its own name, and spawns a tea or juice prefab at that station's "place" child
 * when PlayerPrefs says enough stations are owned. A station's state lives in its tag, "empty" or
 * "filled". The spawned object is kept in a field and parented under the station. A later tap on a
 * station whose drink still exists is instead forwarded to the drink's drinksFunctionality_fifth
 * through the Isnull flag.
 */
using UnityEngine;

#pragma warning disable 414, 3021

public class coffee_tea_generate_fifth : MonoBehaviour
{

	/// <summary>
	/// Looked up by name in Awake, so every instance holds all four stations even though it only
	/// uses the one matching its own name.
	/// </summary>
	private GameObject tea_place1;
	private GameObject tea_place2;
	private GameObject tea_place3;
	private GameObject juice_place;
	private GameObject tea1 ;
	private GameObject tea2 ;
	private GameObject tea3 ;

	private GameObject juice ;

	public GameObject tea1_p;
	public GameObject juice_p ;
	/// <summary>
	/// The generate methods clear this when the tapped station already holds a live drink;
	/// OnMouseDown reads it, forwards the tap and sets it back to true.
	/// </summary>
	private bool Isnull = true; 
	// Use this for initialization
	void Awake ()
	{

		Isnull = true;
		tea_place1 = GameObject.Find ("tea_place1");
		tea_place2 = GameObject.Find ("tea_place2");
		tea_place3 = GameObject.Find ("tea_place3");
		juice_place = GameObject.Find ("juice_place");
	}

	void Start ()
	{
	}



	void OnMouseDown ()
	{



		// Taps are ignored unless IsTutorial is set or TutorialValue is 8; a tap at step 8 with
		// IsTutorial unset moves TutorialValue to 9 and then carries on.
		if (!PlayerPrefsX.GetBool ("IsTutorial") && Tutorial_fifth.TutorialValue != 8)
			return; if (Tutorial_fifth.TutorialValue == 8 && !PlayerPrefsX.GetBool ("IsTutorial"))
			Tutorial_fifth.TutorialValue = 9;
		GetComponent<Animation> ().Play ("button2");

		// The counts gate stations in order: with tea_count_fifth at 2, tea_place1 and tea_place2
		// spawn drinks while tea_place3 only plays the button animation.
		if (transform.name == "tea_place1" && PlayerPrefs.GetInt ("tea_count_fifth") >= 1) 
		{
			generate_tea1_onTap ();
		} else if (transform.name == "tea_place2" && PlayerPrefs.GetInt ("tea_count_fifth") >= 2)
		{
			generate_tea2_onTap ();

		} else if (transform.name == "tea_place3" && PlayerPrefs.GetInt ("tea_count_fifth") >= 3)
		{
			generate_tea3_onTap ();
		} else if (transform.name == "juice_place" && PlayerPrefs.GetInt ("juice_count_fifth") >= 1)
		{
			generate_juice_onTap ();
		}

		// Only set when a drink already sat at this station, so a drink spawned by this same tap
		// is not touched.
		if (Isnull == false)
		{
			if (GetComponentInChildren<drinksFunctionality_fifth> () != null)
			{
				GetComponentInChildren<drinksFunctionality_fifth> ().IsTouch ();
			}
			Isnull = true;
		}

	}

	void generate_tea1_onTap ()
	{
		// Unity compares a destroyed object as equal to null, so a "filled" station whose drink is
		// gone is reset to empty and refilled below in the same tap.
		if (tea_place1.tag != "empty")
		{
			if (tea1 == null)
			{
				tea_place1.tag = "empty";
			} else if (tea1 != null)
			{
				Isnull = false;
			}
	
		}
		if (tea_place1.tag == "empty")
		{

			NewSoundController.Static.Play_DrinkStart ();
			tea_place1.transform.FindChild ("tea_anim").gameObject.SetActive (true);
			tea_place1.transform.FindChild ("bubble").gameObject.SetActive (true);
			tea_place1.tag = "filled";
			tea1 = Instantiate (tea1_p) as GameObject;
			tea1.transform.position = tea_place1.transform.FindChild ("place").transform.position;
			tea1.transform.localScale = tea_place1.transform.FindChild ("place").transform.localScale;
			// The cup takes the place sprite's order and its filling animation one above, e.g.
			// place order 5 gives cup 5 and filling 6, so the filling draws over the cup.
			tea1.GetComponent<SpriteRenderer> ().sortingOrder = tea_place1.transform.FindChild ("place").GetComponent<SpriteRenderer> ().sortingOrder;
			tea1.transform.FindChild ("filling_anim").GetComponent<SpriteRenderer> ().sortingOrder = tea1.GetComponent<SpriteRenderer> ().sortingOrder + 1;
			tea1.transform.name = "juice";
			// Parenting here lets OnMouseDown find the drink with GetComponentInChildren on a
			// later tap.
			tea1.transform.parent = transform;
			// Values below 6 double the filling animation rate, e.g. 4 gives speed 2; 6 or more
			// keeps the Animator's default speed of 1.
			if (PlayerPrefs.GetInt ("juiceMakingTime_fifth") < 6)
			{
				tea1.transform.FindChild ("filling_anim").GetComponent<Animator> ().speed = 2f;
			}
		} else
		{
		}
	}

	/// <summary>
	/// Same steps as generate_tea1_onTap for the second station, using the same tea prefab.
	/// </summary>
	void generate_tea2_onTap ()
	{
		if (tea_place2.tag != "empty")
		{
			if (tea2 == null)
			{
				tea_place2.tag = "empty";
			} else if (tea2 != null)
			{
				Isnull = false;
			}
		}

		if (tea_place2.tag == "empty")
		{
			NewSoundController.Static.Play_DrinkStart ();
			tea_place2.transform.FindChild ("tea_anim").gameObject.SetActive (true);
			tea_place2.transform.FindChild ("bubble").gameObject.SetActive (true);
			tea_place2.tag = "filled";
			tea2 = Instantiate (tea1_p) as GameObject;
			tea2.transform.position = tea_place2.transform.FindChild ("place").transform.position;
			tea2.transform.localScale = tea_place2.transform.FindChild ("place").transform.localScale;
			tea2.transform.name = "juice";
			tea2.GetComponent<SpriteRenderer> ().sortingOrder = tea_place2.transform.FindChild ("place").GetComponent<SpriteRenderer> ().sortingOrder;
			tea2.transform.FindChild ("filling_anim").GetComponent<SpriteRenderer> ().sortingOrder = tea2.GetComponent<SpriteRenderer> ().sortingOrder + 1;
			tea2.transform.parent = transform;
			if (PlayerPrefs.GetInt ("juiceMakingTime_fifth") < 6)
			{
				tea2.transform.FindChild ("filling_anim").GetComponent<Animator> ().speed = 2f;
			}
		} else
		{
		}
	}

	/// <summary>
	/// Same steps for the third station.
	/// </summary>
	void generate_tea3_onTap ()
	{
		if (tea_place3.tag != "empty")
		{
			if (tea3 == null)
			{
				tea_place3.tag = "empty";
			} else if (tea3 != null)
			{
				Isnull = false;
			}
		}
		if (tea_place3.tag == "empty")
		{
			NewSoundController.Static.Play_DrinkStart ();
			tea_place3.transform.FindChild ("tea_anim").gameObject.SetActive (true);
			tea_place3.transform.FindChild ("bubble").gameObject.SetActive (true);
			tea_place3.tag = "filled";
			tea3 = Instantiate (tea1_p) as GameObject;
			tea3.transform.position = tea_place3.transform.FindChild ("place").transform.position;
			tea3.transform.localScale = tea_place3.transform.FindChild ("place").transform.localScale;
			tea3.transform.name = "juice";
			tea3.GetComponent<SpriteRenderer> ().sortingOrder = tea_place3.transform.FindChild ("place").GetComponent<SpriteRenderer> ().sortingOrder;
			tea3.transform.FindChild ("filling_anim").GetComponent<SpriteRenderer> ().sortingOrder = tea3.GetComponent<SpriteRenderer> ().sortingOrder + 1;
			tea3.transform.parent = transform;
			if (PlayerPrefs.GetInt ("juiceMakingTime_fifth") < 6)
			{
				tea3.transform.FindChild ("filling_anim").GetComponent<Animator> ().speed = 2f;
			}
		} else
		{
		}
	}

	/// <summary>
	/// Juice counterpart: it uses juice_p, sets neither filling sort order nor speed, and names the
	/// object "tea".
	/// </summary>
	void generate_juice_onTap ()
	{
		if (juice_place.tag != "empty")
		{
			if (juice == null)
			{
				juice_place.tag = "empty";
			} else if (juice != null)
			{
				Isnull = false;
			}
		}
		if (juice_place.tag == "empty")
		{
			NewSoundController.Static.Play_DrinkStart ();
			juice_place.transform.FindChild ("bubble").gameObject.SetActive (true);
			juice_place.transform.FindChild ("tea_anim").gameObject.SetActive (true);
			juice_place.tag = "filled";
			juice = Instantiate (juice_p) as GameObject;
			juice.transform.position = juice_place.transform.FindChild ("place").transform.position; 
			juice.transform.localScale = juice_place.transform.FindChild ("place").transform.localScale;
			juice.transform.name = "tea";
			juice.GetComponent<SpriteRenderer> ().sortingOrder = juice_place.transform.FindChild ("place").GetComponent<SpriteRenderer> ().sortingOrder;
			juice.transform.parent = transform;
		} else
		{
		}
	}


}
