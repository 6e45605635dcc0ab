using UnityEngine;

/// <summary>
/// Starts the selected level and runs its clock until the level ends.
/// </summary>
public class loadLevels_fifth : MonoBehaviour {
	public static bool isLevelComplete;
	public static bool isStoreOpenInGamePlay;
}
