/*
 * Pushes this rigidbody toward target. Entering an MKMK trigger plays shot and gives a random
 * impulse. Staying in an eenSHOOT trigger adds an impulse of 0.7 on every physics step.
 */
using UnityEngine;

using UnityEngine.AI;

public class FOOTBALLENN : MonoBehaviour
{

    public Transform target;

    public AudioSource shot;

    void Start()
    {
         shot.Stop();
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("MKMK")) 
        { 
            shot.Play();
            // Integer Random.Range excludes the upper bound, so kickForce is 0, 1 or 2. At 0 the
            // kick adds no force.
            int kickForce = Random.Range (0,3);
            Debug.Log (kickForce);
            Vector3 direction =(target.position - transform.position).normalized;
            GetComponent<Rigidbody>().AddForce(direction * kickForce, ForceMode.Impulse);
        }
    }

    void OnTriggerStay(Collider other)
    {
        if(other.CompareTag("eenSHOOT")) 
        {
            // Normalizing gives the push the same strength at any distance from target.
            Vector3 direction =(target.position - transform.position).normalized;
            GetComponent<Rigidbody>().AddForce(direction * 0.7f, ForceMode.Impulse);
        }
    }
   
}
