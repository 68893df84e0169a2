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
			// Yields 0, 1 or 2; a 0 roll plays the sound but does not move the ball.
			int fr = UnityEngine.Random.Range(0, 3);
			Debug.Log(fr);
			Vector3 f = (KickTarget.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(f * fr, ForceMode.Impulse);
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (other.CompareTag("eenSHOOT"))
		{
			Vector3 f = (KickTarget.position - transform.position).normalized;
			// Small impulse repeated every physics step while inside the trigger.
			GetComponent<Rigidbody>().AddForce(f * .7f, ForceMode.Impulse);
		}
	}
}
