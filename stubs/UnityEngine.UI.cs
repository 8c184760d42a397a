// Stand-in for Unity's UI package: the components that the menu scripts set, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }

    public class Image : Component
    {
        public Color color;
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Button : Component
    {
    }
}
