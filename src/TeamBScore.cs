/*
 * Counts team B's points: a balll-tagged entry adds one, moves ball to resetPoint and plays gole.
 * ScoreComparer reads score, and Update shows it in scoreText every frame.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TeamBScore : MonoBehaviour
{

    //玩家得分
    public Text scoreText;
    //得分值
    public int score;
    public GameObject ball, resetPoint;

    public AudioSource gole;

    void Start()
    {
         gole.Stop();
    }

    void Update()
    {
        scoreText.text = score.ToString();

    }
    void OnTriggerEnter(Collider other)
    {

        if (other.CompareTag("balll"))
        {
            
            score++;
            // The ball is taken out of this trigger, so the next point needs a fresh entry.
            ball.transform.position = resetPoint.transform.position;
             gole.Play();

        }



    }


}
