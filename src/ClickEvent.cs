/*
 * Attaches a tap handler to a GameObject through an EventTrigger, reusing one that is already on
 * the object.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// オブジェクトにタップ時のイベントを登録する
/// </summary>
public class ClickEvent
{
    /// <param name="_target">タップされるオブジェクト</param>
    /// <param name="_action">タップ時の処理</param>
    /// <param name="_longPress">trueなら押した瞬間（PointerDown）に反応するので長押しでも効く</param>
    public static void SetOnClickEvent(GameObject _target, UnityAction _action, bool _longPress = false)
    {
        EventTrigger trigger = _target.GetComponent<EventTrigger>();
        if (trigger == null)
        {
            trigger = _target.AddComponent<EventTrigger>();
        }

        var entry = new EventTrigger.Entry();
        entry.eventID = _longPress ? EventTriggerType.PointerDown : EventTriggerType.PointerClick;
        entry.callback.AddListener((x) => { _action(); });
        // Entries are only ever added, so calling this twice on one object runs both actions on
        // each tap.
        trigger.triggers.Add(entry);
    }
}
