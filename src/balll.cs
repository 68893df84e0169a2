using UnityEngine;
using UnityEngine.AI;
public class balll : MonoBehaviour
{
	public NavMeshAgent Agent;
	public GameObject BOOX;
	/// <summary>
	/// Update resets speed to 4.35 every frame, so the zero set on exit lasts at most until the
	/// next frame.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.CompareTag("balll"))
		{
			Agent.speed = 4.35f;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("balll"))
		{
			Agent.speed = 0;
		}
	}
	/// <summary>
	/// Runs every frame and overwrites the speed set by the trigger callbacks.
	/// </summary>
	void Update()
	{
		Agent.speed = 4.35f;
	}
}
