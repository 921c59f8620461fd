/*
 * Drives a loaded level from text commands the way a host would, and every call of Run ends with
 * at least one Engine.Step frame. Load asks SceneManager for a scene, then steps once so the scene
 * is built and woken before the first command. Clicks and looks are handed to that last frame as
 * its events, so they run after due Start calls and before Update. Objects walks the scene
 * hierarchy, and Find, Click and Look all search that walk.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The player's side of the start: each typed command is followed by at least one frame.
/// </summary>
public class player
{
    public const string commands = "Commands: click NAME, type TEXT, key NAME, wait SECONDS, look";
    readonly bool real_time;

    /// <summary>
    /// With real_time, wait keeps pace with the wall clock.
    /// </summary>
    public player(bool real_time)
    {
        this.real_time = real_time;
        level_scene.Register();
    }

    public void Load(int level)
    {
        // Levels count from 1 and build indexes from 0, so level 1 loads index 0. The load only
        // becomes pending here and is carried out inside the following Step.
        SceneManager.LoadScene(level - 1);
        Engine.Step();
    }

    public void Run(string line)
    {
        // Splitting at the first space only keeps the rest whole, so "type hello world" types
        // "hello world".
        var words = line.Split(' ', 2);
        var argument = words.Length > 1 ? words[1] : "";
        Action events = null;
        switch (words[0])
        {
            case "click":
                events = () => Click(argument);
                break;
            case "type":
                // Each character gets its own frame because Input keeps pressed keys in a set that
                // is cleared after every frame; pressed together, "aa" would type a single a.
                foreach (char typed in argument)
                {
                    // A printable key's value is its lower-case character, and holding Shift makes
                    // Input.Type insert the upper case.
                    var key = (KeyCode)char.ToLowerInvariant(typed);
                    if (typed > '~' || !Enum.IsDefined(key))
                    {
                        Console.WriteLine("No key types " + typed);
                        continue;
                    }
                    Input.Press(char.IsUpper(typed) ? new[] { KeyCode.LeftShift, key } : new[] { key });
                    Engine.Step();
                }
                break;
            case "key":
                if (Enum.TryParse(argument, out KeyCode pressed))
                {
                    Input.Press(pressed);
                }
                else
                {
                    Console.WriteLine("No key is called " + argument);
                }
                break;
            case "wait":
                var clock = Stopwatch.StartNew();
                // Game time runs at 1/60 s a frame, so "wait 0.5" gives 30 frames: 29 are stepped
                // here and the last by the Step after the switch.
                int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Time.deltaTime);
                for (int frame = 1; frame < frames; frame++)
                {
                    Engine.Step();
                    // This is how far game time has run ahead of the wall clock; sleeping that
                    // long holds real-time play to the game's pace.
                    var ahead = TimeSpan.FromSeconds(frame * Time.deltaTime) - clock.Elapsed;
                    if (real_time && ahead > TimeSpan.Zero)
                    {
                        Thread.Sleep(ahead);
                    }
                }
                break;
            case "look":
                events = () => Console.Write(Look());
                break;
            default:
                Console.WriteLine(commands);
                break;
        }
        // Every command, even an unknown one, ends with this frame, and it also carries the key
        // pressed by "key" to Input.Type.
        Engine.Step(events);
    }

    /// <summary>
    /// The loaded scene's objects in the order they are drawn, inactive ones too.
    /// </summary>
    public static IEnumerable<GameObject> Objects()
    {
        return SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(Tree);
    }

    /// <summary>
    /// Depth first: each object comes before its children, and children come in index order.
    /// </summary>
    static IEnumerable<GameObject> Tree(GameObject top)
    {
        yield return top;
        for (int i = 0; i < top.transform.childCount; i++)
        {
            foreach (var below in Tree(top.transform.GetChild(i).gameObject))
            {
                yield return below;
            }
        }
    }

    /// <summary>
    /// Inactive objects are searched too, and First throws when no object has the name.
    /// </summary>
    public static GameObject Find(string name) => Objects().First(found => found.name == name);

    /// <summary>
    /// The topmost active object called NAME, or showing it as its text or sprite; the click goes to
    /// the nearest button or field at or above it.
    /// </summary>
    void Click(string name)
    {
        // With no match, target is null, so the walk below does not run and the message is
        // printed.
        var target = Objects().LastOrDefault(found => found.activeInHierarchy
            && (found.name == name || found.GetComponent<TMP_Text>()?.text == name || found.GetComponent<Image>()?.sprite?.name == name));
        for (var at = target?.transform; at != null; at = at.parent)
        {
            // A button is checked before a field on the same object, and the nearest match ends
            // the walk.
            if (at.GetComponent<Button>() is Button button)
            {
                button.onClick.Invoke();
                return;
            }
            if (at.GetComponent<TMP_InputField>() is TMP_InputField field)
            {
                field.Select();
                return;
            }
        }
        Console.WriteLine("Nothing to click shows " + name);
    }

    /// <summary>
    /// What the screen shows: each active object with a text, a field, a picture or a button, and
    /// the angle of a turned one.
    /// </summary>
    public static string Look()
    {
        var screen = new StringBuilder();
        foreach (var shown in Objects().Where(found => found.activeInHierarchy))
        {
            var text = shown.GetComponent<TMP_Text>();
            var field = shown.GetComponent<TMP_InputField>();
            var sprite = shown.GetComponent<Image>()?.sprite;
            var angle = shown.transform.rotation.eulerAngles.z;
            // An object named Title showing "Hi\nthere " gives Title "Hi | there"; any part it
            // lacks adds nothing, and an all-empty line is skipped.
            var line = (text != null ? " \"" + text.text?.TrimEnd().Replace("\n", " | ") + "\"" : "") + (field != null ? " [" + field.text + "]" : "")
                + (sprite != null ? " <" + sprite.name + ">" : "") + (shown.GetComponent<Button>() != null ? " (button)" : "")
                + (angle != 0 ? " turned " + angle + "°" : "");
            if (line != "")
            {
                screen.AppendLine(shown.name + line);
            }
        }
        return screen.ToString();
    }
}
