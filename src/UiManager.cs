/*
 * Runs the first story level's score. Start resets the shared static Score and schedules
 * ScoreUpdate, which adds a point every half second until gameOverAc is called. Update redraws the
 * score each frame and loads "level2story" at 230. Pause toggles the time scale and hides or shows
 * the two objects.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiManager : MonoBehaviour
{
    public GameObject nana;
    public GameObject car;
    private AudioSource carAudio;
    private int ScoreToNextLevel2 = 230;
    public Text ScoreText;
    public static float Score;
    private bool gameOver;

    // Start is called before the first frame update
    void Start()
    {
        carAudio = car.GetComponent<AudioSource>();
        Score = 0;
        // The first call comes after 1 s and then every 0.5 s, so the 230th point arrives at 1 +
        // 229 × 0.5 = 115.5 s of game time.
        InvokeRepeating("ScoreUpdate", 1f, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        ScoreText.text = "Score: " + Score;
        if (Score == ScoreToNextLevel2)
        {
            LevelUp2();
        }
    }

    void LevelUp2()
    {
        Application.LoadLevel("level2story");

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
    public void Play()
    {
        Application.LoadLevel("level 1");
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
