/*
 * Hint screen that lists hints seven titles to a page, shows a hint's text when its title is
 * tapped, and shows its deeper text only once a video has been watched. Layout objects are looked
 * up by name from the CanvasHint tree, which is collected once when the layout starts. The chosen
 * hint is kept in a field, and Update checks the ad manager's static WatchVideo flag every frame
 * so the deeper text appears once a video is done. Going back sets IsHint before the game scene
 * loads.
 */
using System.Collections;
using System.Collections.Generic;
using com.norriria.gameworks;
using TMPro;
using UnityEngine;

/// <summary>
/// ヒント画面。1ページに7つのタイトル、タイトルをタップでヒント、さらに詳しいヒントは
/// 動画を見てから表示する。戻るとゲームの同じ部屋へ。
/// </summary>
public class HintManager : LayoutController
{
    public HintSetting hintSetting;
    public GameObject popup;

    Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    //1ページのタイトル数
    const int pageHintCount = 7;
    int page = 1;
    HintSettingBase hintData;

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(GameObject.Find("CanvasHint"));
        GO = ObjectController.ObjectGO;

        for (int i = 1; i <= pageHintCount; i++)
        {
            // A for loop shares one variable across its iterations, so capturing i directly would
            // make every title pass 8; the copy gives each lambda its own number.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(GO["HintTitle" + i], () => OnClickHintTitle(i_Copy));
        }
        ShowPage();

        yield return null;
    }

    void Update()
    {
        //動画を見終わったら（ShowMovieControllerの成功時）詳しいヒントを出す
        if (GameAdManager.WatchVideo && hintData != null)
        {
            ShowMoreDetail();
        }
    }

    /// <summary>
    /// 今のページのタイトルを並べる
    /// </summary>
    void ShowPage()
    {
        Dictionary<int, HintSettingBase> hintDataList = hintSetting.GetHintDataList(page);
        for (int i = 1; i <= pageHintCount; i++)
        {
            // Hint IDs continue across pages: on page 2, title 3 maps to 7 × (2 − 1) + 3 = 10. A
            // title with no hint data for its ID is hidden.
            int hintID = pageHintCount * (page - 1) + i;
            GO["HintTitle" + i].SetActive(hintDataList.ContainsKey(hintID));
            if (hintDataList.ContainsKey(hintID))
            {
                GO["HintTitle" + i].GetComponent<TextMeshProUGUI>().text = hintDataList[hintID].hintTitle;
            }
        }
        GO["ButtonPrev"].SetActive(page > 1);
        GO["ButtonNext"].SetActive(page < HintSetting.GetMaxPage());
    }

    /// <summary>
    /// タイトルをタップしたらヒントを表示（見た数は広告の表示に使う）
    /// </summary>
    void OnClickHintTitle(int _titleNumber)
    {
        Sound.PlaySE("pyoko");
        hintData = hintSetting.GetHintData(pageHintCount * (page - 1) + _titleNumber);
        UserData.SetInt("showHintCount", UserData.GetInt("showHintCount") + 1);
        //詳しいヒントはヒントごとに動画を見る
        GameAdManager.WatchVideo = false;

        GO["DetailTitle"].GetComponent<TextMeshProUGUI>().text = hintData.hintTitle;
        GO["DetailText"].GetComponent<TextMeshProUGUI>().text = hintData.hintDetail;
        GO["MoreDetailText"].SetActive(false);
        GO["HintDetail"].SetActive(true);
    }

    /// <summary>
    /// さらに詳しいヒント（動画を見ていなければ動画のポップアップ、見られる動画がなければその旨）
    /// </summary>
    public void OnClickMoreDetail()
    {
        Sound.PlaySE("pyoko");
        // If a video was already watched for this hint, the text is shown at once; otherwise the
        // popup chosen depends on whether a video is ready.
        if (GameAdManager.WatchVideo)
        {
            ShowMoreDetail();
        }
        else if (SingletonMono<GameAdManager>.Instance.IsVideoReady())
        {
            OpenPopup("Popup_ShowMovie");
        }
        else
        {
            OpenPopup("Popup_NoMovie");
        }
    }

    void ShowMoreDetail()
    {
        GO["MoreDetailText"].GetComponent<TextMeshProUGUI>().text = hintData.hintMoreDetail;
        GO["MoreDetailText"].SetActive(true);
    }

    public void OnClickCloseDetail()
    {
        Sound.PlaySE("pyoko");
        GO["HintDetail"].SetActive(false);
    }

    public void OnClickNextPage()
    {
        Sound.PlaySE("pyoko");
        page++;
        ShowPage();
    }

    public void OnClickPrevPage()
    {
        Sound.PlaySE("pyoko");
        page--;
        ShowPage();
    }

    /// <summary>
    /// ゲームに戻る（IsHintでゲームは同じ部屋から始まる）
    /// </summary>
    public void OnClickBack()
    {
        Sound.PlaySE("pyoko");
        UserData.SetFlag("IsHint", true);
        ChangeScene("GameScene");
    }

    void OpenPopup(string _popupName)
    {
        GameObject go = Instantiate(Resources.Load("Prefabs/Popup/" + _popupName)) as GameObject;
        go.transform.SetParent(popup.transform, false);
    }
}
