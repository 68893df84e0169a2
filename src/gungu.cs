/*
 * Shows the first of three gun objects and hides the other two when requested.
 */
using UnityEngine;

public class gungu : MonoBehaviour
{
	public GameObject FirstGun;
	public GameObject SecondGun;
	public GameObject ThirdGun;
	public void EquipFirstGun()
	{
		FirstGun.SetActive(true);
		SecondGun.SetActive(false);
		ThirdGun.SetActive(false);
	}
}
