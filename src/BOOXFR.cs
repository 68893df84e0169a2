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
    // Update is called once per frame
    void Update()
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
