/*
 * Turns off multi-touch, caps the frame rate at 60 and divides the x scale by the design aspect
 * over the screen aspect.
 */
using UnityEngine;
public class ScaleScreen : MonoBehaviour {
	public Vector2 screenDesignRatio;

	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled = false;
		Application.targetFrameRate = 60;
		var scaleVector = transform.localScale;
		scaleVector.x /= screenDesignRatio.x / screenDesignRatio.y / (1f * Screen.width / Screen.height);
		transform.localScale = scaleVector;
	}
}
