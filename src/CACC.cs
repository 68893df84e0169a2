/*
 * Deactivates BALL while an ENB-tagged collider enters or stays in this trigger, and reactivates
 * it when one leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CACC : MonoBehaviour
{
    public GameObject BALL;
    void OnTriggerEnter(Collider other)
    { 
        if (other.CompareTag("ENB"))
        {
            BALL.SetActive(false);
        }
    }
    void OnTriggerStay(Collider other)
    {
        if(other.CompareTag("ENB")) 
        {
        BALL.SetActive(false);
        }
    }
    /// <summary>
    /// One ENB collider leaving reactivates BALL even if another is still inside, until that one's
    /// next Stay hides it again.
    /// </summary>
    void OnTriggerExit (Collider other)
    {
        if(other.CompareTag("ENB")) 
        {
         BALL.SetActive(true);
        }

        
    }
}
