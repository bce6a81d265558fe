// Part of the stand-in engine: the old GUIText/GUITexture elements (state only, nothing is drawn).
namespace UnityEngine
{
    public enum TextAnchor { }
    public enum TextAlignment { Left = 0, Center = 1, Right = 2 }

    public class GUIElement : Behaviour
    {
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public Material material { get; set; }
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
    }

    public class GUITexture : GUIElement
    {
        public Color color { get; set; } = Color.gray;
        public Rect pixelInset { get; set; }
    }
}
