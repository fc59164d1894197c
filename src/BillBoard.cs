using UnityEngine;

/// <summary>
/// Keeps the object facing the same way as the main camera.
/// </summary>
public class BillBoard : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This copies the camera's rotation instead of pointing at the camera's position, so the
		// object stays parallel to the view plane. Camera.main must exist.
		transform.rotation = Camera.main.transform.rotation;
	}
}
