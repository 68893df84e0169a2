/*
 * Adds a point each time a balll-tagged object enters this trigger, moves ball to resetPoint and
 * plays gole. Update writes the count to scoreText every frame, and ScoreComparer reads theSScore.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TeamAScore : MonoBehaviour
{

    //玩家得分
    public Text scoreText;
    //得分值
    public int theSScore;

    public GameObject ball, resetPoint;
    public AudioSource gole;
    void Start()
    {
        gole.Stop();
    }

    void Update()
    {
        scoreText.text = theSScore.ToString();

    }
    void OnTriggerEnter(Collider other)
    {

        if (other.CompareTag("balll"))
        {

            theSScore++;
            // The ball has to enter again after being moved before it can score again.
            ball.transform.position = resetPoint.transform.position;
            gole.Play();

        }



    }




}
