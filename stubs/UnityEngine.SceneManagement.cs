// The Unity engine's stand-in (see UnityEngine.cs): UI text and scenes.

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static System.Action build;
        static Scene activeScene;

        public static Scene GetActiveScene() => activeScene;

        /// <summary>
        /// Builds synchronously via build; Unity completes loading next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.scene.Clear();
            activeScene.name = sceneName;
            build();
        }
    }
}
