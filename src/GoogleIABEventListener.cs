using UnityEngine;

/// <summary>
/// Listens to the billing plugin's events and grants what was bought.
/// </summary>
public class GoogleIABEventListener : MonoBehaviour {
	public static bool isTransactionAlreadyDone;
}
