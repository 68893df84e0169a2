/*
 * Kicks its own rigidbody toward KickTarget: a sound and a random impulse on entering "MKMK", and
 * a steady 0.7 impulse per physics step while inside "eenSHOOT".
 */
using UnityEngine;

public class footballEN : MonoBehaviour
{
	public Transform KickTarget;
	public AudioSource shot;
	void Start()
	{
		shot.Stop();
	}
	void Update()
	{
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("MKMK"))
		{
			shot.Play();
			// kickForce is 0, 1 or 2, because the integer maximum is excluded; a 0 adds no push.
			int kickForce = UnityEngine.Random.Range(0, 3);
			Debug.Log(kickForce);
			Vector3 direction = (KickTarget.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * kickForce, ForceMode.Impulse);
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (other.CompareTag("eenSHOOT"))
		{
			Vector3 direction = (KickTarget.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * .7f, ForceMode.Impulse);
		}
	}
}
