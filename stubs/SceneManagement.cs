// A plain stand-in for UnityEngine.SceneManagement; it is not the engine. Loading a scene is at
// once and, as in Unity, removes the objects of the scene before it.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public class SceneManager
    {
        private static Scene active;

        public static void LoadScene(string sceneName)
        {
            GameObject.scene.Clear();
            active.name = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return new AsyncOperation(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
