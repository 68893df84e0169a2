/*
 * Each frame copies both team scores and shows one of three panels, team B wins, team A wins or
 * tie, hiding the other two.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreComparer : MonoBehaviour
{
    public int teamAScore;
    public int teamBScore;
    public TeamAScore teamA;
    public TeamBScore teamB;

    public GameObject winPanel;

    bool WW;

    public GameObject teamBWinsPanel,tiePanel,teamAWinsPanel;
    void Start()
    {

    }
    void Update()
    {
        teamBScore = teamB.score;
        teamAScore = teamA.theSScore;
        // The three conditions are exclusive, so one branch runs per frame, and at 0–0 the tie
        // panel shows from the first frame.
        if (teamBScore > teamAScore)
        {
            teamBWinsPanel.SetActive(true);

            teamAWinsPanel.SetActive(false);
            tiePanel.SetActive(false);
        }
        if (teamBScore < teamAScore)
        {
            teamAWinsPanel.SetActive(true);
            teamBWinsPanel.SetActive(false);
            tiePanel.SetActive(false);
        }
        if (teamBScore == teamAScore)
        {
            tiePanel.SetActive(true);

            teamAWinsPanel.SetActive(false);
            teamBWinsPanel.SetActive(false);

        }

    }



}
