using UnityEngine;

/// <summary>
/// On the player's car in story stage 4. A crash stops the score, keeps it for the game-over screen
/// and, after a short wait, opens gameoverstory4.
/// </summary>
public class wiatPleasestory4 : MonoBehaviour
{
    public UiManagerScene4Story uiManager;
    /// <summary>
    /// The score the stage reached, read by UiManagerGameOverstory4 after the scene change.
    /// </summary>
    public static float Score;

    void OnCollisionEnter2D()
    {
        uiManager.gameOverAc();
        Score = UiManagerScene4Story.Score;
        Invoke("GameOver", 2f);
    }

    void GameOver()
    {
        Application.LoadLevel("gameoverstory4");
    }
}
