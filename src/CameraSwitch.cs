using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Keeps the player hidden and pinned to PLANE until E is pressed, then shows the player and turns
/// this camera off.
/// </summary>
public class CameraSwitch : MonoBehaviour
{
    bool playerReleased;
    public GameObject PLANE,PPlayer,cameraObject;
    void Start()
    {
        PPlayer.SetActive(false);
       
    }

    void Update()
    {

        if(playerReleased==false)
        {
        PPlayer.transform.position = PLANE.transform.position;
    
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            // playerReleased stays true from then on, so the player is no longer pinned after the
            // first press.
            playerReleased = true;
       PPlayer.SetActive(true);
            cameraObject.SetActive(false);
    }
}
}
