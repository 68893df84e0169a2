/*
 * Fills its Image each frame with currentHealth out of 100 from the CharacterStats found in the
 * scene. 95 health fills 0.95, and health at or below zero empties the bar.
 */
using UnityEngine;
using UnityEngine.UI;


public class healthUI : MonoBehaviour
{
    public CharacterStats characterStats;
    public float CurHEA;
    float MaxHEA;
    Image healthBar;
    void Start()
    {
        healthBar = GetComponent<Image>();
        characterStats = FindObjectOfType<CharacterStats>();
      
    }

    void Update()
    {

        CurHEA = characterStats.currentHealth;

        healthBar.fillAmount = CurHEA / 100;

    }



}
