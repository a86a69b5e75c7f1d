// Stand-in for the NGUI widget kit: widgets, labels, sprites, textures, buttons, panels, the event
// camera that delivers taps (UICamera.Notify), the event listener and delegates, and the tweens.
// Nothing draws; each widget keeps what the scripts set, and a tap runs the handlers as in the kit.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width = 100;
    public Color color = Color.white;

    /// <summary>Sizes the widget to its content; with no art here that is its current size.</summary>
    public virtual void MakePixelPerfect()
    {
    }
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
    public bool rtlConvert = true;
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
    public int startingRenderQueue = 3000;
}

public class EventDelegate
{
    public delegate void Callback();

    internal readonly Callback callback;

    public EventDelegate(Callback call) { callback = call; }

    public void Execute() { callback(); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        var added = new EventDelegate(callback);
        list.Add(added);
        return added;
    }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (var del in list.ToList())
            del.Execute();
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public bool isEnabled = true;

    protected virtual void OnClick()
    {
        if (isEnabled)
            EventDelegate.Execute(onClick);
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    /// <summary>The object's listener, added where it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }

    private void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
    }
}

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
    private static readonly List<UICamera> cameras = new List<UICamera>();

    public static GameObject hoveredObject;

    /// <summary>The camera that is delivering the current event.</summary>
    public static UICamera current;

    private void Awake() { cameras.Add(this); }

    private void OnDestroy() { cameras.Remove(this); }

    /// <summary>Delivers an event to the object's scripts, as the kit does for a tap.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy)
            return;
        var previous = current;
        current = cameras.FirstOrDefault(c => c != null);
        try
        {
            go.SendMessage(funcName, obj);
        }
        finally
        {
            current = previous;
        }
    }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float tweenFactor;

    public void ResetToBeginning()
    {
        tweenFactor = 0f;
        Sample(0f);
    }

    public void Play()
    {
        enabled = true;
    }

    private void Update()
    {
        tweenFactor = System.Math.Min(1f, tweenFactor + Time.deltaTime / duration);
        Sample(tweenFactor);
        if (tweenFactor >= 1f)
            enabled = false;
    }

    protected abstract void Sample(float factor);
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void Sample(float f)
    {
        var widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.color = new Color(from.r + (to.r - from.r) * f, from.g + (to.g - from.g) * f, from.b + (to.b - from.b) * f, from.a + (to.a - from.a) * f);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float f)
    {
        transform.localPosition = new Vector3(from.x + (to.x - from.x) * f, from.y + (to.y - from.y) * f, from.z + (to.z - from.z) * f);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = new Vector3(1f, 1f, 1f);
    public Vector3 to = new Vector3(1f, 1f, 1f);
    public Vector3 value;

    protected override void Sample(float f)
    {
        value = new Vector3(from.x + (to.x - from.x) * f, from.y + (to.y - from.y) * f, from.z + (to.z - from.z) * f);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Sample(float f)
    {
        var widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.color = new Color(widget.color.r, widget.color.g, widget.color.b, from + (to - from) * f);
    }
}
