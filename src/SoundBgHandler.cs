using UnityEngine;

/// <summary>
/// The sound and vibration switches; both are on unless the player turns them off.
/// </summary>
public class SoundBgHandler : MonoBehaviour {
	public static bool isMusic=true;
	public static bool isVibration=true;
}
