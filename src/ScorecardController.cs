/*
 * Keeps a running score for five teams and shows each score in its own text field. AddPoint and
 * SubtractPoint pick a team by a string key from "team0" to "team4", change that team's private
 * counter, then rewrite its text from the counter. ScoreCardButton toggles the scorecard through
 * an Animator bool and sets the click panel the opposite way. Start must run before
 * ScoreCardButton, since it caches the Animator.
 */
using UnityEngine;
using TMPro;

public class ScorecardController : MonoBehaviour
{
    /// <summary>
    /// Each field shows one team's score; its number matches the team key and the counter of the
    /// same number.
    /// </summary>
    [SerializeField] private TextMeshProUGUI teamText0;
    [SerializeField] private TextMeshProUGUI teamText1;
    [SerializeField] private TextMeshProUGUI teamText2;
    [SerializeField] private TextMeshProUGUI teamText3;
    [SerializeField] private TextMeshProUGUI teamText4;
    /// <summary>
    /// This panel is active only while the scorecard is hidden; ScoreCardButton always sets it
    /// opposite to the visibility flag.
    /// </summary>
    public GameObject clickPanelObj;

    /// <summary>
    /// Counters start at zero but are not written to their text field until the first add or
    /// subtract for that team, so the field shows its starting text until then.
    /// </summary>
    private int team0Score = 0;
    private int team1Score = 0;
    private int team2Score = 0;
    private int team3Score = 0;
    private int team4Score = 0;

    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void ScoreCardButton() //open/close scorecard
    {
        // The Animator's bool is the only record of whether the scorecard is open, so each press
        // reads it back to decide which way to toggle.
        if(anim.GetBool("scorecardVisible") == false)
        {
            anim.SetBool("scorecardVisible", true);
            clickPanelObj.SetActive(false); //the close panel for rules and scorecard must be disabled to use
                                            //their respective buttons
        }
        else
        {
            anim.SetBool("scorecardVisible", false);
            clickPanelObj.SetActive(true);
        }
    }
    public void SubtractPoint(string teamName) //subtracts a point from a specific team
    {
        // A key that matches no case changes no score and no text.
        switch (teamName)
        {
            case "team0":
                {
                    // Scores never go below zero: at zero the else branch keeps the count at 0 and
                    // still refreshes the text, so two subtracts from 1 give 0, then 0.
                    if(team0Score > 0)
                    {
                        team0Score--;
                        teamText0.text = team0Score.ToString();
                    }
                    else
                    {
                        team0Score = 0;
                        teamText0.text = team0Score.ToString();
                    }
                    break;
                }
            case "team1":
                {
                    if(team1Score > 0)
                    {
                        team1Score--;
                        teamText1.text = team1Score.ToString();
                    }
                    else 
                    {
                        team1Score = 0;
                        teamText1.text = team1Score.ToString();
                    }
                    break;
                }
            case "team2":
                {
                    if(team2Score > 0)
                    {
                        team2Score--;
                        teamText2.text = team2Score.ToString();
                    }
                    else
                    {
                        team2Score = 0;
                        teamText2.text = team2Score.ToString();
                    }
                    break;
                }
            case "team3":
                {
                    if(team3Score > 0)
                    {
                        team3Score--;
                        teamText3.text = team3Score.ToString();
                    }
                    else
                    {
                        team3Score = 0;
                        teamText3.text = team3Score.ToString();
                    }
                    break;
                }
            case "team4":
                {
                    if(team4Score > 0)
                    {
                        team4Score--;
                        teamText4.text = team4Score.ToString();
                    }
                    else
                    {
                        team4Score = 0;
                        teamText4.text = team4Score.ToString();
                    }
                    break;
                }
        }
    }
    public void AddPoint(string teamName) //adds a point to a specified team
    {
        // Adding has no upper limit, and like subtracting it updates the counter before writing
        // its text.
        switch (teamName)
        {
            case "team0":
                {
                    team0Score++;
                    teamText0.text = team0Score.ToString();
                    break;
                }
            case "team1":
                {
                    team1Score++;
                    teamText1.text = team1Score.ToString();
                    break;
                }
            case "team2":
                {
                    team2Score++;
                    teamText2.text = team2Score.ToString();
                    break;
                }
            case "team3":
                {    
                    team3Score++;
                    teamText3.text = team3Score.ToString();
                    break;
                }
            case "team4":
                {
                    team4Score++;
                    teamText4.text = team4Score.ToString();
                    break;
                }
        }
        
        
    }

}
