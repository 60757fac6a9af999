// Stand-in for iTween, a free tween script that no registry serves, written from its callers: ScaleTo with
// "x", "y", "time", "delay", "easetype", "onComplete" and "onCompleteTarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutQuad }

    Hashtable args;
    Vector3 from, to;
    float elapsed;
    bool begun;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        target.AddComponent<iTween>().args = args;
    }

    float Get(string key, float value) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value; }

    void Update()
    {
        float delay = Get("delay", 0), time = Get("time", 1);
        if (!begun && elapsed + Time.deltaTime >= delay)
        {
            begun = true;
            from = transform.localScale;
            to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
        }
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        float t = Mathf.Clamp01((elapsed - delay) / time);
        // A Hashtable without "easetype" throws here, and only two ease types exist; iTween itself
        // defaults to easeOutExpo.
        if ((EaseType)args["easetype"] == EaseType.easeInOutQuad) t = t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
        transform.localScale = Vector3.Lerp(from, to, t);
        if (elapsed < delay + time) return;
        enabled = false;
        Destroy(this);
        if (args.ContainsKey("onComplete")) ((GameObject)args["onCompleteTarget"]).SendMessage((string)args["onComplete"]);
    }
}
