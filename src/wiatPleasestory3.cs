using UnityEngine;

/// <summary>
/// On the player's car in story stage 3. A crash stops the score, keeps it for the game-over screen
/// and, after a short wait, opens gameoverstory3.
/// </summary>
public class wiatPleasestory3 : MonoBehaviour
{
    public UiManagerScene3Story uiManager;
    /// <summary>
    /// The score the stage reached, read by UiManagerGameOverstory3 after the scene change.
    /// </summary>
    public static float Score;

    void OnCollisionEnter2D()
    {
        uiManager.gameOverAc();
        Score = UiManagerScene3Story.Score;
        Invoke("GameOver", 2f);
    }

    void GameOver()
    {
        Application.LoadLevel("gameoverstory3");
    }
}
