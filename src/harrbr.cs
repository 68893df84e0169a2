/*
 * Activates one randomly chosen object from items when the scene starts.
 */
using UnityEngine;

public class harrbr : MonoBehaviour
{
	public GameObject[] items;
	void Start()
	{
		Pick();
	}
	void Pick()
	{
		int index = UnityEngine.Random.Range(0, items.Length);
		items[index].SetActive(true);
	}
}
