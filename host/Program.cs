// The one short example that does Unity's part for this game, as shared/DESIGN.md gives it: it
// builds each scene, runs the frames, and turns typed commands into button presses and crashes.
// It is no part of the game. Start: dotnet run --project host
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the game's scripts: it builds each scene as a list of named objects
/// with components, fills the scripts' public fields by name and type, and steps frames of 1/60 s.
/// Each input line becomes a wait, a crash sent to the car, or a call to a public method declared
/// on a script of an active object. Every handled command ends with one printed line. A scene asked
/// for through Application.LoadLevel is only loaded after a press or at the end of a frame. Each
/// load drops all objects and the record of started scripts, while the scripts' static fields carry
/// over.
/// </summary>
public class Host
{
    /// <summary>
    /// Indexed by the stage digit minus one, so stage 3 gets UiManagerScene3Story.
    /// </summary>
    static readonly string[] StoryManagers =
        { "UiManager", "UiManagerscene2Story", "UiManagerScene3Story", "UiManagerScene4Story", "UiManagerScene5Story" };
    /// <summary>
    /// DeclaredOnly keeps inherited MonoBehaviour methods such as Invoke from being typed as
    /// buttons, and leaving out NonPublic keeps private Start and Update out of reach.
    /// </summary>
    const BindingFlags Buttons = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;

    readonly TextWriter output;
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    List<GameObject> objects;
    string sceneName;

    public static void Main()
    {
        new Host(Console.Out).Run(Console.In);
    }

    /// <summary>Starts the game in main and prints its line.</summary>
    public Host(TextWriter output)
    {
        this.output = output;
        // Time and Application are static, so a new host resets the pause and quit state that an
        // earlier host in the same process left behind.
        Time.timeScale = 1;
        Application.quit = false;
        Load("main");
        Frame();
        Print();
    }

    public GameObject Find(string name)
    {
        return objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>Runs one command a line until the input ends or the game quits.</summary>
    public void Run(TextReader input)
    {
        string line;
        // quit is checked before each read, so no line after Exit is read.
        while (!Application.quit && (line = input.ReadLine()) != null)
        {
            Command(line.Trim());
        }
    }

    public void Command(string line)
    {
        var words = line.Split(' ');
        var car = Find("car");
        // The whole trimmed line is the method name, so a line with a space, such as "wait 3",
        // never names a button.
        MonoBehaviour script = Scripts().FirstOrDefault(s => s.GetType().GetMethod(line, Buttons) != null);
        if (words[0] == "wait" && words.Length == 2
            && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            // Seconds become whole frames: wait 1.5 runs 90 frames, and a scene loaded partway
            // through goes on with the new scene.
            for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
            {
                Frame();
            }
        }
        else if (line == "crash" && car != null)
        {
            car.SendMessage("OnCollisionEnter2D");
            // A scene the handler asks for at once is loaded before the frame, as after a button.
            ChangeScene();
            Frame();
        }
        else if (script != null)
        {
            Call(script, line);
            // Exit prints nothing, and Run stops before the next line.
            if (Application.quit)
            {
                return;
            }
            // Loading before the frame lets the new scene's Start run before its line is printed.
            ChangeScene();
            Frame();
        }
        else
        {
            output.WriteLine(line + ": no button here");
            return;
        }
        Print();
    }

    List<MonoBehaviour> Scripts()
    {
        return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }

    static void Call(MonoBehaviour script, string method)
    {
        // Unlike the button search, this also reaches private methods such as Start and Update; a
        // script without the method is skipped.
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(script, null);
    }

    /// <summary>One frame of 1/60 s: Start once, Update, then the invokes that fall due.</summary>
    void Frame()
    {
        // At time scale 0, deltaTime is 0, so nothing moves and no invoke counts down.
        Time.deltaTime = Time.timeScale / 60;
        var scripts = Scripts();
        foreach (var script in scripts)
        {
            // Counting down before Start and Update means an invoke they set this frame starts
            // counting next frame, while one set by a command, as on a crash, already counts this
            // frame.
            for (int i = 0; i < script.invokes.Count; i++)
            {
                var (method, wait, rate) = script.invokes[i];
                script.invokes[i] = (method, wait - Time.deltaTime, rate);
            }
        }
        // started.Add is true only the first time, so each script gets Start once per scene, on
        // its first frame while active.
        foreach (var script in scripts.Where(started.Add))
        {
            Call(script, "Start");
        }
        foreach (var script in scripts)
        {
            Call(script, "Update");
        }
        foreach (var script in scripts)
        {
            for (int i = 0; i < script.invokes.Count; i++)
            {
                var (method, wait, rate) = script.invokes[i];
                // The margin absorbs the rounding of many float steps of 1/60 s.
                if (wait > 0.0001f)
                {
                    // Worked example: Invoke("GameOver", 2f) set by a crash is due on the 120th
                    // frame that counts it down.
                    continue;
                }
                if (rate > 0)
                {
                    script.invokes[i] = (method, wait + rate, rate);
                }
                else
                {
                    script.invokes.RemoveAt(i--);
                }
                // The list is updated before the call, so an invoke the method adds is appended
                // and, if already due, runs in this same pass.
                Call(script, method);
            }
        }
        // A scene asked for during the frame replaces the current one only here, after every
        // Update.
        ChangeScene();
    }

    void ChangeScene()
    {
        if (Application.levelToLoad != null)
        {
            Load(Application.levelToLoad);
        }
    }

    /// <summary>Builds a scene from the table in shared/DESIGN.md and wires it as the editor would.</summary>
    void Load(string name)
    {
        Application.levelToLoad = null;
        sceneName = name;
        objects = new List<GameObject>();
        started.Clear();
        if (name == "main" || name == "Achievements")
        {
            Add("menu", typeof(Uimainmenu));
        }
        else if (name == "mode" || name == "select")
        {
            Add("menu", typeof(UiManagerMode));
        }
        else if (name == "highscore")
        {
            Add("menu", typeof(UiManagerHighScore));
            Add("ScoreText", typeof(Text));
            Add("HighScoreText", typeof(Text));
        }
        else if (name.StartsWith("gameoverstory"))
        {
            // The last character picks the type, so gameoverstory3 gets UiManagerGameOverstory3;
            // Type.GetType with a bare name searches only this assembly and the core library.
            Add("menu", Type.GetType("UiManagerGameOverstory" + name.Last()));
            Add("Score", typeof(Text));
            Add("HighScore", typeof(Text));
        }
        else
        {
            // level1story and "level 1" ... level5story, level1free ... level5free.
            bool free = name.EndsWith("free");
            // The first digit is the stage, so "level 1" gives stage 1 with a story manager; a
            // name without a digit throws here.
            char stage = name.First(char.IsDigit);
            Add("manager", free ? typeof(UiManagerfree) : Type.GetType(StoryManagers[stage - '1']));
            Add("ScoreText", typeof(Text));
            Add("nana");
            Add("car", typeof(AudioSource), free ? typeof(wiatPleasefree) : Type.GetType("wiatPleasestory" + stage));
            Add("road", typeof(Renderer), typeof(trackmove));
            Add("rival", typeof(enemycar));
        }
        // Fields are filled only after every object exists, so a field may name an object added
        // later.
        foreach (var script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()))
        {
            foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.FieldType == typeof(GameObject))
                {
                    // Matched by field name: a field called car gets the object named car, or null
                    // when the scene has none.
                    field.SetValue(script, Find(field.Name));
                }
                else if (field.FieldType == typeof(Text))
                {
                    field.SetValue(script, Find(field.Name).GetComponent<Text>());
                }
                else if (field.FieldType.IsSubclassOf(typeof(MonoBehaviour)))
                {
                    // The field's name plays no part here: it gets the first component of its type
                    // in the scene, so wiatPleasestory1.uiManager gets the manager's UiManager,
                    // and a type with no match throws.
                    field.SetValue(script, objects.SelectMany(o => o.components).First(field.FieldType.IsInstanceOfType));
                }
            }
        }
    }

    void Add(string name, params Type[] components)
    {
        var gameObject = new GameObject(name);
        foreach (var type in components)
        {
            gameObject.AddComponent(type);
        }
        objects.Add(gameObject);
    }

    /// <summary>The scene's name, each Text, and the hidden objects.</summary>
    void Print()
    {
        // Every object with a Text shows, hidden or not, in creation order, as in "highscore |
        // ScoreText: 0 | HighScoreText: 0".
        var line = sceneName + string.Concat(objects.Where(o => o.GetComponent<Text>() != null)
            .Select(o => " | " + o.name + ": " + o.GetComponent<Text>().text));
        var hidden = objects.Where(o => !o.activeSelf).Select(o => o.name).ToList();
        if (hidden.Count > 0)
        {
            line += " | hidden: " + string.Join(" ", hidden);
        }
        output.WriteLine(line);
    }
}
