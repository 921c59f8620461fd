// A stand-in for Unity, the host that can't be had here: scenes by build index, built by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public GameObject[] GetRootGameObjects() => Engine.roots.ToArray();
    }

    public static class SceneManager
    {
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int active = -1, pending = -1;

        /// <summary>
        /// The host registers what builds the scene of each build index.
        /// </summary>
        public static void Register(int buildIndex, Action build) => builders[buildIndex] = build;

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        /// <summary>
        /// The scene replaces the loaded one before the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (builders.ContainsKey(sceneBuildIndex))
            {
                pending = sceneBuildIndex;
            }
            else
            {
                Debug.LogError("No scene has build index " + sceneBuildIndex + "; nothing is loaded.");
            }
        }

        internal static void LoadPending()
        {
            if (pending < 0)
            {
                return;
            }
            active = pending;
            pending = -1;
            foreach (var root in Engine.roots.ToArray())
            {
                Object.Destroy(root);
            }
            Engine.routines.Clear();
            Engine.live = false;
            builders[active]();
            Engine.live = true;
            foreach (var root in Engine.roots.ToArray())
            {
                Engine.Wake(root);
            }
        }
    }
}
