// Stand-ins for UnityEngine.Sprite and SpriteRenderer: blank sprites that carry only their name.
namespace UnityEngine
{
    public class Sprite : Object
    {
        internal Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
