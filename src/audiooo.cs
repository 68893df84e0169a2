/*
 * Keeps the sound stopped at start and plays it when a "balll"-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class audiooo : MonoBehaviour
{
	public AudioSource TriggerSound;
	void Start()
	{
		TriggerSound.Stop();
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("balll"))
		{
			TriggerSound.Play();
		}
	}
}
