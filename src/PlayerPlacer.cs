using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// On the first Update, moves PPlayer to the spawn point and shows it. x stops this from repeating.
/// </summary>
public class PlayerPlacer : MonoBehaviour
{

    bool x;
    public GameObject playerSpawnPoint,PPlayer;
    void Start()
    {
       
    }

    void Update()
    {

        if(x==false)
        {
        PPlayer.transform.position = playerSpawnPoint.transform.position;
            x = true;
        PPlayer.SetActive(true);
        }
      
    }

  
}
