/*
 * Runs the second story level. Start sets the shared static Score to 230, the first level's
 * hand-off value, and schedules ScoreUpdate to add a point every half second until gameOverAc is
 * called. Update redraws the score and loads "level3story" at 470. Pause toggles time and the two
 * objects.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiManagerscene2Story : MonoBehaviour
{
    public GameObject nana;
    public GameObject car;
    private AudioSource carAudio;
    private int ScoreToNextLevel3 = 470;
    public Text ScoreText;
    public static float Score;
    private bool gameOver;
    // Start is called before the first frame update
    void Start()
    {
        Score = 230;
        InvokeRepeating("ScoreUpdate", 1f, 0.5f);
        carAudio = car.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        ScoreText.text = "Score: " + Score;
        // The equality test hits because Score climbs by exactly 1 from 230. The 240th tick comes
        // at 1 + 239 × 0.5 = 120.5 s.
        if (Score == ScoreToNextLevel3)
        {
            LevelUp3();
        }
    }
    void LevelUp3()
    {
        Application.LoadLevel("level3story");

    }
    public void gameOverAc()
    {
        gameOver = true;
    }
    void ScoreUpdate()
    {
        if (!(gameOver))
        {
            Score++;
        }
    }
    public void Pause()
    {
        // Only an exact 1 or 0 toggles; any other time scale leaves everything as it is.
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0;
            nana.gameObject.SetActive(false);
            carAudio.gameObject.SetActive(false);
        }
        else if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
            nana.gameObject.SetActive(true);
            carAudio.gameObject.SetActive(true);
        }
    }
}
