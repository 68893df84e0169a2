/*
 * Moves its object along its own forward axis every frame at MoveSpeed units per second.
 */
using UnityEngine;
public class ForwardMover : MonoBehaviour
{
	public float MoveSpeed = 120;
	void Start()
	{
	}
	void Update()
	{
		transform.position += transform.forward * MoveSpeed * Time.deltaTime;
		Destroy(gameObject, 110);
	}
}
