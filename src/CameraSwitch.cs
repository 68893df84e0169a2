using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Keeps the player hidden and pinned to PLANE until E is pressed, then shows the player and turns
/// this camera off.
/// </summary>
public class CameraSwitch : MonoBehaviour
{
    bool x;
    public GameObject PLANE,PPlayer,cameraObject;
    void Start()
    {
        PPlayer.SetActive(false);
       
    }

    void Update()
    {

        if(x==false)
        {
        PPlayer.transform.position = PLANE.transform.position;
    
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            // x stays true from then on, so the player is no longer pinned after the first press.
            x = true;
       PPlayer.SetActive(true);
            cameraObject.SetActive(false);
    }
}
}
