/*
 * Each collision with a "maa"-tagged object costs the enemy a fixed damage, destroys that object
 * and plays the muzzle flash. At zero health the enemy disables its collider, stops navigation,
 * plays the death animation and effect, raises the score held by GH, drops a random item and is
 * destroyed five seconds later.
 */
using UnityEngine;
using UnityEngine.AI;

public class Enemy : MonoBehaviour
{
	public int helth = 50;
	private int damage = 10;
	public GameObject[] items;
	private int rand;
	public ParticleSystem Death_Effect;
	public ParticleSystem muzzleFlash;
	Animator anim;
	private GH gh;
	// Start is called before the first frame update
	void Start()
	{
		muzzleFlash.Stop();
		Death_Effect.Stop();
		anim = GetComponent<Animator>();
		gh = FindObjectOfType<GH>();
	}
	void OnCollisionEnter(Collision collision)
	{
		if (collision.transform.tag == "maa")
		{
			helth = helth - damage;
			Destroy(collision.gameObject);
			muzzleFlash.Play();
			// With 50 health and 10 damage, the fifth hit is the one that kills.
			if (helth <= 0)
			{
				GetComponent<CapsuleCollider>().enabled = false;
				GetComponent<NavMeshAgent>().isStopped = true;
				anim.SetBool("Die", true);
				Instantiate(Death_Effect, gameObject.transform.position, Quaternion.identity);
				gh.theSScore++;
				Debug.Log(gh.theSScore);
				rand = Random.Range(0, items.Length);
				Instantiate(items[rand], gameObject.transform.position, Quaternion.identity);
				Destroy(gameObject,5);
			}
		}
		
	}

}
