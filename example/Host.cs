using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads the scene, runs frames and turns typed commands into triggers,
/// taps and button clicks.
/// </summary>
public class Host
{
    public const float FrameTime = 1f / 30;
    readonly TextWriter output;

    public Host(TextWriter output)
    {
        this.output = output;
        Scene.Build();
    }

    /// <summary>
    /// Plays one command line; an unknown command or name prints one line saying so.
    /// </summary>
    public void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        string arg = words.Length > 1 ? words[1].Trim() : "";
        if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Wait(seconds);
        }
        else if (words[0] == "load")
        {
            PlayerLoop.Clear();
            Scene.Build();
        }
        else if (words[0] == "click" && arg.Contains('.'))
        {
            int dot = arg.LastIndexOf('.');
            Click(arg.Substring(0, dot), arg.Substring(dot + 1));
        }
        else if (!new[] { "enter", "exit", "tap", "show" }.Contains(words[0]))
        {
            output.WriteLine("unknown command: " + line.Trim());
        }
        else if (Find(arg) is GameObject target)
        {
            if (words[0] == "tap")
            {
                Tap(target);
            }
            else if (words[0] == "show")
            {
                output.WriteLine(Show(target));
            }
            else if (target.activeInHierarchy && target.GetComponent<Collider>() is Collider box && box.enabled)
            {
                target.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find("Player").GetComponent<Collider>());
            }
        }
    }

    public void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
        {
            PlayerLoop.RunFrame(FrameTime);
        }
    }

    /// <summary>
    /// The live object of that name, else the last one of that name, else none (said so).
    /// </summary>
    public GameObject Find(string name)
    {
        var named = PlayerLoop.objects.Where(o => o.name == name).ToList();
        GameObject found = named.LastOrDefault(o => o.activeInHierarchy) ?? named.LastOrDefault();
        if (found == null)
        {
            output.WriteLine("no object named " + name);
        }
        return found;
    }

    /// <summary>
    /// A touch where the object is on screen; over the ray image, its pointer-down handler runs
    /// before the touch's frame and its pointer-up handler after it.
    /// </summary>
    void Tap(GameObject target)
    {
        camerImage rayImage = PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<camerImage>()).FirstOrDefault(c => c != null);
        rayImage?.OnpointerDown();
        Input.QueueTouch(Camera.main.WorldToScreenPoint(target.transform.position));
        PlayerLoop.RunFrame(FrameTime);
        rayImage?.OnPointerUp();
    }

    /// <summary>
    /// A UI button calling a public method of a script on the object.
    /// </summary>
    void Click(string name, string method)
    {
        GameObject target = Find(name);
        MonoBehaviour script = target?.Components.OfType<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(method, Type.EmptyTypes) != null);
        if (script != null)
        {
            PlayerLoop.Call(script, method);
        }
        else if (target != null)
        {
            output.WriteLine("no button for " + name + "." + method);
        }
    }

    /// <summary>
    /// An inspector line: active or not, position, and each component's public values of simple
    /// types, its class's public statics included.
    /// </summary>
    public static string Show(GameObject target)
    {
        string line = target.name + " (" + target.tag + (target.activeInHierarchy ? ") active" : ") inactive") + " at " + target.transform.position;
        foreach (Component c in target.Components)
        {
            var values = c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(m => m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(Component))
                .Where(m => m is FieldInfo f && Simple(f.FieldType) || m is PropertyInfo p && p.GetIndexParameters().Length == 0 && Simple(p.PropertyType))
                .Select(m => m.Name + "=" + Format(m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c)));
            line += "; " + c.GetType().Name + " " + string.Join(", ", values);
        }
        return line;
    }

    static bool Simple(Type t)
    {
        Type item = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments().Last() : null;
        return item != null ? Simple(item) : t.IsPrimitive || t.IsEnum || t == typeof(string)
            || t.IsValueType && t.Namespace == "UnityEngine" || t == typeof(Material) || t == typeof(AudioClip);
    }

    static string Format(object value)
    {
        switch (value)
        {
            case null:
                return "none";
            case UnityEngine.Object o:
                return o.name;
            case string s:
                return "\"" + s + "\"";
            case float f:
                return f.ToString("0.###", CultureInfo.InvariantCulture);
            case IDictionary d:
                return "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => k + ": " + Format(d[k]))) + "}";
            case IEnumerable e:
                return "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]";
            default:
                return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
