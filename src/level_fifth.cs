using UnityEngine;

/// <summary>
/// The level screen's level button; selected_level is the level being played. Each button is
/// named by its level number ("1" to "60").
/// </summary>
public class level_fifth : MonoBehaviour {
	public static int selected_level=1;

	/// <summary>
	/// The button press: an unlocked level becomes the selected one and the kitchen loads behind
	/// the loading overlay; a locked level does nothing.
	/// </summary>
	void OnClick () {
		int level = System.Convert.ToInt32 (transform.name);
		if (levelstardata_fifth.Level_no_array_fifth [level - 1] != 1) {
			return;
		}
		selected_level = level;
		LoadingScript.Instance.LoadingPageActive ();
		Application.LoadLevel ("gamePlay_fifth");
	}
}
