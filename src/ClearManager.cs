/*
 * Sets up the clear screen. It collects the objects under CanvasClear by name and, for any
 * language other than Japanese, swaps localized sprites into them; in Japanese it hides the banner
 * instead. Each of the three buttons plays the pyoko sound, then loads the title scene or opens
 * the store or other-app link from URL.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClearManager : LayoutController
{
    Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    AtlasSprite atlasSprite1;
    AtlasSprite atlasSprite2;

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(GameObject.Find("CanvasClear"));
        GO = ObjectController.ObjectGO;
        // Japanese keeps the sprites already in the scene. English uses the Overseas atlases, and
        // ChineseSimplified or any other value uses the Chinese atlases.
        switch (Initializer.language)
        {
            case "Japanese":
                break;
            case "English":
                atlasSprite1 = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
                atlasSprite2 = new AtlasSprite("Images/Overseas/Other2_Texture_OverSeas");
                SetImageOverseas();
                break;
            case "ChineseSimplified":
            default:
                atlasSprite1 = new AtlasSprite("Images/Chinese/GameUI_Texture_OverSeas");
                atlasSprite2 = new AtlasSprite("Images/Chinese/Other2_Texture_OverSeas");
                SetImageOverseas();
                break;
        }

        //日本語の場合はバーナーを非表示にする
        if(Initializer.language == "Japanese")
        {
            GO["Banner"].SetActive(false);
        }

        yield return null;
    }
    /// <summary>
    /// Needs both atlases loaded and the keys EndMark, ButtonTop, ButtonReview and Banner present
    /// in GO, or the indexer throws KeyNotFoundException.
    /// </summary>
    void SetImageOverseas()
    {
        GO["EndMark"].GetComponent<Image>().sprite = atlasSprite2.GetSprite("ClearFinishMark");
        GO["ButtonTop"].GetComponent<Image>().sprite = atlasSprite1.GetSprite("ClearButtonTop");
        GO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite1.GetSprite("ClearButtonReview");
        GO["Banner"].GetComponent<Image>().sprite = atlasSprite2.GetSprite("bannerSironeko");
    }

    public void OnClickButtonTop()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("TitleScene");
    }

    public void OnClickButtonReview()
    {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.GetStoreURL());
    }
    public void OnClickOtherApp()
    {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.OtherAppURL());
    }
}
