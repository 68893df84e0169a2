using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// On the first Update, moves PPlayer to the spawn point and shows it. placed stops this from
/// repeating.
/// </summary>
public class PlayerPlacer : MonoBehaviour
{

    bool placed;
    public GameObject playerSpawnPoint,PPlayer;
    void Start()
    {
       
    }

    void Update()
    {

        if(placed==false)
        {
        PPlayer.transform.position = playerSpawnPoint.transform.position;
            placed = true;
        PPlayer.SetActive(true);
        }
      
    }

  
}
