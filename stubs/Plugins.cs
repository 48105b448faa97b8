// Stand-ins for three small plug-ins the scripts call:
// - Anti-Cheat Toolkit's EncryptedPlayerPrefs: only its keys, which the scripts set; saving goes
//   through PlayerPrefs.
// - UnbiasedTime: the time of the device clock.
// - SocialConnector: sharing prints the text, the URL and the image that would be shared.
using System;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
    public static string[] keys;
}

public class UnbiasedTime
{
    static UnbiasedTime instance;

    public static UnbiasedTime Instance { get { return instance ?? (instance = new UnbiasedTime()); } }

    public DateTime Now() { return DateTime.Now; }
}

public static class SocialConnector
{
    public static void Share(string text, string url, string textureUrl)
    {
        Engine.Log("[share] " + text + " " + url + " " + textureUrl);
    }
}
