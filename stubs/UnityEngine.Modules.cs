// Stand-in for Unity's UI and scene modules.
namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public record Scene(string name);

    public static class SceneManager
    {
        static Scene active = new("");
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Loads at once here; Unity loads it the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) => active = new(sceneName);
    }
}
