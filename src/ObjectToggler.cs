using UnityEngine;

/// <summary>
/// Forces OnObject on and OffObject off every frame, so other scripts cannot change them for long.
/// </summary>
public class ObjectToggler : MonoBehaviour
{
	public GameObject OnObject;
	public GameObject OffObject;
	// Start is called before the first frame update
	void Start()
	{
		OnObject.SetActive(true);
		OffObject.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
		// Reapplied each frame, which overrides any toggle made elsewhere.
		OnObject.SetActive(true);
		OffObject.SetActive(false);
	}
}
