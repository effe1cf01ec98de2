// Small working replacement for the iTween asset, written from this project's calls: MoveTo and
// ScaleTo with the keys x, y, z, time, easeType, oncomplete and oncompletetarget, and Pause. Each
// tween is a component on the object that it moves, as in iTween. With no parent objects here,
// islocal changes nothing.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInOutQuad,
    }

    public string type;
    public bool isPaused;
    public float time;
    public float elapsed;
    Hashtable args;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int n = 0; n + 1 < args.Length; n += 2)
            hash[args[n]] = args[n + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "move", target.transform.localPosition);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "scale", target.transform.localScale);
    }

    /// <summary>Stops every tween on target where it stands.</summary>
    public static void Pause(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.isPaused = true;
    }

    static void Launch(GameObject target, Hashtable args, string type, Vector3 from)
    {
        // A new tween of a kind replaces the one running on the object.
        foreach (iTween old in target.GetComponents<iTween>())
            if (old.type == type)
                old.Stop();
        iTween tween = target.AddComponent<iTween>();
        tween.type = type;
        tween.args = args;
        tween.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.from = from;
        tween.to = new Vector3(Value(args, "x", from.x), Value(args, "y", from.y), Value(args, "z", from.z));
        if (tween.time <= 0)
            tween.Apply(1f);
    }

    static float Value(Hashtable args, string key, float current)
    {
        return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : current;
    }

    void Update()
    {
        if (!isPaused)
        {
            elapsed += Time.deltaTime;
            Apply(elapsed / time);
        }
    }

    void Apply(float t)
    {
        if (t > 1f)
            t = 1f;
        float eased = args["easeType"] is EaseType e && e == EaseType.easeInOutQuad
            ? (t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t))
            : t;
        Vector3 value = new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased);
        if (type == "move")
            transform.localPosition = value;
        else
            transform.localScale = value;
        if (t < 1f)
            return;
        Stop();
        if (args["oncomplete"] is string message)
            ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
    }

    void Stop()
    {
        isPaused = true;
        Destroy(this);
    }
}
