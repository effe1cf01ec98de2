// Stand-in for the Unity engine, which is not rebuilt here: UnityEngine.UI's Image and
// UnityEngine.SceneManagement's SceneManager.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1f;
        public Color color;

        /// <summary>Clamped to 0..1, as in Unity.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = value < 0 ? 0 : value > 1 ? 1 : value; }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene changes at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadLater(sceneBuildIndex);
        }
    }
}
