/*
 * Damage arrives in two ways: the Na, ED and dedm contacts below lower currentHealth and maxHealth
 * together, while ChangeHealth, which EnemySK calls, lowers only currentHealth. Update checks
 * every frame for death, clamps both values and starts the one regeneration loop. The blood
 * overlay's alpha is the gap between maxHealth and currentHealth divided by 100, so only changes
 * to one value alone, or the cap on maxHealth, move it. ShowGameOver keeps a single handle to the
 * delayed scene load, so repeated calls start it once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Player health. Damage and regeneration move currentHealth and maxHealth together, and currentHealth
/// reaching zero ends the round.
/// </summary>
public class CharacterStats : MonoBehaviour
{
    // 当前血量
    public float currentHealth { get; private set; }
    /// <summary>
    /// Its onn flag is set on every frame in which health is at or below zero.
    /// </summary>
    public playersd playerRef;
    public GameObject gameOverScreen;
    /// <summary>
    /// Update caps it at 100 and uses it as the ceiling for currentHealth.
    /// </summary>
    [SerializeField] private float maxHealth = 95;
    /// <summary>
    /// EnemySK reads power and powerr from the enemy's own CharacterStats as the damage its
    /// DamagePlayer and GiveDamage deal to the player.
    /// </summary>
    public float power = 10;
    public float powerr = 10;
    /// <summary>
    /// Taken from both currentHealth and maxHealth on each Na or ED hit.
    /// </summary>
    public float collisionDamage = 3;
    /// <summary>
    /// One entry is picked at random per hit, so cbull and damageSounds each need at least one
    /// element or the indexing throws.
    /// </summary>
    public ParticleSystem[] cbull;
    public AudioSource[] damageSounds;
    private playersd PL;
    private Animator anim;
    private int killScore = 200; // 击杀得分


    /// <summary>
    /// For example, maxHealth 97 and currentHealth 87 give (97 - 87) / 100 = 0.1.
    /// </summary>
    public float healthPercent;

    public Image bloodImage;

    /// <summary>
    /// Non-null once the load has started. Update calls ShowGameOver on every frame at zero health,
    /// and this check keeps the load single.
    /// </summary>
    private Coroutine coroutine;

    private void Start()
    {
        anim = GetComponent<Animator>();
        // Starts full, at 95 with the default maxHealth.
        currentHealth = maxHealth;
    }

    public void ChangeHealth(float value)
    {
        // Only currentHealth moves here, so a negative value widens the gap that UpdateBloodImage
        // turns into overlay alpha. A positive value can overshoot maxHealth until Update clamps
        // it.
        currentHealth += value;
        Debug.Log("Current Health " + currentHealth + "/" + maxHealth);
    }

    public void UpdateBloodImage()
    {
        healthPercent = (maxHealth - currentHealth) / 100;
        bloodImage.color = new Color(255, 0, 0, healthPercent);
    }
    bool canRegenerate = true;
    public void Update()
    {
        // The game-over call, the onn flag and the Die trigger repeat on every frame while this
        // holds.
        if(currentHealth <= 0)
        {
        ShowGameOver();
        playerRef.onn = true;
        anim.SetTrigger("Die");
        } 
        // Caps maxHealth at 100, and the check below keeps currentHealth at or under it, so
        // regeneration never pushes past 100.
        if(maxHealth >= 100)
        {
            maxHealth = 100;
        }
        if(currentHealth > maxHealth)
        {
            currentHealth = maxHealth;
        }

               // canRegenerate is cleared before the coroutine's first yield and never set back, so
               // only one regeneration loop is ever started.
               if (currentHealth <= maxHealth && canRegenerate == true)
        {


            StartCoroutine(Regenerate());
        }
    }

    /// <summary>
    /// Runs endlessly and adds 4 to both values at once and again every 15 seconds. The gap stays
    /// the same until the cap holds maxHealth back. For example, 87/97 becomes 91/101, Update
    /// clamps that to 91/100, and the gap shrinks from 10 to 9.
    /// </summary>
    IEnumerator Regenerate()
    {
        canRegenerate = false;
        while (true)
        {
            currentHealth += 4f;
            maxHealth += 4f;
            UpdateBloodImage();
            
            yield return new WaitForSeconds(15f);

        }


    }
    /// <summary>
    /// Na and ED subtract the same amount from both values, so the gap, and with it the overlay,
    /// stays put. ED also plays a random sound and effect and fires the DAM trigger.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "Na")
        {
            currentHealth -= collisionDamage;
            maxHealth -= collisionDamage;
            UpdateBloodImage();
        }

        if (collision.transform.tag == "ED")
        {
            currentHealth -= collisionDamage;
            maxHealth -= collisionDamage;
            anim.SetTrigger("DAM");
            int soundIndex = Random.Range(0, damageSounds.Length);
            damageSounds[soundIndex].Play();
            int effectIndex = Random.Range(0, cbull.Length);
            cbull[effectIndex].Play();
            Debug.Log(Random.Range(1, 9));
            anim.SetTrigger("DAM");
        }

    }
    /// <summary>
    /// The ED branch repeats the collision hit for trigger contacts, and dedm applies the larger
    /// fixed hit.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("ED"))
        {
            currentHealth -= collisionDamage;
            maxHealth -= collisionDamage;
            int soundIndex = Random.Range(0, damageSounds.Length);
            damageSounds[soundIndex].Play();
            int effectIndex = Random.Range(0, cbull.Length);
            cbull[effectIndex].Play();
            Debug.Log(Random.Range(1, 9));
            anim.SetTrigger("DAM");
        }
        // Taking 100 from both always ends the round, because currentHealth is capped at 100.
        if (other.CompareTag("dedm"))
        {
            currentHealth -= 100;
            maxHealth -= 100;
            int soundIndex = Random.Range(0, damageSounds.Length);
            damageSounds[soundIndex].Play();
            int effectIndex = Random.Range(0, cbull.Length);
            cbull[effectIndex].Play();
            Debug.Log(Random.Range(1, 9));
            anim.SetTrigger("DAM");
        }
    }



    public void ShowGameOver()
    {
        gameOverScreen.SetActive(true);
        if (coroutine == null)
        {
            coroutine = StartCoroutine(LoadSceneAfterDelay());
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so the 2 seconds pass only while Time.timeScale is above
    /// zero. Build index 1 is then loaded, and timeScale is set back to 1.
    /// </summary>
    IEnumerator LoadSceneAfterDelay()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(1);
        Time.timeScale = 1;
    }

}
