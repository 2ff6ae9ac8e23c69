using UnityEngine;

/// <summary>
/// Menu buttons. Each scene name must match a scene added to the build.
/// </summary>
public class Uimainmenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void play()
    {
        Application.LoadLevel("mode");
    }
    public void Exit()
    {
        Application.Quit();
    }
    public void HighScore()
    {
        Application.LoadLevel("highscore");
    }
    public void help()
    {
        // The help button opens the Achievements scene.
        Application.LoadLevel("Achievements");
    }
    public void ret()
    {
        Application.LoadLevel("main");
    }
}
