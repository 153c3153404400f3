// A plain stand-in for Unity's UI module (UnityEngine.UI), not the module itself: a Text holds its
// string and an Image its colour; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Image : MonoBehaviour
    {
        public Color color;
    }
}
