/*
 * Fits the camera's viewport to a centred 16:9 area, leaving bars on the unused sides.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		float gameRatio = 16.0f / 9.0f;
		float deviceRatio = (float)Screen.width / Screen.height;
		float ratio = deviceRatio / gameRatio;
		Camera cam = GetComponent<Camera> ();
		// A narrower screen such as 4:3 gives ratio 0.75, so height becomes 0.75 and y becomes
		// 0.125; a wider screen shrinks the width instead.
		if (ratio < 1.0f) {
			Rect rect = cam.rect;
			rect.width = 1.0f;
			rect.height = ratio;
			rect.x = 0.0f;
			rect.y = (1.0f - ratio) / 2.0f;
			cam.rect = rect;
		} else {
			float ratioSize = 1.0f / ratio;
			Rect rect = cam.rect;
			rect.width = ratioSize;
			rect.height = 1.0f;
			rect.x = (1.0f - ratioSize) / 2.0f;
			rect.y = 0.0f;
			cam.rect = rect;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
