using UnityEngine;

public class cam2Set : MonoBehaviour {

	public SpriteRenderer spriteToFitTo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 spriteBounds = spriteToFitTo.bounds.extents;

		// This is the half-height that shows the full sprite width: extents.x 8 at aspect 1.6
		// gives 5.
		float screenHeight = spriteBounds.x / camera.aspect;

		Debug.Log (spriteBounds+"height"+screenHeight+"camera aspect"+camera.aspect);

		// Take the larger so the full sprite height fits as well.
		if (screenHeight < spriteBounds.y) {

						screenHeight = spriteBounds.y;
				}

				camera.orthographicSize = screenHeight;
	}
}
