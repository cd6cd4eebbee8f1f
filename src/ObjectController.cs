/*
 * Walks a root's descendants depth first, inactive ones included, into a static name-to-object
 * dictionary. The root itself is not added, and a later object with a duplicate name replaces an
 * earlier one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ルート以下の全オブジェクト（非アクティブも含む）を名前で引けるように登録する
/// </summary>
public class ObjectController
{
    public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject>();

    public static void GetAllGameObject(GameObject _root)
    {
        // 呼ぶたびに新しい辞書にするので、前に受け取った辞書はそのまま使える
        ObjectGO = new Dictionary<string, GameObject>();
        AddChildren(_root.transform);
    }

    static void AddChildren(Transform _parent)
    {
        for (int i = 0; i < _parent.childCount; i++)
        {
            Transform child = _parent.GetChild(i);
            ObjectGO[child.name] = child.gameObject;
            AddChildren(child);
        }
    }
}
