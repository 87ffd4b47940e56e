// Stand-in for Unity's scene management (UnityEngine.SceneManagement): the host registers each scene by
// build index and name with a function that builds it; a load takes place at the end of the frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly SortedDictionary<int, (string name, Action build)> scenes = new SortedDictionary<int, (string, Action)>();

        internal static Scene active;

        internal static int? pending;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (!scenes.ContainsKey(sceneBuildIndex)) throw new ArgumentException("No scene at build index " + sceneBuildIndex);
            pending = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            var found = scenes.Where(s => s.Value.name == sceneName).Select(s => (int?)s.Key).FirstOrDefault();
            if (found == null) throw new ArgumentException("No scene named " + sceneName);
            pending = found;
        }
    }
}
