using UnityEngine.UI;
using UnityEngine;

public class UiManagerHighScore : MonoBehaviour
{
    public Text ScoreText;
    public Text HighScoreText;
    private bool gameOver;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Story best goes in ScoreText and free-play best in HighScoreText. Missing keys show 0.
        ScoreText.text = PlayerPrefs.GetFloat("HighScoreStory").ToString();
        HighScoreText.text = PlayerPrefs.GetFloat("HighScorefree").ToString();

    }
    public void ret()
    {
        Application.LoadLevel("main");
    }
}
