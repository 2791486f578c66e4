using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh game (GLvars.Start, as the title scene runs it) in an empty scene.</summary>
public abstract class Game
{
    protected Game()
    {
        Host.Reset();
        new GameObject("title").AddComponent<GLvars>();
        Host.Frame();
        Host.Reset();
        // A boss left from another test would still be seeing the player.
        monsterReal2.monsterSeen = false;
    }

    /// <summary>A script on a live object, with blank placeholders in its unassigned fields.</summary>
    protected static T Script<T>(float x = 0, float y = 0, string tag = "Untagged") where T : MonoBehaviour, new()
    {
        T script = Host.Spawn(tag, x, y).AddComponent<T>();
        Host.Placeholders(script);
        return script;
    }

    /// <summary>A key held for one frame, then let go for one.</summary>
    protected static void Press(string key)
    {
        Host.Frame(key);
        Host.Frame();
    }

    protected static void Frames(int count, params string[] keys)
    {
        for (int i = 0; i < count; i++)
            Host.Frame(keys);
    }

    protected static void Click(string label)
    {
        Host.Click(label);
        Host.Frame();
    }

    protected static bool Live(Component script)
    {
        return Host.scene.Contains(script.gameObject);
    }

    protected static GameObject[] Named(string name)
    {
        return Host.scene.Where(o => o.name == name).ToArray();
    }
}
