/*
 * Chases the player through LevelManager.instance whenever it is inside attackRaduis. Within
 * stopping distance, it fires the Attack trigger at most once per attackCooldown. Start sets off
 * three self-repeating Invoke cycles that switch the Gung and shr objects on and off. The damage
 * methods lower the player's CharacterStats by this object's own power or powerr. Incoming Player
 * and Ak trigger hits use up helth until the death animation plays and the object is destroyed.
 */
using UnityEngine;

using UnityEngine.AI;
using System.Collections;

public class EnemySK : MonoBehaviour
{
    public Transform firePoint;
    public GameObject buletC;

    /// <summary>
    /// Only its rotation is used, as the spawn rotation of each bullet.
    /// </summary>
    public GameObject playerC;

    private playersd sd;
    /// <summary>
    /// With the defaults, five Player hits (5 × 10) or ten Ak hits (10 × 5) reach zero.
    /// </summary>
    public int helth = 50;
    public int damge = 10;
    public int damgeA = 5;

    [SerializeField] private GameObject Gun,Gung;
    [SerializeField] private GameObject shr,shrB;

    /// <summary>
    /// This enemy's own CharacterStats, so this object needs one.
    /// </summary>
    private CharacterStats stats;

    public Transform Player;

    private NavMeshAgent agent;
    private Animator anim;


    public float attackRaduis = 5f;

    private bool canAttack = true;
    private float attackCooldown = 3f;

    void Start()
    {
     
        agent = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
        stats = GetComponent<CharacterStats>();
        // These are three independent timers with first runs at 70, 45 and 30 seconds. Each on/off
        // pair schedules the other, so the cycles repeat for the object's lifetime.
        Invoke("shrOn", 70f);
        Invoke("TurnOn", 45f);
        Invoke("fierOn", 30f);


    }
   

    void Update()
    {
        anim.SetFloat("Speed", agent.velocity.magnitude);

        float distancetoPlayer = Vector3.Distance(transform.position, LevelManager.instance.player.position);
        // Outside attackRaduis no new destination is set, so the agent keeps its last one. Inside
        // it, the agent re-paths to the player on every frame.
        if (distancetoPlayer < attackRaduis)
        {
            agent.SetDestination(LevelManager.instance.player.position);
            if (distancetoPlayer <= agent.stoppingDistance)
            {
                
                // Cooldown clears canAttack before it yields, so a second Attack can't fire until
                // 3 seconds later.
                if (canAttack)
                {
                    StartCoroutine(Cooldown());
                    anim.SetTrigger("Attack");
                }
            }
        }
      
    }
    void TurnOn()
    {
        Gung.SetActive(true);
        // Gung is shown for 1.175 seconds, and TurnOff schedules the next TurnOn 45 seconds later,
        // giving a 46.175-second cycle.
        Invoke("TurnOff", 1.175f);
    }
    void TurnOff()
    {
        Gung.SetActive(false);
        Invoke("TurnOn", 45f);
    }

    void shrOn()
    {
        shrB.SetActive(true);
        shr.SetActive(true);
        // shr and shrB stay on for 4.2 seconds, then off for 70, giving a 74.2-second cycle.
        Invoke("shrOff", 4.2f);
    }
    void shrOff()
    {
        shrB.SetActive(false);
        shr.SetActive(false);
        Invoke("shrOn", 70f);
    }

    void fierOn()
    {
        // fierOn and fierOff only schedule each other, 1 second and then 30 seconds.
        Invoke ("fierOff",1f);

    }
    void fierOff()
    {
        Invoke("fierOn", 30f);
    }
    public void FireBullet()
    {

        Instantiate(buletC, firePoint.position, playerC.transform.rotation);
    }

    IEnumerator Cooldown()
    {
        canAttack = false;

        yield return new WaitForSeconds(attackCooldown);

        canAttack = true;
    }

    public void DamagePlayer()
    {
        // The value is negated so ChangeHealth lowers only the player's currentHealth. With power
        // 10, the overlay alpha rises by 0.1.
        LevelManager.instance.player.GetComponent<CharacterStats>().ChangeHealth(- stats.power);
        LevelManager.instance.player.GetComponent<CharacterStats>().UpdateBloodImage();

    }

    public void GiveDamage()
    {
        LevelManager.instance.player.GetComponent<CharacterStats>().ChangeHealth(- stats.powerr);
        LevelManager.instance.player.GetComponent<CharacterStats>().UpdateBloodImage();
        
    }
    


    /// <summary>
    /// Only the Player branch disables the NavMeshAgent and fires AZ. Both branches start the death
    /// animation and destroy the object after 2.25 seconds.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            helth -= damge;
            anim.SetTrigger("AZ");
            if (helth <= 0)
            {
                GetComponent<NavMeshAgent>().enabled = false;
                anim.SetBool("Die", true);
                Destroy(gameObject, 2.25f);
            }
        }

          if (other.CompareTag("Ak"))
        {
            helth -= damgeA;
            if (helth <= 0)
            {
                anim.SetBool("Die", true);
                Destroy(gameObject, 2.25f);
            }
        }
         
    }

    public void EnableGun()
    {
        Gun.SetActive(true);
    }
    public void DisableGun()
    {
        Gun.SetActive(false);
    }
}
