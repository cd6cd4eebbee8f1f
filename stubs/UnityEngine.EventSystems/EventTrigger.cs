// Stand-in for UnityEngine.EventSystems.EventTrigger: entries by pointer event, which the
// text-mode player's tap raises (down, up, then click).
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        PointerDown,
        PointerUp,
        PointerClick,
    }

    public class BaseEventData
    {
    }

    public class EventTrigger : MonoBehaviour
    {
        public List<Entry> triggers { get; set; } = new List<Entry>();

        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }
    }
}
