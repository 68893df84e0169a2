/*
 * Takes damage on maxHealthK, which drops by DAME on each maa trigger or collision. At 50 or
 * below, Update moves PPlayer to PLANE, activates it, destroys this object and hides mainBody.
 * KidoHealthBar reads maxHealthK for its fill.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class KidoHealth : MonoBehaviour
{
    public float maxHealthK = 95;
    public float DAME = 1.4f;
    public float currentHealthK { get; private set; }
    bool x;
    public GameObject PLANE, PPlayer, mainBody;

    private bool canRegenerate = true;
    public float healthPercent;

    public Image bloodImage;

    private void Start()
    {
        currentHealthK = maxHealthK;
    }

    public void ChangeHealthH(float value)
    {
        currentHealthK += value;
        Debug.Log("Current HealthK " + currentHealthK + "/" + maxHealthK);
    }
    void Update()
    {
        // With the defaults of 95 and 1.4, the 33rd hit brings it to 48.8 and sets off the swap.
        if (maxHealthK <= 50)
        {
        PPlayer.transform.position = PLANE.transform.position;
            PPlayer.SetActive(true);
            // Destroy takes effect at the end of the frame, so the next line still runs.
            Destroy(gameObject);
            mainBody.SetActive(false);

        }
        
    }

    public void UpdateBloodImage()
    {
        // currentHealthK changes only through ChangeHealthH, so each hit alone widens the gap by
        // 1.4 and raises the alpha by 0.014.
        healthPercent = (maxHealthK - currentHealthK) / 100;
        bloodImage.color = new Color(255, 0, 0, healthPercent);
    }


   
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("maa"))
        {
            maxHealthK -= DAME;

        }

    }

    private void OnCollisionEnter(Collision collision)
    {


        if (collision.transform.tag == "maa")
        {
            maxHealthK -= DAME;

          

        }

    }
}
