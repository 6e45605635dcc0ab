using UnityEngine;

/// <summary>
/// The level screen's level button; selected_level is the level being played.
/// </summary>
public class level_fifth : MonoBehaviour {
	public static int selected_level=1;
}
