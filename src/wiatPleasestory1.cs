using UnityEngine;

/// <summary>
/// On the player's car in story stage 1. A crash stops the score, keeps it for the game-over screen
/// and, after a short wait, opens gameoverstory1.
/// </summary>
public class wiatPleasestory1 : MonoBehaviour
{
    public UiManager uiManager;
    /// <summary>
    /// The score the stage reached, read by UiManagerGameOverstory1 after the scene change.
    /// </summary>
    public static float Score;

    void OnCollisionEnter2D()
    {
        uiManager.gameOverAc();
        Score = UiManager.Score;
        Invoke("GameOver", 2f);
    }

    void GameOver()
    {
        Application.LoadLevel("gameoverstory1");
    }
}
