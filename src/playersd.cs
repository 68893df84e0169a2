using UnityEngine;

/// <summary>
/// The player's attack, run from AnimeCH's animation events. CharacterStats sets onn when the player
/// dies, and from then on neither attack does anything.
/// </summary>
public class playersd : MonoBehaviour
{
    public bool onn;
    public GameObject bullet;
    public Transform firePoint;
    public ParticleSystem shotEffect;
    public AudioSource shotSound;

    public void DoAttack()
    {
        if (onn) return;
        // Fired along the player's facing, as EnemySK.FireBullet fires along playerC's.
        Instantiate(bullet, firePoint.position, transform.rotation);
    }

    public void OAttack()
    {
        if (onn) return;
        shotEffect.Play();
        shotSound.Play();
    }
}
