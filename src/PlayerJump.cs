/*
 * Hides PPlayer at start; pressing F turns off the camera object, shows PPlayer and detaches it
 * from its parent.
 */
using UnityEngine;

public class PlayerJump : MonoBehaviour
{
	public GameObject CameraObject;
	public GameObject PPlayer;
	void Start()
	{
		PPlayer.SetActive(false);
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.F))
		{
			CameraObject.SetActive(false);
			PPlayer.SetActive(true);
			PPlayer.transform.parent = null;
		}
	}
}
