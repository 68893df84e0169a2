using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one weapon at a time from Weapons; Tab toggles the inventory panel, which starts visible.
/// </summary>
public class WeaponSwitcher : MonoBehaviour
{
	// Reference to the player's inventory,in order to show/hide it
	public GameObject inventory;
	// List of playe's weapon
	public GameObject[] Weapons;
	// The weapon the player is using
	GameObject currentGun;

	// Start is called before the first frame update
	void Start()
	{
		// Show the inventory on game start
		inventory.SetActive(true);
	}

	// Update is called once per frame
	void Update()
	{
		// If the player "down" the Tab key
		if (Input.GetKeyDown(KeyCode.Tab) && !inventory.activeSelf)
		{
			// SHow the inventory
			inventory.SetActive(true);
		}
		else if (Input.GetKeyDown(KeyCode.Tab))
		{
			// Hide the inventory 
			inventory.SetActive(false);
		}
	}
	// Use it to select a weapon
	public void SelectWeapon(int choice)
	{
		// If there is a weapon selected - then hide it
		if (currentGun != null) currentGun.SetActive(false);
		// Seleckt the new weapon from the Weapons[]
		currentGun = Weapons[choice];
		// Show the weapon
		currentGun.SetActive(true);
	}
}
