// Stand-in for Unity's scene manager. The host sets sceneCountInBuildSettings and loads a scene by
// build index, which clears the objects and tweens of the one before.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        static Scene activeScene;
        public static int sceneCountInBuildSettings;

        public static Scene GetActiveScene() { return activeScene; }

        public static void LoadScene(int buildIndex)
        {
            foreach (GameObject o in GameObject.scene)
            {
                o.destroyed = true;
                foreach (Component component in o.components) component.destroyed = true;
            }
            GameObject.scene.Clear();
            DG.Tweening.DOTween.tweens.Clear();
            activeScene = new Scene { buildIndex = buildIndex };
        }
    }
}
