// A stand-in for the Unity engine: scenes are the levels the host registers with Engine.levels.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        // Carried out at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.pendingLevel = sceneName;
        }
    }
}
