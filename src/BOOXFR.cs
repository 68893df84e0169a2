using UnityEngine;
using UnityEngine.AI;

public class BOOXFR : MonoBehaviour
{
    public  NavMeshAgent navAgent;

    void OnTriggerStay(Collider other)
    {
        if(other.CompareTag("SPE")) 
        {
            navAgent.speed = 4.35f;
        }
        if (other.CompareTag("ofSPE"))
        {
            navAgent.speed = 0;
        }
    }
    // Starts at the normal speed; the SPE and ofSPE zones change it from then on.
    void Start()
    {
        navAgent.speed = 4.35f;
    }
    void OnTriggerEnter(Collider other)
    {
        // ofSPE sets the speed to zero on entry as well as on every stay step.
        if (other.CompareTag("ofSPE"))
        {
            navAgent.speed = 0;
        }
    }
}
