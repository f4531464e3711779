// Plain stand-in for Unity's UnityEngine.UI, which no registry serves: Text and Image, with only
// the members that src/ calls.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
    }
}
