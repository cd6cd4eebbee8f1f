/*
 * Shows the shed close-up. Most taps route elsewhere: the key opens the "Key" padlock detail, and
 * both the closed and open box objects open the "WoodBox" detail. The fishing rod is picked up
 * here. ChangeImagesByFlag swaps the closed set for the open set once the padlock quest is cleared
 * and hides the rod once it has been taken. It runs again after a pickup so the change shows at
 * once.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DetailShedController : LayoutController
{
    private GameManager gameManager;

    //登録されたオブジェクトをキーで呼び出す辞書
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        //ゲーム内のObjectを取得して辞書型に登録
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        //GameManagerを取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("");

        //isClickの初期化
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
        });

        ClickEvent.SetOnClickEvent(roomGO["Key"], () => {
            gameManager.ShowDetail("Key");
        });

        ClickEvent.SetOnClickEvent(roomGO["BoxClose"], () => {
            gameManager.ShowDetail("WoodBox");
        });

        ClickEvent.SetOnClickEvent(roomGO["BoxOpen"], () => {
            gameManager.ShowDetail("WoodBox");
        });

        ClickEvent.SetOnClickEvent(roomGO["FishingRod"], () => {
            GetItemFishingRod();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    //フラグを取得して背景を変更
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("R4KeyQuestClear"))
        {
            roomGO["CloseObject"].SetActive(false);
            roomGO["OpenObject"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemFishingRod"))
        {
            roomGO["FishingRod"].SetActive(false);
        }
    }

    //釣り竿を入手する
    private void GetItemFishingRod()
    {
        // A full bag gives the full-bag response and leaves the rod in place with no flag set, so
        // it can be tapped again later. Otherwise item 3 is added and the rod is hidden.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(3);
            UserData.SetFlag("GetItemFishingRod", true);
            gameManager.ShowTapText("GetItemFishingRod");
            ChangeImagesByFlag();
        }
    }
}
