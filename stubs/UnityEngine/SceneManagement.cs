// A plain stand-in for Unity's scene loading, not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public class Scene
{
    public readonly int buildIndex;
    internal readonly List<GameObject> objects = new();

    internal Scene(int buildIndex) => this.buildIndex = buildIndex;

    public GameObject[] GetRootGameObjects() => objects.ToArray();
}

public static class SceneManager
{
    static Scene active = new Scene(-1);

    public static event Action<Scene> sceneLoaded;

    public static Scene GetActiveScene() => active;

    // Drops the old scene's objects.
    public static void LoadScene(int sceneBuildIndex)
    {
        // This loads at once, unlike Unity, which finishes loading in the next frame. Here
        // sceneLoaded also gets no LoadSceneMode.
        active = new Scene(sceneBuildIndex);
        sceneLoaded?.Invoke(active);
    }
}
