/*
 * Plays the game through Host as typed commands and compares the printed lines. Play builds a new
 * host, so its first line is always main, printed by the constructor. Saved bests go only when a
 * test starts, so within one test they carry from one host to the next. Some tests keep one host
 * and send it commands directly, reading positions and speeds between waits.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host's command loop as a user does, from no saved bests: one test a
/// job of shared/DESIGN.md.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        // xUnit builds a new instance for each test, so playerprefs.txt is cleared before every
        // one.
        PlayerPrefs.DeleteAll();
    }

    static string[] Play(string commands)
    {
        var output = new StringWriter();
        new Host(output).Run(new StringReader(commands));
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    static string Last(string commands)
    {
        return Play(commands).Last();
    }

    [Fact]
    public void MainMenuOpensEachScreenAndExitEnds()
    {
        // Exit prints nothing and stops the loop, so the trailing play never runs and main is the
        // last line.
        Assert.Equal(new[] { "main", "mode", "main", "mode", "main", "highscore | ScoreText: 0 | HighScoreText: 0",
                "main", "Achievements", "main" },
            Play("play\nret\nplay\nmain\nHighScore\nret\nhelp\nret\nExit\nplay\n"));
    }

    [Theory]
    [InlineData(229, "level1story | ScoreText: Score: 0")]
    [InlineData(230, "level2story | ScoreText: Score: 230")]
    [InlineData(470, "level3story | ScoreText: Score: 470")]
    [InlineData(770, "level4story | ScoreText: Score: 770")]
    [InlineData(1000, "level5story | ScoreText: Score: 1000")]
    public void StoryResumesAtTheFurthestStageTheBestReached(float best, string stage)
    {
        // The rows sit on both sides of the first boundary: 229 still starts stage 1, while 230
        // starts stage 2 with that score.
        PlayerPrefs.SetFloat("HighScoreStory", best);
        Assert.Equal(stage, Last("play\nstory\n"));
    }

    [Fact]
    public void FreePlayLevelChoiceOpensEachLevel()
    {
        for (int level = 1; level <= 5; level++)
        {
            Assert.Equal($"level{level}free | ScoreText: Score: 0", Last($"play\nfree\nlevel{level}\n"));
        }
        // ret1 on the select screen goes back to mode, and main goes to the main menu.
        Assert.Equal(new[] { "main", "mode", "select", "mode", "select", "main" }, Play("play\nfree\nret1\nfree\nmain\n"));
    }

    [Fact]
    public void StoryStagesCarryTheScoreOnFromOneToTheNext()
    {
        // Skip(2) drops main and mode; each wait runs past the end of one stage, the next scene
        // takes over within the same wait, and the score carries into it.
        Assert.Equal(new[] { "level1story | ScoreText: Score: 0", "level2story | ScoreText: Score: 230",
                "level3story | ScoreText: Score: 470", "level4story | ScoreText: Score: 770",
                "level5story | ScoreText: Score: 1000", "level5story | ScoreText: Score: 1020" },
            Play("play\nstory\nwait 116\nwait 121\nwait 150.5\nwait 115.5\nwait 10\n").Skip(2));
        // Pressing Play on stage 1 opens the scene named "level 1" with the score at 0.
        Assert.Equal("level 1 | ScoreText: Score: 0", Last("play\nstory\nwait 5\nPlay\n"));
    }

    [Theory]
    [InlineData("story", "level1story")]
    [InlineData("free\nlevel1", "level1free")]
    public void PauseStopsTheRaceAndHidesNanaAndTheCar(string race, string scene)
    {
        // The four lines follow Pause, wait 2, the second Pause and wait 1: the score holds at 5
        // while paused, and nana and car stay hidden until the second press.
        Assert.Equal(new[] { $"{scene} | ScoreText: Score: 5 | hidden: nana car", $"{scene} | ScoreText: Score: 5 | hidden: nana car",
                $"{scene} | ScoreText: Score: 5", $"{scene} | ScoreText: Score: 7" },
            Play($"play\n{race}\nwait 3\nPause\nwait 2\nPause\nwait 1\n").TakeLast(4));
    }

    [Fact]
    public void StoryCrashStopsTheScoreAndOpensTheGameOverScreen()
    {
        // The crash's own frame and the 90 of wait 1.5 leave the two-second invoke not yet due; it
        // falls on the 120th frame, inside wait 0.5.
        Assert.Equal(new[] { "level1story | ScoreText: Score: 5", "level1story | ScoreText: Score: 5", "gameoverstory1 | Score: 5 | HighScore: 5" },
            Play("play\nstory\nwait 3\ncrash\nwait 1.5\nwait 0.5\n").TakeLast(3));
    }

    [Theory]
    [InlineData(2, 230)]
    [InlineData(3, 470)]
    [InlineData(4, 770)]
    [InlineData(5, 1000)]
    public void EachStoryStageHasItsOwnGameOverScreen(int stage, float start)
    {
        PlayerPrefs.SetFloat("HighScoreStory", start);
        // The saved best starts the story at a later stage, three seconds add 5, and the new score
        // beats the saved best, so both fields show it.
        Assert.Equal($"gameoverstory{stage} | Score: {start + 5} | HighScore: {start + 5}", Last("play\nstory\nwait 3\ncrash\nwait 3\n"));
    }

    [Fact]
    public void GameOverKeepsAHigherBestAndLeadsOn()
    {
        PlayerPrefs.SetFloat("HighScoreStory", 100);
        var host = new Host(TextWriter.Null);
        // Pause also works on the game-over screen: one press sets the static time scale to 0, and
        // the next sets it back to 1.
        host.Run(new StringReader("play\nstory\nwait 3\ncrash\nwait 3\nPause\n"));
        Assert.Equal(0, Time.timeScale);
        host.Command("Pause");
        Assert.Equal(1, Time.timeScale);
        // On the game-over screen, menu leads to main and playagain to mode.
        Assert.Equal(new[] { "gameoverstory1 | Score: 5 | HighScore: 100", "main" }, Play("play\nstory\nwait 3\ncrash\nwait 3\nmenu\n").TakeLast(2));
        Assert.Equal("mode", Last("play\nstory\nwait 3\ncrash\nwait 3\nplayagain\n"));
    }

    static (float rival, float road) MovedInASecond(Host host)
    {
        var rival = host.Find("rival").transform;
        var road = host.Find("road").GetComponent<Renderer>().material;
        // One wait of 60 frames gives movement per second: the rival's y falls by enemycar.speed,
        // and the road offset rises by trackmove.speed.
        float y = rival.position.y, offset = road.mainTextureOffset.y;
        host.Command("wait 1");
        return (y - rival.position.y, road.mainTextureOffset.y - offset);
    }

    [Fact]
    public void FreePlaySpeedsUpOnceAtEachThreshold()
    {
        var host = new Host(TextWriter.Null);
        host.Run(new StringReader("play\nfree\nlevel1\n"));
        var before = MovedInASecond(host);
        host.Command("wait 175");
        // The third argument is the number of decimal places compared, which absorbs the rounding
        // of 60 float steps.
        Assert.Equal(3.3f, enemycar.speed, 3);
        Assert.Equal(0.11f, trackmove.speed, 3);
        var after = MovedInASecond(host);
        Assert.Equal(3f, before.rival, 2);
        Assert.Equal(0.1f, before.road, 3);
        Assert.Equal(3.3f, after.rival, 2);
        Assert.Equal(0.11f, after.road, 3);
        // A further 125 s raises the speeds again, to 5.5 and 0.25.
        host.Command("wait 125");
        Assert.Equal(5.5f, enemycar.speed, 3);
        Assert.Equal(0.25f, trackmove.speed, 3);
        // A race in a new host sets the speeds back, because enemycar and trackmove reset their
        // statics in Start.
        Play("play\nfree\nlevel2\n");
        Assert.Equal(3f, enemycar.speed);
        Assert.Equal(0.1f, trackmove.speed);
    }

    [Fact]
    public void FreePlayCrashSavesABeatenBestAndOpensTheHighScores()
    {
        PlayerPrefs.SetFloat("HighScoreStory", 21);
        // The high-score screen shows the story best of 21 as ScoreText and the free-play best of
        // 9 as HighScoreText.
        Assert.Equal(new[] { "level2free | ScoreText: Score: 9", "level2free | ScoreText: Score: 9", "highscore | ScoreText: 21 | HighScoreText: 9" },
            Play("play\nfree\nlevel2\nwait 5\ncrash\nwait 1\nwait 1\n").TakeLast(3));
        // A second run that scores 5 leaves the saved 9 unchanged, because saved bests persist
        // from one host to the next within the test.
        Assert.Equal(new[] { "highscore | ScoreText: 21 | HighScoreText: 9", "main" },
            Play("play\nfree\nlevel1\nwait 3\ncrash\nwait 3\nret\n").TakeLast(2));
    }
}
