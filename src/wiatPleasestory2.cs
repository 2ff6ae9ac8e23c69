using UnityEngine;

/// <summary>
/// On the player's car in story stage 2. A crash stops the score, keeps it for the game-over screen
/// and, after a short wait, opens gameoverstory2.
/// </summary>
public class wiatPleasestory2 : MonoBehaviour
{
    public UiManagerscene2Story uiManager;
    /// <summary>
    /// The score the stage reached, read by UiManagerGameOverstory2 after the scene change.
    /// </summary>
    public static float Score;

    void OnCollisionEnter2D()
    {
        uiManager.gameOverAc();
        Score = UiManagerscene2Story.Score;
        Invoke("GameOver", 2f);
    }

    void GameOver()
    {
        Application.LoadLevel("gameoverstory2");
    }
}
