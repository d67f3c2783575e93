// Stand-in of the Unity engine: the built-in components the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// PlayOneShot here plays nothing and ignores volumeScale, only saying the object's and
        /// clip's names, while Unity plays the clip at that volume scale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => Engine.Say(name + " sound " + clip?.name);
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>(), shown = new Dictionary<string, bool>();

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetBool(string name, bool value) => bools[name] = value;

        internal override void Report()
        {
            foreach (var b in bools)
            {
                shown.TryGetValue(b.Key, out bool was);
                if (was != b.Value) Engine.Say(name + " animator " + b.Key + " " + b.Value);
            }
            shown = new Dictionary<string, bool>(bools);
        }

        public void Play(string stateName, int layer, float normalizedTime) => Engine.Say(name + " animator plays " + stateName);
    }

    /// <summary>While simulated, moves its object by its velocity each step; nothing collides.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool simulated = true;
    }

    public class Collider2D : Behaviour { }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        string shown = "";

        internal override void Report()
        {
            if (shown != text) Engine.Say(name + " text \"" + text + "\"");
            shown = text;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}
