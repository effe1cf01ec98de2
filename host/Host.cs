/*
 * Runs the game's scripts without the Unity player. Main registers the scenes and loads the scene
 * named by the first argument, or levelselection when there is none. It then hands each line of
 * standard input to Execute until input ends. Execute dispatches on a line's first word: events go
 * through Engine, wait runs frames, load rebuilds the scene, pref writes a saved int, and show
 * prints state by reflection. A failing command prints one error line, and the next line is read.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: loads a scene that Scenes builds, then reads one command a line
/// (README lists them) and delivers what a player and the physics engine would.
/// </summary>
public static class Host
{
    public static void Main(string[] args)
    {
        // Scenes must be registered before the load below, or SceneIndex finds no scene and the
        // load only prints an error.
        Scenes.Register();
        Execute("load " + (args.Length > 0 ? args[0] : "levelselection"));
        for (string line; (line = Console.In.ReadLine()) != null;)
            Execute(line);
    }

    public static void Execute(string line)
    {
        // A null separator array splits on any whitespace, and empty entries are dropped, so "send
        // Bus   Foo" still gives three words.
        string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0 || word[0].StartsWith("#"))
            return;
        try
        {
            switch (word[0])
            {
                case "send":
                    // A missing word throws IndexOutOfRangeException, which the catch below
                    // prints. Without a fourth word the message gets null.
                    Find(word[1]).SendMessage(word[2], word.Length > 3 ? int.Parse(word[3]) : null);
                    break;
                case "enter":
                    if (!Engine.Enter(Find(word[1]), Find(word[2])))
                        Console.WriteLine("error: " + word[1] + " and " + word[2] + " must both be active");
                    break;
                case "exit":
                    Engine.Exit(Find(word[1]), Find(word[2]));
                    break;
                case "hit":
                    Engine.Hit(Find(word[1]), Find(word[2]));
                    break;
                case "wait":
                    // InvariantCulture makes "0.5" parse the same in every locale. For example,
                    // "wait 1" runs 60 frames of Engine.Step.
                    Engine.Run(float.Parse(word[1], CultureInfo.InvariantCulture));
                    break;
                case "load":
                    int index = Engine.SceneIndex(word[1]);
                    if (index < 0)
                        throw new ArgumentException("no scene named " + word[1]);
                    Engine.Load(index);
                    break;
                case "pref":
                    PlayerPrefs.SetInt(word[1], int.Parse(word[2]));
                    break;
                case "show":
                    Show(word[1]);
                    break;
                default:
                    Console.WriteLine("error: unknown command " + word[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            // A script's exception is printed as Unity logs it, and the run goes on.
            Console.WriteLine("error: " + (e.InnerException ?? e).Message);
        }
    }

    /// <summary>An object of the current scene, active or not.</summary>
    public static GameObject Find(string name)
    {
        // Unlike GameObject.Find, this also matches inactive objects. When two objects share a
        // name, the first one created wins.
        GameObject found = Engine.objects.Find(o => o.name == name);
        if (found == null)
            throw new ArgumentException("no object named " + name);
        return found;
    }

    static void Show(string name)
    {
        if (name == "GameManager")
        {
            Console.WriteLine("GameManager" + State(GameManager.Instance));
            return;
        }
        GameObject o = Find(name);
        Console.WriteLine(o.name + " active=" + o.activeSelf + " tag=" + o.tag);
        foreach (Component c in o.GetComponents<Component>())
            Console.WriteLine("  " + c.GetType().Name + State(c));
    }

    /// <summary>The public fields and properties of plain types, but those that every component has.</summary>
    static string State(object target)
    {
        string text = "";
        foreach (MemberInfo m in target.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public))
        {
            // Skips the members declared on Object and Component, such as name and gameObject, but
            // Behaviour's enabled is still printed. GameManager derives from neither, so all its
            // public fields show.
            if (m.DeclaringType == typeof(UnityEngine.Object) || m.DeclaringType == typeof(Component))
                continue;
            object value;
            // Only fields of value types or string, and readable non-indexed properties of value
            // types, are printed. GameObject fields and arrays are left out.
            if (m is FieldInfo f && (f.FieldType.IsValueType || f.FieldType == typeof(string)))
                value = f.GetValue(target);
            else if (m is PropertyInfo p && p.CanRead && p.GetIndexParameters().Length == 0 && p.PropertyType.IsValueType)
                value = p.GetValue(target);
            else
                continue;
            text += " " + m.Name + "=" + value;
        }
        return text;
    }
}
