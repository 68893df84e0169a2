/*
 * Pushes its own rigidbody toward FrontTarget with a strong random impulse on entering "FRSH", and
 * with 0.7 per physics step while it stays in "FRSHOOT".
 */
using UnityEngine;

public class footballFR : MonoBehaviour
{
	public Transform FrontTarget;
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("FRSH"))
		{
			// Yields 22 or 23, since the upper bound 24 is excluded.
			int kickForce = UnityEngine.Random.Range(22, 24);
			Debug.Log(kickForce);
			Vector3 direction = (FrontTarget.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * kickForce, ForceMode.Impulse);
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (other.CompareTag("FRSHOOT"))
		{
			Vector3 direction = (FrontTarget.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * .7f, ForceMode.Impulse);
		}
	}
}
