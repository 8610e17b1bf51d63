// Stands in for Unity's scene manager and TextMesh Pro's text: the start builds each scene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<string> load;

        public static void LoadScene(string sceneName)
        {
            GameObject.scene.Clear();
            load(sceneName);
            foreach (var gameObject in GameObject.scene.ToArray()) gameObject.SendMessage("Start");
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI { public string text; }
}
