// Stand-in of the Unity engine's own loop, which the example and the tests call in its place: it
// holds the scene, runs frames and reports the contacts that the engine's physics would find.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement;

public static class Engine
{
    internal static readonly List<GameObject> objects = new();
    static readonly HashSet<MonoBehaviour> started = new();
    static readonly List<Routine> routines = new();
    static int frameCount;

    class Routine
    {
        public IEnumerator steps;
        public float wait;
        public int frame;
    }

    public static void Clear()
    {
        objects.Clear();
        started.Clear();
        routines.Clear();
        Debug.paused = false;
    }

    // Awake, then Start, once for each new script, then Update, then the coroutines whose wait is over.
    public static void Frame(float deltaTime)
    {
        if (Debug.paused)
        {
            return;
        }
        frameCount++;
        Time.deltaTime = deltaTime;
        List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
        List<MonoBehaviour> fresh = scripts.Where(started.Add).ToList();
        fresh.ForEach(s => Send(s, "Awake"));
        fresh.ForEach(s => Send(s, "Start"));
        scripts.ForEach(s => Send(s, "Update"));
        foreach (Routine routine in routines.Where(r => r.frame < frameCount).ToList())
        {
            routine.wait -= deltaTime;
            if (routine.wait <= 0f && !Debug.paused)
            {
                Step(routine);
            }
        }
    }

    // Both colliders must be enabled; a trigger on either side makes it a trigger contact.
    public static void Contact(GameObject a, GameObject b)
    {
        Collider colliderA = a.GetComponent<Collider>();
        Collider colliderB = b.GetComponent<Collider>();
        if (colliderA == null || colliderB == null || !colliderA.enabled || !colliderB.enabled)
        {
            return;
        }
        bool trigger = colliderA.isTrigger || colliderB.isTrigger;
        Touch(a, trigger ? colliderB : new Collision(b));
        Touch(b, trigger ? colliderA : new Collision(a));
    }

    // Runs at once up to the first yield.
    internal static void StartCoroutine(IEnumerator steps)
    {
        Routine routine = new Routine { steps = steps };
        routines.Add(routine);
        Step(routine);
    }

    static void Step(Routine routine)
    {
        routine.frame = frameCount;
        if (!routine.steps.MoveNext())
        {
            routines.Remove(routine);
        }
        routine.wait = routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f;
    }

    static void Touch(GameObject target, object other)
    {
        string message = other is Collider ? "OnTriggerEnter" : "OnCollisionEnter";
        target.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, message, other));
    }

    // Reaches private methods too.
    static void Send(MonoBehaviour script, string message, params object[] args)
    {
        if (!Debug.paused && script.enabled && script.gameObject.activeInHierarchy)
        {
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
