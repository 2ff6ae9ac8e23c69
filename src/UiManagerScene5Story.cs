/*
 * Runs the last story level. Start sets the shared static Score to 1000, the fourth level's
 * hand-off value, and a point is added every half second until gameOverAc is called. With no next
 * level, Update only redraws the score. Pause toggles time and the two objects.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiManagerScene5Story: MonoBehaviour
{
    public GameObject nana;
    public GameObject car;
    private AudioSource carAudio;
    public Text ScoreText;
    public static float Score;
    private bool gameOver;

    // Start is called before the first frame update
    void Start()
    {
        Score = 1000;
        InvokeRepeating("ScoreUpdate", 1f, 0.5f);
        carAudio = car.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        ScoreText.text = "Score: " + Score;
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
            // carAudio sits on car, so this hides the car object itself, not just its sound.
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
