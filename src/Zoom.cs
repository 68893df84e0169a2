/*
 * Narrows the camera's field of view to zoomIn when the right mouse button goes down, and restores
 * zoomOut when it is released.
 */
using UnityEngine;

public class Zoom : MonoBehaviour
{
	public Camera fpsZoom;
	public float zoomIn = 20f;
	public float zoomOut = 60f;

	// Update is called once per frame
	void Update()
	{
		if (Input.GetMouseButtonDown(1))
		{
			fpsZoom.fieldOfView = zoomIn;
		}
		else if (Input.GetMouseButtonUp(1))
		{
			fpsZoom.fieldOfView = zoomOut;
		}
	}
}
