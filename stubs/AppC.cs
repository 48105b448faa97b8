// Stand-in for the appC item-store SDK: counts per item id, kept across launches in a file under
// Application.persistentDataPath and starting at 0; the store view sells nothing (it answers unpaid).
// AppCSetup is the SDK's setup object: at Start it reports success to AppCCallBackOBJ.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class AppC
{
    class Saved
    {
        public string InquiryKey { get; set; }
        public Dictionary<string, int> Counts { get; set; } = new Dictionary<string, int>();
    }

    static Saved saved;

    static string FilePath { get { return Path.Combine(Application.persistentDataPath, "appc.json"); } }

    static Saved State
    {
        get
        {
            if (saved == null)
            {
                saved = File.Exists(FilePath) ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(FilePath)) : new Saved();
            }
            return saved;
        }
    }

    static void Write()
    {
        File.WriteAllText(FilePath, JsonSerializer.Serialize(State));
    }

    internal static void Forget() { saved = null; }

    /// <summary>A key made once for this install and kept.</summary>
    public static string GetInquiryKey()
    {
        if (State.InquiryKey == null)
        {
            State.InquiryKey = System.Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
            Write();
        }
        return State.InquiryKey;
    }

    public static class ItemStore
    {
        public static int GetItemCount(string itemId)
        {
            return State.Counts.TryGetValue(itemId, out int count) ? count : 0;
        }

        public static void AddItemCount(string itemId, int count)
        {
            SetItemCount(itemId, GetItemCount(itemId) + count);
        }

        public static void SetItemCount(string itemId, int count)
        {
            State.Counts[itemId] = count;
            Write();
        }

        public static void OpenItemStoreView()
        {
            Engine.Log("[appC] item store opened: nothing is sold here");
        }
    }
}

public class AppCSetup : MonoBehaviour
{
    void Start()
    {
        GameObject.Find("AppCCallBackOBJ").SendMessage("FinishedSetupAppC", true);
    }
}
