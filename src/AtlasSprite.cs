/*
 * Loads every sprite under a Resources path once and returns them by name.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 分割したテクスチャ（Resources以下）のスプライトを名前で取り出す
/// </summary>
public class AtlasSprite
{
    Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

    public AtlasSprite(string _path)
    {
        foreach (Sprite sprite in Resources.LoadAll<Sprite>(_path))
        {
            sprites[sprite.name] = sprite;
        }
    }

    public Sprite GetSprite(string _name)
    {
        // A name that was not loaded throws KeyNotFoundException.
        return sprites[_name];
    }
}
