// Part of the stand-in engine: the old GUIText/GUITexture elements (state only, nothing is drawn).
namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum TextAlignment { Left = 0, Center = 1, Right = 2 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public class GUIElement : Behaviour
    {
        public bool HitTest(Vector3 screenPosition) { return false; }
        public Rect GetScreenRect() { return new Rect(); }
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; } = "";
        public Material material { get; set; }
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public Vector2 pixelOffset { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public bool richText { get; set; } = true;
        public Font font { get; set; }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = Color.gray;
        public Rect pixelInset { get; set; }
    }

    public class Font : Object
    {
        public Material material { get; set; }
        public bool dynamic { get { return true; } }
        public static string[] GetOSInstalledFontNames() { return new string[0]; }
    }
}
