// Stand-ins for UnityEngine.UI.Image and Button: a blank sprite and a colour; a click list.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;

        public void SetNativeSize()
        {
        }
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}
