using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a new run of the example's scene, with the game's statics as a new process has
/// them, through the host's typed commands.
/// </summary>
public abstract class PlayTest
{
    protected readonly Host host;

    protected PlayTest()
    {
        PlayerLoop.Clear();
        foreach (Type type in typeof(rayCastRope).Assembly.GetTypes().Where(t => t.Namespace == null || t == typeof(ThirdPersonCharacter)))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        host = new Host(TextWriter.Null);
    }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            host.Run(line);
        }
    }

    /// <summary>
    /// Plays example/level1.txt up to the comment line that starts with the marker.
    /// </summary>
    protected void PlaySample(string marker)
    {
        Run(File.ReadLines("level1.txt").TakeWhile(line => !line.StartsWith(marker)).ToArray());
    }

    protected GameObject Find(string name) => host.Find(name);
    protected bool Active(string name) => host.Find(name).activeInHierarchy;
    protected T Get<T>(string name) where T : class => host.Find(name).GetComponent<T>();
    protected int Count(string name) => PlayerLoop.objects.Count(o => o.name == name);
}
