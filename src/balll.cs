using UnityEngine;
using UnityEngine.AI;
public class balll : MonoBehaviour
{
	public NavMeshAgent Agent;
	public GameObject BOOX;
	/// <summary>
	/// The agent moves while a balll is inside and stops when it leaves.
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
	/// Starts at the normal speed; the trigger callbacks change it from then on.
	/// </summary>
	void Start()
	{
		Agent.speed = 4.35f;
	}
}
