using UnityEngine;

/// <summary>
/// Click handler on the fruit and salad stations ("fruits", "vegetables"). It starts the first
/// empty bowl of generate_bowl_fifth making "fruit" or "salad".
/// </summary>
public class fruitSaladTaping_fifth : MonoBehaviour {

	void OnMouseDown () {
		// Fruit and salad are not part of the walkthrough.
		if (!PlayerPrefsX.GetBool ("IsTutorial"))
			return;
		GetComponent<Animation> ().Play ("button3");
		GameObject[] _allBowls = {generate_bowl_fifth.bowl1, generate_bowl_fifth.bowl2, generate_bowl_fifth.bowl3};
		foreach (GameObject bowl in _allBowls) {
			if (bowl != null && bowl.activeSelf && bowl.GetComponent<fruitSaladFunctionality_fifth> ().isEmpty) {
				NewSoundController.Static.Play_BoilMixStart ();
				bowl.GetComponent<fruitSaladFunctionality_fifth> ().isEmpty = false;
				// The bowl's name is what it makes: its animation, its ready image and the order
				// it serves all go by it.
				bowl.name = transform.name == "fruits" ? "fruit" : "salad";
				bowl.GetComponent<fruitSaladFunctionality_fifth> ().isMakingStart = true;
				return;
			}
		}
		// Every bowl is busy.
		NewSoundController.Static.Play_invalidItemTouch ();
	}
}
