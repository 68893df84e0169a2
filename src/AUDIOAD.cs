/*
 * Copies the volume last passed to updateVolume onto audioSource every frame, so volume changes
 * made anywhere else are overwritten.
 */
using UnityEngine;

public class AUDIOAD : MonoBehaviour
{
    public AudioSource audioSource;
    void Start()
    {

    }


    void Update()
    {
        audioSource.volume = lastVolume;
    }
    float lastVolume = 1f;
    public void updateVolume(float volume)
    {
        lastVolume = volume;
    }
}
