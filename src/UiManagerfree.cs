/*
 * Runs a free-play level. Start zeros the shared static Score and schedules ScoreUpdate every half
 * second after a 1 s delay. Each tick adds a point while gameOverAc has not been called, and at
 * five thresholds it raises the static speeds of trackmove and enemycar. Update only redraws the
 * text. Pause freezes time and hides the two objects, or restores both.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiManagerfree : MonoBehaviour
{
    AudioSource am;
    public Text ScoreText;
    public static float Score;
    private bool gameOver;
    /// <summary>
    /// These are public, so a scene may change them. They must be whole numbers, because Score only
    /// steps by 1 from 0. They must also differ, because the else-if chain runs only the first
    /// match.
    /// </summary>
    public float TONextLevel1 = 350.0f;
    public float TONextLevel2 = 400.0f;
    public float TONextLevel3 = 520.0f;
    public float TONextLevel4 = 580.0f;
    public float TONextLevel5 = 600.0f;

    public GameObject nana;
    public GameObject car;
    private AudioSource carAudio;
    // Start is called before the first frame update
    void Start()
    {
        Score = 0;
        InvokeRepeating("ScoreUpdate", 1f, 0.5f);
        carAudio = car.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        ScoreText.text = "Score: " + Score;
    }
    void levelUp1()
    {
        // The bumps add up. Once all five have run, these methods have added 0.15 to the track
        // speed and 2.5 to the enemy speed in total.
        trackmove.speed += 0.01f;
        enemycar.speed += 0.3f;
    }
    void levelUp2()
    {
        trackmove.speed += 0.02f;
        enemycar.speed += 0.4f;
    }
    void levelUp3()
    {
        trackmove.speed += 0.03f;
        enemycar.speed += 0.5f;
    }
    void levelUp4()
    {
        trackmove.speed += 0.04f;
        enemycar.speed += 0.6f;
    }
    void levelUp5()
    {
        trackmove.speed += 0.05f;
        enemycar.speed += 0.7f;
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
            // Checked once a point, when the score moves, so each speed bump runs once.
            if (Score == TONextLevel1)
            {
                levelUp1();
            }
            else if (Score == TONextLevel2)
            {
                levelUp2();
            }
            else if (Score == TONextLevel3)
            {
                levelUp3();
            }
            else if (Score == TONextLevel4)
            {
                levelUp4();
            }
            else if (Score == TONextLevel5)
            {
                levelUp5();
            }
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
