/*
 * Places plates into up to six fixed slots under Plates_Parent when this object is clicked. A
 * click, gated by tutorial steps, first frees any slot whose spawned plate no longer exists. It
 * then fills the lowest empty slot with a new Plate_P instance, as far as the stored
 * plateCount_fifth allows, and gives the plate a short scale pop and a sound. The shared state is
 * the slot tags "empty" and "filled" plus the static Plate_1 to Plate_6 references, which other
 * classes can read.
 */
using UnityEngine;
using System.Collections;

public class generate_Plates_fifth : MonoBehaviour {
	/// <summary>
	/// Slot objects found by path in Start; their tags record occupancy.
	/// </summary>
	public static GameObject plate1,plate2,plate3,plate4,plate5,plate6;
	/// <summary>
	/// Spawned plate in each slot; null once destroyed, which chkEmptyField uses to free the slot.
	/// </summary>
	public static GameObject Plate_1, Plate_2, Plate_3, Plate_4, Plate_5, Plate_6;
	GameObject Plates_Parent;
	public GameObject Plate_P;

	void Start () {
		plate1 = GameObject.Find("Plates_Parent/plate1");
		plate2 = GameObject.Find("Plates_Parent/plate2");
		plate3 = GameObject.Find("Plates_Parent/plate3");
		plate4 = GameObject.Find("Plates_Parent/plate4");
		plate5 = GameObject.Find("Plates_Parent/plate5");
		plate6 = GameObject.Find("Plates_Parent/plate6");
		Plates_Parent = GameObject.Find("Plates_Parent");

	}

	void OnMouseDown() {

				// While the IsTutorial flag is false, clicks are accepted only at tutorial steps 3
				// and 15, which advance to steps 4 and 16.
				if (!PlayerPrefsX.GetBool ("IsTutorial")) {
						if (Tutorial_fifth.TutorialValue != 3 && Tutorial_fifth.TutorialValue != 15) {
								return;
						} else if (Tutorial_fifth.TutorialValue == 15 && !PlayerPrefsX.GetBool ("IsTutorial"))
								Tutorial_fifth.TutorialValue = 16;
						else if (Tutorial_fifth.TutorialValue == 3 && !PlayerPrefsX.GetBool ("IsTutorial")) {
								Tutorial_fifth.TutorialValue = 4;
						}

						chkEmptyField ();
				} else
						chkEmptyField ();

		}

		/// <summary>
		/// Unity reports destroyed objects as null, so a slot marked filled whose plate was
		/// destroyed returns to "empty" before the fill step runs.
		/// </summary>
		void chkEmptyField()
		{
	
				if (plate1.tag != "empty") {
						if (Plate_1 == null) {
								plate1.tag = "empty";
						}
				}
				if (plate2.tag != "empty") {
						if (Plate_2 == null) {
								plate2.tag = "empty";
						}
				}
				if (plate3.tag != "empty") {
						if (Plate_3 == null) {
								plate3.tag = "empty";
						}
				}
				if (plate4.tag != "empty") {
						if (Plate_4 == null) {
								plate4.tag = "empty";
						}
				}
				if (plate5.tag != "empty") {
						if (Plate_5 == null) {
								plate5.tag = "empty";
						}
				}
				if (plate6.tag != "empty") {
						if (Plate_6 == null) {
								plate6.tag = "empty";
						}
				}

				StartCoroutine ("generate_plate_movement");
		}

		/// <summary>
		/// Only the first branch whose condition holds runs, so one click adds at most one plate.
		/// Each slot needs all lower slots filled and plateCount_fifth at least its number. With
		/// plateCount_fifth at 3 and slots 1 to 3 filled, slot 4 is refused and the invalid
		/// feedback plays. A freed lower slot is refilled first, for example slot 2 when 1 and 3
		/// are filled.
		/// </summary>
		IEnumerator generate_plate_movement()
		{

				if (plate1.tag == "empty") {
						plate1.tag = "filled";
						Plate_1 = Instantiate (Plate_P)as GameObject;
						Plate_1.transform.position = plate1.transform.position;
						Plate_1.transform.localScale = plate1.transform.localScale;
						// Parented to the slot and named like it, at the slot's position and
						// scale.
						Plate_1.transform.parent = plate1.transform;
						Plate_1.name = "plate1";
			
						StartCoroutine (plate_popUp (Plate_1, plate1));
						NewSoundController.Static.Play_platePlacing ();
			
				} else if (plate1.tag == "filled" && plate2.tag == "empty" && PlayerPrefs.GetInt ("plateCount_fifth")>1) {
						plate2.tag = "filled";
						Plate_2 = Instantiate (Plate_P)as GameObject;
						Plate_2.transform.position = plate2.transform.position;
						Plate_2.transform.localScale = plate2.transform.localScale;
						Plate_2.transform.parent = plate2.transform;
						Plate_2.name = "plate2";
			
						StartCoroutine (plate_popUp (Plate_2, plate2));
						NewSoundController.Static.Play_platePlacing ();
			
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "empty" && PlayerPrefs.GetInt ("plateCount_fifth")>2) {
						plate3.tag = "filled";
						Plate_3 = Instantiate (Plate_P)as GameObject;
						Plate_3.transform.position = plate3.transform.position;
						Plate_3.transform.localScale = plate3.transform.localScale;
						Plate_3.transform.parent = plate3.transform;
						Plate_3.name = "plate3";
			
						StartCoroutine (plate_popUp (Plate_3, plate3));
						NewSoundController.Static.Play_platePlacing ();
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "filled" && plate4.tag == "empty" && PlayerPrefs.GetInt ("plateCount_fifth")>3) {
						plate4.tag = "filled";
						Plate_4 = Instantiate (Plate_P)as GameObject;
						Plate_4.transform.position = plate4.transform.position;
						Plate_4.transform.localScale = plate4.transform.localScale;
						Plate_4.transform.parent = plate4.transform;
						Plate_4.name = "plate4";
			
						StartCoroutine (plate_popUp (Plate_4, plate4));
						NewSoundController.Static.Play_platePlacing ();
			
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "filled" && plate4.tag == "filled" && plate5.tag == "empty" && PlayerPrefs.GetInt ("plateCount_fifth")>4) {
						plate5.tag = "filled";
						Plate_5 = Instantiate (Plate_P)as GameObject;
						Plate_5.transform.position = plate5.transform.position;
						Plate_5.transform.localScale = plate5.transform.localScale;
						Plate_5.transform.parent = plate5.transform;
						Plate_5.name = "plate5";
			
						StartCoroutine (plate_popUp (Plate_5, plate5));
						NewSoundController.Static.Play_platePlacing ();
			
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "filled" && plate4.tag == "filled" && plate5.tag == "filled" && plate6.tag == "empty" && PlayerPrefs.GetInt ("plateCount_fifth")>5) {
						plate6.tag = "filled";
						Plate_6 = Instantiate (Plate_P)as GameObject;
						Plate_6.transform.position = plate6.transform.position;
						Plate_6.transform.localScale = plate6.transform.localScale;
						Plate_6.transform.parent = plate6.transform;
						Plate_6.name = "plate6";
			
						StartCoroutine (plate_popUp (Plate_6, plate6));
						NewSoundController.Static.Play_platePlacing ();
			
				} else {

			
						NewSoundController.Static.Play_invalidItemTouch ();
						GetComponent<Animation>().Play("button2");
				}
				yield return new WaitForSeconds(0);
				StopCoroutine ("generate_plate_movement");
		}
	
		/// <summary>
		/// Over about 0.17 s, nudges the scale and then restores the slot's scale: a slot at
		/// (1,1,1) goes to (1.01,1,1.05), then (0.96,1,1.10), then back to (1,1,1).
		/// </summary>
		IEnumerator plate_popUp(GameObject selected_plate,GameObject selectedParent)
		{
				yield return new WaitForSeconds(0.01f);
				selected_plate.transform.localScale= new Vector3(selected_plate.transform.localScale.x+0.01f,selected_plate.transform.localScale.y,selected_plate.transform.localScale.z+0.05f);
				yield return new WaitForSeconds(0.08f);
				selected_plate.transform.localScale= new Vector3(selected_plate.transform.localScale.x-0.05f,selected_plate.transform.localScale.y,selected_plate.transform.localScale.z+0.05f);
				yield return new WaitForSeconds(0.08f);
				selected_plate.transform.localScale= selectedParent.transform.localScale;
				StopCoroutine ("plate_popUp");
		}

}
