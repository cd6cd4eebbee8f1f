/*
 * Title screen handlers. Start plays the manga when no game has been started and otherwise asks
 * through a popup; continue goes straight to the game; the sound buttons switch sound before
 * playing the tap sound. Popups are loaded from Resources/Prefabs/Popup and placed under popup.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// タイトル画面。ポップアップはpopupの下に開く。
/// </summary>
public class TitleManager : LayoutController
{
    public GameObject popup;

    public override IEnumerator OnActiveLayout()
    {
        yield return null;
    }

    /// <summary>
    /// レビュー依頼のポップアップを開く（LogoAnimationControllerから）
    /// </summary>
    public void OpenPopupReview()
    {
        OpenPopup("Popup_Review");
    }

    /// <summary>
    /// はじめから（途中の保存データがあれば確認のポップアップ）
    /// </summary>
    public void OnClickStart()
    {
        Sound.PlaySE("pyoko");
        if (UserData.GetFlag("GameStart"))
        {
            OpenPopup("Popup_Continue");
        }
        else
        {
            ChangeScene("MangaScene");
        }
    }

    /// <summary>
    /// つづきから
    /// </summary>
    public void OnClickContinue()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("GameScene");
    }

    public void OnClickSoundOn()
    {
        // Switching before PlaySE makes the tap sound follow the new setting.
        Sound.SetSoundEnable();
        Sound.PlaySE("pyoko");
    }

    public void OnClickSoundOff()
    {
        Sound.SetSoundDisable();
        Sound.PlaySE("pyoko");
    }

    /// <summary>
    /// 前回までのあらすじ
    /// </summary>
    public void OnClickSynopsis()
    {
        Sound.PlaySE("pyoko");
        OpenPopup("Popup_Synopsis");
    }

    void OpenPopup(string _popupName)
    {
        GameObject go = Instantiate(Resources.Load("Prefabs/Popup/" + _popupName)) as GameObject;
        // Passing false keeps the prefab's local layout relative to the popup parent rather than
        // its world position.
        go.transform.SetParent(popup.transform, false);
    }
}
