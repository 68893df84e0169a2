/*
 * Plays the shot sound and kicks its own rigidbody toward KickTransform when it enters a trigger
 * tagged "KIK".
 */
using UnityEngine;

public class footballkik : MonoBehaviour
{

	public Transform KickTransform;

	public AudioSource shot;

	void Start()
	{
		shot.Stop();
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("KIK"))
		{
			shot.Play();
			// kickForce is 2 or 3.
			int kickForce = UnityEngine.Random.Range(2, 4);
			Debug.Log(kickForce);
			Vector3 direction = (KickTransform.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * kickForce, ForceMode.Impulse);
		}
	}

}
