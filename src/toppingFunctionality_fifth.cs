using UnityEngine;

/// <summary>
/// A topping on the counter (made by mainToppings_fifth and named topping1..topping3). A tap puts
/// it on the first plain food1/food2 dish on a plate, which is renamed "food1+topping1" and so on;
/// the topping goes and mainToppings_fifth makes a new one.
/// </summary>
public class toppingFunctionality_fifth : MonoBehaviour {

	float Movingtime = 0.15f;

	void OnMouseDown () {
		// Toppings are not part of the walkthrough.
		if (!PlayerPrefsX.GetBool ("IsTutorial"))
			return;
		// Plates are tried in fixed order 1 to 6, as the pots fill them.
		GameObject[] _allPlates = {generate_Plates_fifth.Plate_1,generate_Plates_fifth.Plate_2,generate_Plates_fifth.Plate_3,generate_Plates_fifth.Plate_4,generate_Plates_fifth.Plate_5,generate_Plates_fifth.Plate_6};
		foreach (GameObject plateSeleted in _allPlates) {
			if (plateSeleted != null && plateSeleted.transform.GetChild (0).tag == "filled" && (plateSeleted.transform.GetChild (0).name == "food1" || plateSeleted.transform.GetChild (0).name == "food2")) {
				NewSoundController.Static.Play_AddSouce ();
				// Renamed at once, so a second topping tapped meanwhile goes to the next dish.
				plateSeleted.transform.GetChild (0).name = plateSeleted.transform.GetChild (0).name + "+" + transform.name;
				GetComponent<BoxCollider> ().enabled = false;
				LeanTween.move (gameObject, plateSeleted.transform.GetChild (0).position, Movingtime).setEase (LeanTweenType.animationCurve).setOnComplete (() => {
					Destroy (gameObject, 0);
				});
				return;
			}
		}
		// No plain dish on a plate.
		GetComponent<Animation> ().Play ("button2");
		NewSoundController.Static.Play_invalidItemTouch ();
	}
}
