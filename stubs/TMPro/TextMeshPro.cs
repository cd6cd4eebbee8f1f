// Stand-ins for TextMeshPro's TextMeshPro (in the world) and TextMeshProUGUI (on a canvas): a text.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text { get; set; }
    }

    public class TextMeshPro : TMP_Text
    {
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
