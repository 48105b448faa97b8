using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// One player at a time, as a user runs it: a fresh save folder and fresh statics, the player's own
/// title scene, typed commands, and what it printed.
/// </summary>
public sealed class Session
{
    // The server stand-in, started once, on a free port, by the first online session.
    static int serverPort;

    // SD's statics as a process starts, taken before any launch (its initial values are plain values).
    static readonly Dictionary<FieldInfo, object> FreshStatics =
        typeof(SD).GetFields(BindingFlags.Static | BindingFlags.Public).ToDictionary(f => f, f => f.GetValue(null));
    public readonly string SaveDir = Directory.CreateTempSubdirectory("save").FullName;
    Player player;
    StringWriter output;

    /// <summary>online: the connection check goes to the server stand-in; else to a closed port.</summary>
    public Session(bool online = false)
    {
        Engine.Reset();
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", SaveDir);
        int port = FreePort();
        if (online)
        {
            if (serverPort == 0) ConnectionCheckServer.Start(serverPort = port);
            port = serverPort;
        }
        Environment.SetEnvironmentVariable("CONF_URL", "http://127.0.0.1:" + port + "/CNetwork.php");
    }

    static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>A new launch: statics as at a process start, then the player's own start.</summary>
    public string Launch()
    {
        foreach (var fresh in FreshStatics) fresh.Key.SetValue(null, fresh.Value);
        output = new StringWriter();
        player = new Player(output);
        player.Launch();
        return Take();
    }

    public string Do(params string[] commands)
    {
        foreach (string c in commands) player.Execute(c);
        return Take();
    }

    string Take()
    {
        string s = output.ToString();
        output.GetStringBuilder().Clear();
        return s;
    }

    /// <summary>Launch, start the game and close the first-launch guide.</summary>
    public string Start()
    {
        Launch();
        return Do("tap StartButton", "wait 5", "tap GAMESTART/CloseBTN");
    }

    /// <summary>The last value printed for a Text whose path ends with the name.</summary>
    public static string Shown(string printed, string name)
    {
        string line = printed.Split('\n').Select(l => l.TrimEnd('\r')).LastOrDefault(l => l.StartsWith(name + ": ") || l.Contains("/" + name + ": "));
        return line?.Substring(line.IndexOf(": ") + 2);
    }

    public GameObject Object(string name) { return Engine.Lookup(name, false); }

    public string Label(string name) { return Object(name).GetComponent<UnityEngine.UI.Text>().text; }

    /// <summary>Chooses bait 1..4, places it on a circle of the shown area and closes placement.</summary>
    public string Place(int bait, int circle, int area = 1)
    {
        return Do("tap ESABTN" + bait, "tap MENUPANEL/PAREA_" + area + "/PLACEMENT/CIRCLE" + circle, "tap CircleCloseBTN");
    }

    /// <summary>The first creature out in a field, or null.</summary>
    public GameObject Creature(int area)
    {
        foreach (Transform t in Object("Field" + area + "/char" + (area - 1)).transform) return t.gameObject;
        return null;
    }

    /// <summary>What catching the creature pays: its value x its kind (1, 2, 5) x the doubler x the area bonus.</summary>
    public static int Pay(GameObject creature, int doubler, int areaLevel)
    {
        int charno = creature.GetComponent<CharTapScript>().charno, elem = creature.name[0] - '0';
        float value = new[] { SD.CharList_GL, SD.CharListR_GL, SD.CharListL_GL }[elem][charno].CharRainValue * new[] { 1, 2, 5 }[elem];
        return Mathf.FloorToInt(value * doubler * (1 + areaLevel * 0.05f));
    }

    /// <summary>Touches the creature, taps its popup and lets the fragments count in; what was printed.</summary>
    public string Catch(GameObject creature)
    {
        string touched = Do("touch " + Engine.PathOf(creature));
        string popup = touched.Split('\n').First(l => l.Contains("/LeafImg/charnametext: ")).Split('/')[2];
        return touched + Do("tap " + popup, "wait 6");
    }

    public Dictionary<string, string> Saved()
    {
        return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(SaveDir, "playerprefs.json")));
    }

    /// <summary>Writes keys into the save before a launch, as an earlier play would have left them.</summary>
    public void Save(params (string key, string value)[] entries)
    {
        string path = Path.Combine(SaveDir, "playerprefs.json");
        Dictionary<string, string> prefs = File.Exists(path) ? Saved() : new Dictionary<string, string>();
        foreach (var (key, value) in entries) prefs[key] = value;
        File.WriteAllText(path, JsonSerializer.Serialize(prefs));
    }
}
