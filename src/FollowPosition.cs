/*
 * Snaps the follower object onto the leader's position whenever a "balll"-tagged collider enters
 * this trigger.
 */
using UnityEngine;

public class FollowPosition : MonoBehaviour
{
	public GameObject FollowerObject;
	public GameObject LeaderObject;
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("balll"))
		{
			FollowerObject.transform.position = LeaderObject.transform.position;
		}
	}
}
