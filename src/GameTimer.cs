/*
 * Counts timeRemaining down by frame time and shows it as minutes and seconds, stopping at zero.
 * GAMEO cuts the time to 0.1, so the count ends within a moment.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameTimer : MonoBehaviour
{
    public bool timerIsRunning = false;
    public Text timeText;

    public GameObject GOUT;

    void Start()
    {
        // With timeScale at 1, Time.deltaTime advances and the countdown moves.
        Time.timeScale = 1;
        timerIsRunning = true;
    }

    void Update()
    {
        if (timerIsRunning)
        {
            if (timeRemaining > 0)
            {
                timeRemaining -= Time.deltaTime;
                DisplayTime(timeRemaining);
            }
            else
            {
                Debug.Log("Time has run out!");
                timeRemaining = 0;
                timerIsRunning = false;
            }
        }
    }

    void DisplayTime(float timeToDisplay)
    {
        // Adding one second rounds the display up. 9.4 seconds left shows 0:10 and 0.1 shows 0:01,
        // and 0:00 never shows because zero skips DisplayTime.
        timeToDisplay += 1;

        float minutes = Mathf.FloorToInt(timeToDisplay / 60);
        float seconds = Mathf.FloorToInt(timeToDisplay % 60);

        timeText.text = string.Format("{0:0}:{1:00}", minutes, seconds);
    }

    public float timeRemaining = 10;

    public void GAMEO()
    {
        timeRemaining = 0.1f;
    }
}
