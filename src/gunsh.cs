/*
 * Shows the shotgun model and hides its two alternative objects when EquipShotgun is called.
 */
using UnityEngine;

public class gunsh : MonoBehaviour
{
	public GameObject ShotgunModel;
	public GameObject ShotgunReserve;
	public GameObject ShotgunAlternate;
	public void EquipShotgun()
	{
		ShotgunModel.SetActive(true);
		ShotgunAlternate.SetActive(false);
		ShotgunReserve.SetActive(false);
	}
}
