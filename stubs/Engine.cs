// Stand-in for the Unity engine's player loop: the host (sahne/) builds a scene and runs its
// frames here. Each frame at 60 a second: Awake, then Start, for behaviours on active objects that
// have not had them; fixed steps of 0.02 s (FixedUpdate, then physics); Update; due invokes and
// coroutines; then destroyed objects leave the scene. An object given to Destroy takes no more
// part in physics, though its step's code still runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const float FixedStep = 0.02f;
        const double Epsilon = 1e-6;
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static readonly List<GameObject> scene = new List<GameObject>();
        static int frame;
        public static double time;
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static int fixedSteps;

        internal class Invoke
        {
            public MonoBehaviour owner;
            public string method;
            public double next;
            public float rate;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double due;
        }

        /// <summary>Empties the scene and clock; PlayerPrefs are read again from their file.</summary>
        public static void Reset()
        {
            scene.Clear();
            invokes.Clear();
            destroyed.Clear();
            routines.Clear();
            touching.Clear();
            frame = fixedSteps = 0;
            time = 0;
            PlayerPrefs.Reload();
        }

        /// <summary>Takes a host-made object and its children out of the scene, to be copied only.</summary>
        public static GameObject Prefab(GameObject root)
        {
            Leave(root);
            return root;
        }

        public static void Run(double seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            time = frame / 60.0;
            Time.deltaTime = 1 / 60f;
            // Awake waits for the next Frame, also for objects made or copied by Instantiate,
            // unlike Unity, which calls Awake as soon as an active object is created.
            foreach (MonoBehaviour b in Behaviours(false).Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in Behaviours(false).Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            Time.deltaTime = FixedStep;
            while ((fixedSteps + 1) * FixedStep <= time + Epsilon)
            {
                fixedSteps++;
                foreach (MonoBehaviour b in Behaviours(true)) Call(b, "FixedUpdate");
                Physics();
            }
            Time.deltaTime = 1 / 60f;
            foreach (MonoBehaviour b in Behaviours(true)) Call(b, "Update");
            foreach (Invoke i in invokes.ToList())
            {
                if (i.next <= time + Epsilon && Live(i.owner))
                {
                    i.next += i.rate;
                    Call(i.owner, i.method);
                }
            }
            StopDeadCoroutines();
            foreach (Routine r in routines.ToList())
            {
                if (r.frame < frame && r.due <= time + Epsilon) Step(r);
            }
            foreach (GameObject g in destroyed) Leave(g);
            destroyed.Clear();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        // A coroutine stops with its behaviour's object: inactive or out of the scene.
        internal static void StopDeadCoroutines() => routines.RemoveAll(r => !Live(r.owner));

        static void Step(Routine r)
        {
            if (!routines.Contains(r)) return;
            if (!r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.due = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
        }

        /// <summary>A copy of the object with its children; fields pointing inside it point to the copies.</summary>
        internal static GameObject Copy(GameObject original)
        {
            var copies = new Dictionary<object, object>();
            GameObject copy = CopyTree(original, copies);
            foreach (Component c in copies.Values.OfType<Component>())
            {
                for (Type type = c.GetType(); type != null; type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(c);
                        if (value != null && copies.TryGetValue(value, out object mapped)) field.SetValue(c, mapped);
                    }
                }
                if (c is MonoBehaviour b) b.awoken = b.started = false;
            }
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<object, object> copies)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copies[original] = copy;
            copy.components.Clear();
            foreach (Component c in original.components)
            {
                Component clone = c.Clone();
                copies[c] = clone;
                copy.components.Add(clone);
            }
            copy.transform = (Transform)copies[original.transform];
            copy.transform.children = original.transform.children.Select(child => CopyTree(child.gameObject, copies).transform).ToList();
            return copy;
        }

        static void Leave(GameObject root)
        {
            MarkLeft(root);
            scene.RemoveAll(g => !g.inScene);
        }

        static void MarkLeft(GameObject g)
        {
            g.inScene = false;
            foreach (Transform child in g.transform.children) MarkLeft(child.gameObject);
        }

        static bool Live(MonoBehaviour b) => b.gameObject.inScene && b.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Behaviours(bool startedOnly) =>
            scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b.started || !startedOnly).ToList();

        static void Call(MonoBehaviour b, string method, params object[] args)
        {
            if (Live(b)) b.GetType().GetMethod(method, Members)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Rigidbodies move by velocity (no gravity); two boxes that start to overlap, one of them a
        // trigger, send OnTriggerEnter once to the behaviours on each object.
        static void Physics()
        {
            List<GameObject> live = scene.Where(g => g.activeInHierarchy && !Leaving(g)).ToList();
            foreach (GameObject g in live)
            {
                Rigidbody body = g.GetComponent<Rigidbody>();
                if (body != null) g.transform.position += body.velocity * FixedStep;
            }
            List<BoxCollider> boxes = live.Select(g => g.GetComponent<BoxCollider>()).Where(b => b != null).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    // No Rigidbody is needed on either box, unlike Unity, which sends trigger
                    // messages only when one of the pair has a Rigidbody.
                    if ((boxes[i].isTrigger || boxes[j].isTrigger) && Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
                }
            }
            // Only the start of an overlap is reported. No OnTriggerStay or OnTriggerExit is sent,
            // unlike Unity.
            foreach ((BoxCollider a, BoxCollider b) in now.Where(pair => !touching.Contains(pair)))
            {
                Trigger(a.gameObject, b);
                Trigger(b.gameObject, a);
            }
            touching = now;
        }

        static bool Leaving(GameObject g) => destroyed.Contains(g) || (g.transform.parent != null && Leaving(g.transform.parent.gameObject));

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 gap = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
            return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
        }

        static void Trigger(GameObject g, Collider other)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.started).ToList()) Call(b, "OnTriggerEnter", other);
        }
    }
}
