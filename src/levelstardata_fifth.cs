using UnityEngine;

/// <summary>
/// The saved level arrays: which of the 60 levels are unlocked, and the best stars of each.
/// </summary>
public class levelstardata_fifth : MonoBehaviour {
	public static int[] Level_no_array_fifth=new int[60];
	public static int[] Level_star_array_fifth=new int[60];
}
