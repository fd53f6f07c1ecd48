// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// game's scripts call, so that they build and run under the console start in example/.
namespace UnityEngine
{
    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; } = new GameObject();
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
