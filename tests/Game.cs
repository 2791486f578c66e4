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
    }

    /// <summary>A script on a live object, with blank placeholders in its unassigned fields.</summary>
    protected static T Script<T>(float x = 0, float y = 0, string tag = "Untagged") where T : MonoBehaviour, new()
    {
        T script = Host.Spawn(tag, x, y).AddComponent<T>();
        Host.Placeholders(script);
        return script;
    }
}
