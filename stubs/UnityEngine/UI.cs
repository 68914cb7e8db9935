// Stand-in for the Unity engine (UnityEngine.UI): not Unity's code, only what the game's scripts use.
namespace UnityEngine.UI
{
    // UI graphics only keep their state; nothing is drawn.
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public virtual void SetNativeSize() { }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }
}
