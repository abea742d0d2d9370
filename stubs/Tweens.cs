// Stand-in for the UI tween kit (UITweener, TweenPosition, TweenScale, TweenRotation) and for iTween:
// each tween plays on the engine stand-in's frames, eased, with only the members that the scripts call.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

// Enabled, a tween plays once from `from` to `to` over `duration`, then turns itself off; enabling
// it again replays it with the values it holds then.
public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, BounceIn }

    public Method method;
    public float duration = 1f;
    private float elapsed;

    private void OnEnable()
    {
        elapsed = 0;
    }

    private void Update()
    {
        elapsed += Engine.Step;
        float t = Math.Min(elapsed / duration, 1f);
        Sample(method == Method.BounceIn ? 1 - Easing.BounceOut(1 - t) : t);
        if (t >= 1)
        {
            enabled = false;
        }
    }

    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float factor)
    {
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float factor)
    {
        transform.localScale = Vector3.Lerp(from, to, factor);
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float factor)
    {
        transform.localEulerAngles = Vector3.Lerp(from, to, factor);
    }
}

// Each iTween call adds one of these to its target: after its delay it takes the local scale or
// position from where it is then to the value given, over its time, and a newer one of the same
// kind takes over from an older one.
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeInBack, easeOutElastic }

    private bool scale, running;
    private Vector3 from, to;
    private float time, delay, elapsed;
    private EaseType easeType;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Add(target, args, true);
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Add(target, args, false);
    }

    private static void Add(GameObject target, Hashtable args, bool scale)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.to = (Vector3)args[scale ? "scale" : "position"];
        tween.time = Convert.ToSingle(args["time"]);
        tween.delay = Convert.ToSingle(args["delay"] ?? 0f);
        tween.easeType = (EaseType)(args["easetype"] ?? EaseType.linear);
    }

    private void Update()
    {
        elapsed += Engine.Step;
        if (elapsed < delay)
        {
            return;
        }
        if (!running)
        {
            running = true;
            from = scale ? transform.localScale : transform.localPosition;
            foreach (iTween other in gameObject.components.OfType<iTween>().Where(other => other != this && other.running && other.scale == scale).ToList())
            {
                Destroy(other);
            }
        }
        float t = time > 0 ? Math.Min((elapsed - delay) / time, 1f) : 1f;
        Vector3 value = Vector3.Lerp(from, to, Easing.Ease(easeType, t));
        if (scale)
        {
            transform.localScale = value;
        }
        else
        {
            transform.localPosition = value;
        }
        if (t >= 1)
        {
            Destroy(this);
        }
    }
}

internal static class Easing
{
    public static float BounceOut(float t)
    {
        if (t < 1 / 2.75f)
        {
            return 7.5625f * t * t;
        }
        if (t < 2 / 2.75f)
        {
            t -= 1.5f / 2.75f;
            return 7.5625f * t * t + 0.75f;
        }
        if (t < 2.5f / 2.75f)
        {
            t -= 2.25f / 2.75f;
            return 7.5625f * t * t + 0.9375f;
        }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }

    public static float Ease(iTween.EaseType type, float t)
    {
        const float back = 1.70158f;
        switch (type)
        {
            case iTween.EaseType.easeOutBack:
                t -= 1;
                return t * t * ((back + 1) * t + back) + 1;
            case iTween.EaseType.easeInBack:
                return t * t * ((back + 1) * t - back);
            case iTween.EaseType.easeOutElastic:
                return t >= 1 ? 1 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
            default:
                return t;
        }
    }
}
