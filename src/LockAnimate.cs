using UnityEngine;

public class LockAnimate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Touching a locked item plays the invalid sound and the shake animation.
	/// </summary>
	void OnMouseDown()
	{
		NewSoundController.Static.Play_invalidItemTouch();
		GetComponent<Animation>().Play("button10");
	}
}
