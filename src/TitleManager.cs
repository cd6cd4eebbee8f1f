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

    void OpenPopup(string _popupName)
    {
        GameObject go = Instantiate(Resources.Load("Prefabs/Popup/" + _popupName)) as GameObject;
        go.transform.SetParent(popup.transform, false);
    }
}
