/*
 * Sets up the game-over screen from the objects under CanvasClear, lowers the saved PausedCount by
 * one, and for non-Japanese languages swaps in a localized background and continue button.
 * Continue sets GameOverContinue, so GameManager keeps the current room instead of starting at
 * room 3, and the other button runs the ShareController on its own object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameOverManager : LayoutController
{
    Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    AtlasSprite atlasSprite1;

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(GameObject.Find("CanvasClear"));
        GO = ObjectController.ObjectGO;
        // PausedCount is read, lowered by one and written back; GameManager shows an interstitial
        // on pause once it reaches 2.
        int pausedCount = UserData.GetInt("PausedCount");
        pausedCount -= 1;
        UserData.SetInt("PausedCount", pausedCount);
        // Japanese keeps the scene's sprites; ChineseSimplified and any unlisted value use the
        // Chinese atlas.
        switch (Initializer.language)
        {
            case "Japanese":
                break;
            case "English":
                atlasSprite1 = new AtlasSprite("Images/Overseas/Other1_Texture_OverSeas");
                SetImageOverseas();
                break;
            case "ChineseSimplified":
            default:
                atlasSprite1 = new AtlasSprite("Images/Chinese/Other1_Texture_OverSeas");
                SetImageOverseas();
                break;
        }

        yield return null;
    }
    void SetImageOverseas()
    {
        GO["Background"].GetComponent<Image>().sprite = atlasSprite1.GetSprite("OpeningManga_6");
        GO["ButtonContinue"].GetComponent<Image>().sprite = atlasSprite1.GetSprite("ButtonContinue");
    }

    public void OnClickButtonContinue()
    {
        Sound.PlaySE("pyoko");
        UserData.SetFlag("GameOverContinue", true);
        ChangeScene("GameScene");
    }

    public void OnClickButtonTwitter()
    {
        Sound.PlaySE("pyoko");
        GO["ButtonTwitter"].GetComponent<SocialConnector.ShareController>().OnClickShare();
    }
}
