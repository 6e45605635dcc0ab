using UnityEngine;

/// <summary>
/// The saved level arrays: which of the 60 levels are unlocked, and the best stars of each.
/// </summary>
public class levelstardata_fifth : MonoBehaviour {
	public static int[] Level_no_array_fifth=new int[60];
	public static int[] Level_star_array_fifth=new int[60];

	void Awake () {
		// The first run saves level 1 unlocked with no stars, and the kitchen's starting machines:
		// one pot, one tea machine and one plate. Later runs read the saved arrays back.
		if (!PlayerPrefs.HasKey ("Level_no_array_fifth")) {
			Level_no_array_fifth = new int[60];
			Level_star_array_fifth = new int[60];
			Level_no_array_fifth [0] = 1;
			PlayerPrefsX.SetIntArray ("Level_no_array_fifth", Level_no_array_fifth);
			PlayerPrefsX.SetIntArray ("Level_star_array_fifth", Level_star_array_fifth);
			PlayerPrefs.SetInt ("potCount_fifth", 1);
			PlayerPrefs.SetInt ("tea_count_fifth", 1);
			PlayerPrefs.SetInt ("plateCount_fifth", 1);
		} else {
			Level_no_array_fifth = PlayerPrefsX.GetIntArray ("Level_no_array_fifth");
			Level_star_array_fifth = PlayerPrefsX.GetIntArray ("Level_star_array_fifth");
		}
	}
}
