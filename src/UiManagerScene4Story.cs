/*
 * Runs the fourth story level. Start sets the shared static Score to 770, the third level's
 * hand-off value, and schedules ScoreUpdate to add a point every half second until gameOverAc is
 * called. Update redraws the score and loads "level5story" at 1000. Pause toggles time and the two
 * objects.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiManagerScene4Story: MonoBehaviour
{
    public GameObject nana;
    public GameObject car;
    private AudioSource carAudio;
    private int ScoreToNextLevel5 = 1000;
    public Text ScoreText;
    public static float Score;
    private bool gameOver;
    // Start is called before the first frame update
    void Start()
    {
        Score = 770;
        InvokeRepeating("ScoreUpdate", 1f, 0.5f);
        carAudio = car.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        ScoreText.text = "Score: " + Score;
        // The equality test hits because Score climbs by exactly 1 from 770. The 230th tick comes
        // at 1 + 229 × 0.5 = 115.5 s.
        if (Score == ScoreToNextLevel5)
        {
            LevelUp5();
        }
    }
    void LevelUp5()
    {
        Application.LoadLevel("level5story");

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
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0;
            nana.gameObject.SetActive(false);
            // carAudio sits on car, so this deactivates the car object itself.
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
