/*
 * Destroys its own object when it collides with anything tagged "maa".
 */
using UnityEngine;

public class DestroyOnCollision : MonoBehaviour
{
	void OnCollisionEnter(Collision other)
	{
		if (other.transform.tag == "maa")
		{
			Destroy(gameObject);
		}
	}
}
