using UnityEngine;

/// <summary>
/// On the player's car in free play. A crash stops the score, saves it as the free-play best when
/// it beats the saved one and, after a short wait, opens the high-score screen.
/// </summary>
public class wiatPleasefree : MonoBehaviour
{
    public UiManagerfree uiManager;

    void OnCollisionEnter2D()
    {
        uiManager.gameOverAc();
        // A missing key reads as 0, so a first positive score is saved.
        if (PlayerPrefs.GetFloat("HighScorefree") < UiManagerfree.Score)
        {
            PlayerPrefs.SetFloat("HighScorefree", UiManagerfree.Score);
        }
        Invoke("HighScore", 2f);
    }

    void HighScore()
    {
        Application.LoadLevel("highscore");
    }
}
