/*
 * Shows the result of a finished story run. Each frame it copies the static score from
 * wiatPleasestory4 into the Score text and raises the saved "HighScoreStory" value if this run
 * beat it. The buttons load the menu or mode scene, and Pause toggles the time scale.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiManagerGameOverstory4 : MonoBehaviour
{
    public Text Score;
    public Text HighScore;
    private bool gameOver;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Score.text = wiatPleasestory4.Score.ToString();
        // All five result screens write this one key, so it holds a single best score across the
        // story levels.
        if (PlayerPrefs.GetFloat("HighScoreStory") < wiatPleasestory4.Score)
        {
            PlayerPrefs.SetFloat("HighScoreStory", wiatPleasestory4.Score);
        }
        HighScore.text = PlayerPrefs.GetFloat("HighScoreStory").ToString();
    }
    public void menu()
    {
        Application.LoadLevel("main");
    }
    public void playagain()
    {
        Application.LoadLevel("mode");
    }
    public void Pause()
    {
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0;
        }
        else if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
    }

}
