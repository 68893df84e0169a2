/*
 * Fills its Image each frame with KidoHealth's maxHealthK out of 100, so 95 shows as 0.95. The
 * reference is found in the scene at Start.
 */
using UnityEngine;
using UnityEngine.UI;


public class KidoHealthBar : MonoBehaviour
{
    public KidoHealth kidoHealth;
    public float CurHEA;
    float MaxHEA;
    Image healthBar;
    void Start()
    {
        
        healthBar = GetComponent<Image>();
        kidoHealth = FindObjectOfType<KidoHealth>();
        CurHEA = kidoHealth.maxHealthK;
    }

    void Update()
    {

        CurHEA = kidoHealth.maxHealthK;

        healthBar.fillAmount = CurHEA / 100;

    }



}
