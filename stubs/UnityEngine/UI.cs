// Stand-in for Unity's UI components (UnityEngine.UI Graphic, Text, Image, RectMask2D). Nothing
// is drawn; Text measures a string as fontSize/2 per ASCII character and fontSize per other one.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
        public FontStyle fontStyle;

        public float preferredWidth
        {
            get
            {
                float width = 0;
                foreach (char c in text ?? "")
                {
                    width += c < 128 ? fontSize / 2f : fontSize;
                }
                return width;
            }
        }

        public float preferredHeight
        {
            get { return fontSize; }
        }
    }

    public class Image : Graphic
    {
    }

    public class RectMask2D : MonoBehaviour
    {
        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }
    }
}
