// Host controls of the engine stand-in: only a host (the example, and tests through it) calls
// these, to build scenes, run frames, hold buttons and hand in contacts.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Builds the named scene; called at each load.</summary>
        public static Action<string> SceneBuilder { set => Engine.sceneBuilder = value; }

        public static bool Quitting => Engine.quitting;

        /// <summary>Starts afresh: no objects, clock at 0, nothing held, then loads the scene.</summary>
        public static void Start(string scene)
        {
            foreach (var go in Engine.objects.ToList()) go.kept = false;
            Engine.invokes.Clear();
            Engine.routines.Clear();
            Engine.quitting = false;
            Engine.pendingScene = null;
            Input.held.Clear();
            Time.frame = 0;
            Engine.Load(scene);
        }

        public static void Frame() => Engine.Frame();

        /// <summary>Holds or lets go of a button, or of a key named as its KeyCode ("b" is B).</summary>
        public static void Hold(string name, bool down)
        {
            if (Enum.TryParse<KeyCode>(name, true, out var key)) name = key.ToString();
            if (down) Input.held.Add(name);
            else Input.held.Remove(name);
        }

        /// <summary>The ball starts (or ends) contact with the object.</summary>
        public static void Touch(GameObject ball, GameObject other, bool touching)
        {
            if (ball == null || other == null) return;
            var contact = Engine.contacts.FirstOrDefault(c => c.ball == ball && c.other == other);
            if (touching && contact == null) Engine.contacts.Add(new Engine.Contact { ball = ball, other = other });
            if (!touching && contact != null) contact.leaving = true;
        }

        /// <summary>Takes the object out of the scene, as a prefab for Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            Engine.objects.Remove(go);
            return go;
        }

        public static GameObject FindWithTag(string tag) => Engine.Active.FirstOrDefault(o => o.tag == tag);

        public static GameObject[] Objects => Engine.objects.ToArray();

        public static bool ImageEffectsSupported { set => SystemInfo.supported = value; }
    }
}
