/*
 * Routes menu buttons to scenes. The story method picks a story level from the saved
 * "HighScoreStory" value, the levelN methods open the matching free-play level, and the rest load
 * the main, mode or select scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class UiManagerMode : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    
    /// <summary>
    /// The thresholds equal the start scores of the story levels (230, 470, 770, 1000), so a saved
    /// best decides which level play starts from.
    /// </summary>
    public void story()
    {
        if (PlayerPrefs.GetFloat("HighScoreStory") < 230) 
        {
            Application.LoadLevel("level1story");
        }
        // These are separate ifs, not else-if. For a best of 800, the 230, 470 and 770 tests all
        // pass, so LoadLevel is called three times, the last with "level4story".
        if (PlayerPrefs.GetFloat("HighScoreStory") >= 230 )
        {
            Application.LoadLevel("level2story");
        }
        if (PlayerPrefs.GetFloat("HighScoreStory") >= 470)
        {
            Application.LoadLevel("level3story");
        }
        if (PlayerPrefs.GetFloat("HighScoreStory") >= 770)
        {
            Application.LoadLevel("level4story");
        }
        if (PlayerPrefs.GetFloat("HighScoreStory") >= 1000)
        {
            Application.LoadLevel("level5story");
        }
    }
    public void free()
    {
        Application.LoadLevel("select");
    }
    public void ret()
    {
        Application.LoadLevel("main");
    }
    public void level1()
    {
        Application.LoadLevel("level1free");
    }
    public void level2()
    {
        Application.LoadLevel("level2free");
    }
    public void level3()
    {
        Application.LoadLevel("level3free");
    }
    public void level4()
    {
        Application.LoadLevel("level4free");
    }
    public void level5()
    {
        Application.LoadLevel("level5free");
    }
    public void main()
    {
        Application.LoadLevel("main");
    }
    public void ret1()
    {
        Application.LoadLevel("mode");
    }
}
