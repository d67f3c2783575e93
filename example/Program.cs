/*
 * Drives the game from standard input. After Scene.Build, Command reads each line as one of three
 * things: a frame count, a method call on every component of a named object, or a read or write of
 * one public field or property by reflection. Engine.Report follows each line so changes show at
 * once. Any exception is printed and the loop goes on, and PlayerPrefs.Save runs once input ends.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene, then reads lines until input ends and saves PlayerPrefs.
/// "N" runs N frames; "object method [other]" sends a touch, button or contact;
/// "object Component.field [value]" prints or sets a value as the inspector does.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Command(line);
                // After a frame count this finds nothing new, since every frame already reports;
                // after a call or a set it shows what changed.
                Engine.Report();
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if (words.Length == 1 && int.TryParse(words[0], out int frames))
        {
            Engine.Run(frames);
            return;
        }
        // Object names may hold spaces ("Main Camera"): the longest run of words that names one wins.
        int n = words.Length - 1;
        while (n > 0 && Scene.Find(string.Join(" ", words.Take(n))) == null) n--;
        // n starts one short of the word count, so a member word always follows the name; n of 0
        // means no leading run of words named an object. For "Main Camera cdrag.stats", n ends at
        // 2.
        if (n == 0 || n == words.Length)
        {
            Console.WriteLine("no object in: " + line);
            return;
        }
        var target = Scene.Find(string.Join(" ", words.Take(n)));
        string member = words[n];
        string rest = string.Join(" ", words.Skip(n + 1));
        int dot = member.IndexOf('.');
        if (dot < 0)
        {
            var other = rest.Length > 0 ? Scene.Find(rest) : null;
            if (rest.Length > 0 && other == null)
            {
                Console.WriteLine("no object " + rest);
                return;
            }
            bool called = false;
            foreach (var c in target.GetComponents<Component>())
                called |= Engine.Call(c, member, other?.GetComponent<Collider2D>());
            if (!called) Console.WriteLine("no method " + member + " on " + target.name);
            return;
        }
        var component = target.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == member.Substring(0, dot));
        string name = member.Substring(dot + 1);
        var field = component?.GetType().GetField(name);
        var property = component?.GetType().GetProperty(name);
        // A public field wins over a property of the same name; GetField and GetProperty without
        // binding flags see public members only.
        Type type = field?.FieldType ?? property?.PropertyType;
        if (type == null)
        {
            Console.WriteLine("no member " + member + " on " + target.name);
            return;
        }
        if (rest.Length > 0)
        {
            object value = Parse(type, rest);
            if (field != null) field.SetValue(component, value); else property.SetValue(component, value);
        }
        Console.WriteLine(target.name + " " + member + " = " + (field != null ? field.GetValue(component) : property.GetValue(component)));
    }

    static object Parse(Type type, string text)
    {
        if (type == typeof(Vector3))
        {
            // Text like "1.5,2" gives (1.5, 2, 0): parts split on commas, read with a dot as
            // decimal point, and z defaults to 0.
            var v = text.Split(',').Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
        }
        if (type == typeof(string)) return text;
        // Anything else goes through Convert.ChangeType, so "true" or "3" fit a bool or an int;
        // text that does not convert throws, and Main prints the error.
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
