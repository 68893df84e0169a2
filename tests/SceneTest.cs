using UnityEngine;
using Xunit;

// The scene is static state in the stand-in, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene at time 0.</summary>
public abstract class SceneTest
{
    protected SceneTest() => Host.Reset();

    protected static GameObject Obj(string tag = "Untagged", float x = 0) =>
        new GameObject { tag = tag, transform = { position = new Vector3(x, 0, 0) } };

    protected static T Add<T>(GameObject g = null) where T : Component, new() => (g ?? Obj()).AddComponent<T>();
}
