/*
 * Fades a static black overlay Image in before running an action and out again afterwards, and
 * keeps a static flag set while the blackout lasts so other code can check it.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 部屋やデティールを切り替えるときの暗転。黒いオーバーレイのImageに付ける。
/// </summary>
public class BlackOutController : MonoBehaviour
{
    public static bool isBlackOuting = false;

    static Image blackImage;

    //暗転・明転にかける秒数
    const float fadeTime = 0.25f;

    void Awake()
    {
        blackImage = GetComponent<Image>();
        //シーンが変わって暗転中のまま残らないように
        isBlackOuting = false;
    }

    /// <summary>
    /// 暗転してから_actionを呼ぶ
    /// </summary>
    public static void ToBlack(Action _action)
    {
        isBlackOuting = true;
        // The flag stays true until FromBlack's fade-out finishes, so each ToBlack needs a
        // matching FromBlack.
        blackImage.DOFade(1f, fadeTime).OnComplete(() => _action());
    }

    /// <summary>
    /// 暗転から戻す
    /// </summary>
    public static void FromBlack()
    {
        blackImage.DOFade(0f, fadeTime).OnComplete(() => isBlackOuting = false);
    }
}
