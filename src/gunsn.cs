/*
 * Shows the sniper rifle model and hides its two alternative objects when EquipSniperRifle is
 * called.
 */
using UnityEngine;

public class gunsn : MonoBehaviour
{
	public GameObject SniperModel;
	public GameObject SniperAlternate;
	public GameObject SniperReserve;
	public void EquipSniperRifle()
	{
		SniperModel.SetActive(true);
		SniperAlternate.SetActive(false);
		SniperReserve.SetActive(false);
	}
}
