/*
 * Hides goalIndicator for as long as a balll-tagged object stays inside this trigger, and shows it
 * again as soon as that object leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BallGoalToggle : MonoBehaviour
{
    public GameObject goalIndicator;



    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("balll"))
        {
            goalIndicator.SetActive(false);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("balll"))
        {
            goalIndicator.SetActive(true);
        }


    }
}
