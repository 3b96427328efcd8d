// Stand-in for Unity's scene loading (namespace UnityEngine.SceneManagement). The host hands in the
// builder that makes a scene by name, as the engine would load it from its files.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> build;

        /// <summary>
        /// Every object of the loaded scene goes, then the named scene is built, and its scripts
        /// are awake and started before the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.Clear();
            build(sceneName);
            Engine.Begin();
        }
    }
}
