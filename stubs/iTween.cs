// Stand-in for the iTween animation library: Hash, and MoveTo, PunchScale and PunchRotation run as
// tweens of the engine's frames. A move ends at its end position; a punch shakes and ends where it began.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.position;
        Vector3 to = new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
        Run(target, args, p => target.transform.position = Lerp(from, to, p));
    }

    public static void PunchScale(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.localScale;
        Run(target, args, p => target.transform.localScale = start + Punch(args, p));
    }

    public static void PunchRotation(GameObject target, Hashtable args)
    {
        Vector3 start = target.transform.eulerAngles;
        Run(target, args, p => target.transform.eulerAngles = start + Punch(args, p));
    }

    static float Get(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    static Vector3 Lerp(Vector3 a, Vector3 b, float p)
    {
        return new Vector3(a.x + (b.x - a.x) * p, a.y + (b.y - a.y) * p, a.z + (b.z - a.z) * p);
    }

    /// <summary>A shake that dies away and is back at nothing when p reaches 1.</summary>
    static Vector3 Punch(Hashtable args, float p)
    {
        float k = (float)Math.Sin(p * Math.PI * 6) * (1 - p);
        return new Vector3(Get(args, "x", 0) * k, Get(args, "y", 0) * k, Get(args, "z", 0) * k);
    }

    /// <summary>Waits "delay" seconds, then applies progress 0..1 over "time" seconds, one step a frame.</summary>
    static void Run(GameObject target, Hashtable args, Action<float> apply)
    {
        float delay = Get(args, "delay", 0), time = Get(args, "time", 1);
        float elapsed = 0;
        Engine.AddTween(() =>
        {
            if (target.destroyed || !target.activeInHierarchy) return false;
            elapsed += Time.deltaTime;
            if (elapsed < delay) return true;
            float p = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
            apply(p);
            return p < 1;
        });
    }
}
