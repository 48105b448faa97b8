/*
 * Drives the game from a text script in place of a device. Launch resets the engine, registers the
 * two scene builders, loads the loading scene and runs three frames. Run then reads one command
 * per line until "quit", the end of input, or a script's quit request. Execute turns each command
 * into a tap, a timed touch, typed text, a wait or an object dump, and then prints whatever the
 * engine collected since the last command. Durations are given in seconds and turned into whole
 * frames of Engine.FrameTime.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game's scripts: loads the scenes, runs the frames and turns typed
/// commands into taps and touches. After each command it prints every Text set during it and the
/// stand-ins' own lines.
/// </summary>
public class Player
{
    readonly TextWriter output;

    public Player(TextWriter output)
    {
        this.output = output;
    }

    public static void Main()
    {
        new Player(Console.Out).Run(Console.In);
    }

    public void Run(TextReader input)
    {
        Launch();
        string line;
        // The QuitRequested test also catches a quit that was requested during Launch, before any
        // line is read.
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null && Execute(line)) { }
    }

    /// <summary>Loads the loading scene, which loads the title scene, and runs its first frame.</summary>
    public void Launch()
    {
        Engine.Reset();
        string conf = Environment.GetEnvironmentVariable("CONF_URL");
        if (!string.IsNullOrEmpty(conf)) SD.ConfURL = conf;
        Engine.Scenes["loading"] = TitleScene.Loading;
        Engine.Scenes["title"] = TitleScene.Title;
        SceneManager.LoadScene("loading");
        // Scene loads requested during a frame happen at its end, so the later frames are the ones
        // that start the title scene's new behaviours.
        for (int i = 0; i < 3; i++) Engine.RunFrame();
        Print();
    }

    /// <summary>Carries out one command; false once the player is to stop.</summary>
    public bool Execute(string line)
    {
        // Runs of spaces count as one separator, so "  tap   StartButton " gives ["tap",
        // "StartButton"].
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "quit":
                return false;
            // A known command with the wrong number of words falls through to the unknown-command
            // message.
            case "tap" when words.Length == 2:
                Tap(rest);
                break;
            case "touch" when words.Length >= 2:
                Touch(words.Skip(1).ToArray());
                break;
            case "type" when words.Length >= 2:
                GameObject field = Find(rest);
                // The line is split again into at most three pieces so the typed text keeps its
                // inner spaces: "type Text hello  world" sets "hello  world", and "type Text" sets
                // "".
                string[] typed = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (field != null) field.GetComponent<Text>().text = typed.Length == 3 ? typed[2] : "";
                break;
            case "wait" when words.Length == 2:
                // A bad duration is reported by Seconds and runs no frames.
                if (Seconds(rest, out int frames)) Run(frames);
                break;
            case "show" when words.Length == 2:
                Show(rest);
                break;
            default:
                output.WriteLine("unknown command: " + line.Trim());
                break;
        }
        // This also runs after unknown commands, so lines produced by earlier frames are never
        // held back.
        Print();
        return !Engine.QuitRequested;
    }

    void Tap(string name)
    {
        GameObject go = Find(name);
        if (go == null) return;
        if (!go.activeInHierarchy)
        {
            output.WriteLine(name + " is inactive");
            return;
        }
        if (Engine.Hidden(go))
        {
            output.WriteLine(name + " is scaled to zero");
            return;
        }
        // The press lasts one frame. The click runs after that frame's Updates, so scripts that
        // poll Input see the press first. The button is checked again inside the frame because an
        // Update may have disabled or destroyed it.
        Input.SetMouse(true, go.transform.position);
        Engine.RunFrame(() =>
        {
            Button button = go.GetComponent<Button>();
            if (button.enabled && !go.destroyed) button.onClick.Invoke();
        });
        Input.SetMouse(false, go.transform.position);
    }

    void Touch(string[] args)
    {
        Vector3 at;
        int frames = 1;
        // With two leading numbers the touch is at those coordinates and the optional third word
        // is its duration. Otherwise the first word names an object and the second word is the
        // duration: "touch 1.5 -2 0.1" holds (1.5, -2) for 5 frames, and "touch P1" holds P1's
        // position for 1 frame.
        if (args.Length >= 2 && float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
            && float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
        {
            at = new Vector3(x, y, 0);
            if (args.Length == 3 && !Seconds(args[2], out frames)) return;
        }
        else
        {
            GameObject go = Find(args[0]);
            if (go == null || (args.Length == 2 && !Seconds(args[1], out frames))) return;
            at = go.transform.position;
        }
        Input.SetMouse(true, at);
        // A duration that rounds to zero frames still holds for one frame.
        Run(Math.Max(1, frames));
        Input.SetMouse(false, at);
    }

    void Show(string name)
    {
        GameObject go = Find(name);
        if (go == null) return;
        // The component list is read directly, and the text part is left out when the object has
        // no Text.
        Text text = go.components.OfType<Text>().FirstOrDefault();
        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1}, scale {2}, position {3}{4}, children: {5}",
            Engine.PathOf(go), go.activeInHierarchy ? "active" : "inactive", (Vector2)go.transform.localScale,
            (Vector2)go.transform.position, text == null ? "" : ", text \"" + text.text + "\"",
            string.Join(", ", go.transform.children.Select(c => c.gameObject.name))));
    }

    void Run(int frames)
    {
        for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.RunFrame();
    }

    GameObject Find(string name)
    {
        // Inactive objects are found too, but an active match is preferred.
        GameObject go = Engine.Lookup(name, false);
        if (go == null) output.WriteLine("no object " + name);
        return go;
    }

    bool Seconds(string word, out int frames)
    {
        frames = 0;
        if (!float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0)
        {
            output.WriteLine("not a number of seconds: " + word);
            return false;
        }
        // For example, 0.3 s / 0.02 gives 15 frames. Negative values were rejected above.
        frames = (int)Math.Round(seconds / Engine.FrameTime);
        return true;
    }

    void Print()
    {
        // TakeOutput empties the buffer, so each line is printed once.
        foreach (string line in Engine.TakeOutput()) output.WriteLine(line);
    }
}
