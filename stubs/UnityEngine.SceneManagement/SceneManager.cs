// Stand-in for UnityEngine.SceneManagement.SceneManager: the load happens at the end of the frame,
// from Scenes/<name>.layout beside the player.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
