/*
 * A one-shot trap. An Enemy-tagged contact starts the hi animation and the effect routine, plays
 * hitSound and deactivates the object. An na-tagged contact first switches off triggerBox's
 * BoxCollider. ShowEffectsAndHide switches off the collider itself, schedules destruction after 1
 * second, deactivates the object and turns on both effect objects.
 */
using System.Collections;
using UnityEngine;

public class TrapEffect : MonoBehaviour
{
    public Animator anim;
    public AudioSource hitSound ;
    public GameObject shockwaveEffect;
    public GameObject spriteEffect;
    /// <summary>
    /// Its BoxCollider is switched off on an na contact and again inside ShowEffectsAndHide.
    /// </summary>
    public BoxCollider triggerBox;
    /// <summary>
    /// Holds triggerBox's BoxCollider and is looked up again before each use.
    /// </summary>
    private Collider _objectCollider;
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Enemy"))
         {
            StartCoroutine(PlayHitAnimation());
            StartCoroutine(ShowEffectsAndHide());
             hitSound.Play();
            gameObject.SetActive(false);
        }
       
        if (other.CompareTag("na"))
         {
            _objectCollider = triggerBox.GetComponent<BoxCollider>();
            _objectCollider.enabled = false;
            StartCoroutine(ShowEffectsAndHide());
            // The destruction is delayed by 1 second, so the deactivation and the effect routine
            // started above still take place first.
            Destroy(gameObject, 1f);
            gameObject.SetActive(false);
        }
    }
    public IEnumerator ShowEffectsAndHide ()
    {
        _objectCollider = triggerBox.GetComponent<BoxCollider>();
        _objectCollider.enabled = false;
        // A later Destroy call on the same object doesn't add a second destruction, since the
        // object is gone after the first.
        Destroy(gameObject, 1f);
        gameObject.SetActive(false);
        hitSound.Play();
        spriteEffect.SetActive(true);
        shockwaveEffect.SetActive(true);
        _objectCollider = triggerBox.GetComponent<BoxCollider>();
        _objectCollider.enabled = false;

        yield return new WaitForSeconds(80f);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Keeps the hi bool true for one second before clearing it.
    /// </summary>
    public IEnumerator PlayHitAnimation ()
    {
        anim.SetBool("hi", true);
        yield return new WaitForSeconds(1f);
        anim.SetBool("hi", false);

    }
}
