/*
 * Runs a two-page tutorial popup. On activation it collects the named children and, for any
 * language other than Japanese, replaces both pages' sprites from a language atlas. Each tap on
 * the next button raises a counter. The first tap shows page two in place of page one; the second
 * sets "TutorialFinish" and destroys the popup.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial1Controller : LayoutController
{
    static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    AtlasSprite atlasSprite;

    /// <summary>
    /// The counter starts at 0 on each new instance. Values past 2 trigger nothing, and by then
    /// Finish has already asked for the object to be destroyed.
    /// </summary>
    int clickCount;

    public void Hide()
    {
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
		//ボタンオブジェクトを登録
		ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        // The empty Japanese branch keeps the sprites already on the objects.
        if (Initializer.language == "Japanese")
        {}
        else if (Initializer.language == "English")
        {
            atlasSprite = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
            SetImageOverseas();

        }
        else
        {
            atlasSprite = new AtlasSprite("Images/Chinese/GameUI_Texture_OverSeas");
            SetImageOverseas();

        }
        yield return null;
    }

    void SetImageOverseas()
    {
        popupGO["Tutorial1"].GetComponent<Image>().sprite = atlasSprite.GetSprite("Tutorial1");
        popupGO["Tutorial2"].GetComponent<Image>().sprite = atlasSprite.GetSprite("Tutorial2");
    }

    /// <summary>
    /// 次へボタン
    /// </summary>
    public void OnClickTutorial()
    {
        clickCount++;
        if(clickCount == 1)
        {
            Next();
        }
        else if(clickCount == 2)
        {
            Finish();
        }
    }

    private void Next()
    {
        popupGO["Tutorial1"].SetActive(false);
        popupGO["Tutorial2"].SetActive(true);
    }

    private void Finish()
    {
        UserData.SetFlag("TutorialFinish",true);
        Hide();
    }
}
