/*
 * Forwards two calls to playerRef: PlayerAttack runs DoAttack and then OAttack, and PlayAttack
 * runs only OAttack.
 */
using UnityEngine;

public class AnimeCH : MonoBehaviour
{
    public playersd playerRef;
    public void PlayerAttack()
    {
        Debug.Log("Player Attacked!");

        playerRef.DoAttack();
        playerRef.OAttack();
    }
    public void PlayAttack()
    {
        Debug.Log("Play Attacked!");

        playerRef.OAttack();
    }
}
