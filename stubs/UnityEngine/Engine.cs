// Stand-in of the Unity engine: the frame loop that calls the scripts, and what the player sees and hears.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        /// <summary>Every line said since the scene was cleared.</summary>
        public static List<string> log = new List<string>();
        public static TextWriter output = Console.Out;

        /// <summary>Empties the scene, as a new start of the program does.</summary>
        public static void Clear()
        {
            objects.Clear();
            log.Clear();
            PlayerPrefs.Unload();
        }

        public static void Say(string line)
        {
            log.Add(line);
            output?.WriteLine(line);
        }

        /// <summary>
        /// One frame: Awake then Start for objects active for the first time, then FixedUpdate, the
        /// physics step and Update for the components of active objects; then what changed is shown.
        /// </summary>
        public static void Frame()
        {
            var fresh = objects.Where(o => o.activeSelf && !o.awake).ToList();
            foreach (var o in fresh) o.awake = true;
            Each(fresh, "Awake");
            Each(fresh, "Start");
            var live = objects.Where(o => o.activeSelf).ToList();
            Each(live, "FixedUpdate");
            foreach (var body in live.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody2D>()))
                if (body != null && body.simulated) body.transform.position += (Vector3)body.velocity * Time.deltaTime;
            Each(live, "Update");
            Report();
        }

        /// <summary>Says which objects, animator switches and texts differ from when last said.</summary>
        public static void Report()
        {
            foreach (var o in objects.ToList()) o.Report();
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        static void Each(List<GameObject> list, string message)
        {
            foreach (var o in list)
                foreach (var c in o.components.ToList())
                    if (o.activeSelf && !o.destroyed) Call(c, message, null);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a method by name, with the value where it takes one; true when there was one.</summary>
        public static bool Call(Component c, string name, object value)
        {
            var key = (c.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = c.GetType(); method == null && t != null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                methods[key] = method;
            }
            if (method == null) return false;
            try
            {
                method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}
