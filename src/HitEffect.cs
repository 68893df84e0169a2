/*
 * An Enemy-tagged trigger contact plays hitSound and sets the animator's hi bool for one second.
 * ShowEffects turns both effect objects on and deactivates this object after 80 seconds.
 */
using System.Collections;
using UnityEngine;

public class HitEffect : MonoBehaviour
{
    public Animator anim;
    public AudioSource hitSound;
    public GameObject shockwaveEffect;
    public GameObject spriteEffect;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Enemy"))
         {
            StartCoroutine(PlayHitFlash());
            hitSound.Play();
            
        }
    }
    public IEnumerator ShowEffects ()
    {
        hitSound.Play();
        spriteEffect.SetActive(true);
        shockwaveEffect.SetActive(true);
        yield return new WaitForSeconds(80f);
        gameObject.SetActive(false);
    }
    public IEnumerator PlayHitFlash ()
    {
        anim.SetBool("hi", true);
        yield return new WaitForSeconds(1f);
        anim.SetBool("hi", false);

    }
}
