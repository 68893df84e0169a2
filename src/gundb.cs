/*
 * Provides a method that shows one gun object and hides the other.
 */
using UnityEngine;

public class gundb : MonoBehaviour
{
	public GameObject ActiveGun;
	public GameObject InactiveGun;
	public void EquipGun()
	{
		ActiveGun.SetActive(true);
		InactiveGun.SetActive(false);
	}
}
