/*
 * Pushes its own rigidbody toward one of two targets, chosen by the tag of the trigger it meets,
 * and each frame snaps PPlayer onto PlayerAnchor. Entering "SHM" plays the shot sound and gives a
 * random impulse toward TAGG; entering "enSHM" gives one toward enTAGG with no sound.
 */
using UnityEngine;

public class football : MonoBehaviour
{
	public GameObject PPlayer;
	public GameObject PlayerAnchor;
	public Transform TAGG;
	public float ShotForce;
	public Transform enTAGG;

	public AudioSource shot;
	void Start()
	{
		shot.Stop();
	}
	void OnTriggerEnter(Collider other)
	{

		if (other.CompareTag("SHM"))
		{
			shot.Play();
			// Integer Range excludes the maximum, so kickForce is 1, 2 or 3.
			int kickForce = UnityEngine.Random.Range(1, 4);
			Debug.Log(kickForce);
			// Normalized so the impulse size comes only from kickForce, not from distance to the
			// target.
			Vector3 direction = (TAGG.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * kickForce, ForceMode.Impulse);

		}
		if (other.CompareTag("enSHM"))
		{
			int kickForce = UnityEngine.Random.Range(0, 3);
			Debug.Log(kickForce);
			Vector3 direction = (enTAGG.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * kickForce, ForceMode.Impulse);

		}
	}

	void OnTriggerStay(Collider other)
	{
		// This repeats on every physics step while the colliders overlap, so with ShotForce 2, ten
		// steps add an impulse of 20.
		if (other.CompareTag("SHOOT"))
		{
			Vector3 direction = (TAGG.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * ShotForce, ForceMode.Impulse);
		}
		if (other.CompareTag("enSHOOT"))
		{
			Vector3 direction = (enTAGG.position - transform.position).normalized;
			GetComponent<Rigidbody>().AddForce(direction * 1, ForceMode.Impulse);

		}
	}
	void Update()
	{
		PPlayer.transform.position = PlayerAnchor.transform.position;
	}
}
