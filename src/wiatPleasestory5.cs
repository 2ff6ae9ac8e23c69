using UnityEngine;

/// <summary>
/// On the player's car in story stage 5. A crash stops the score, keeps it for the game-over screen
/// and, after a short wait, opens gameoverstory5.
/// </summary>
public class wiatPleasestory5 : MonoBehaviour
{
    public UiManagerScene5Story uiManager;
    /// <summary>
    /// The score the stage reached, read by UiManagerGameOverstory5 after the scene change.
    /// </summary>
    public static float Score;

    void OnCollisionEnter2D()
    {
        uiManager.gameOverAc();
        Score = UiManagerScene5Story.Score;
        Invoke("GameOver", 2f);
    }

    void GameOver()
    {
        Application.LoadLevel("gameoverstory5");
    }
}
