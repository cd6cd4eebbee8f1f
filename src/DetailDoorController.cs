/*
 * Shows the front-door close-up. The close button leaves the detail, the ShowDetailCollider tap
 * switches to the "Bell" detail, and tapping the closed door gives a text. Once the bell has been
 * used, the closed door is swapped for the open one and the bell is shown.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DetailDoorController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["ShowDetailCollider"], () => {
            gameManager.ShowDetail("Bell");
        });

        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () => {
            gameManager.ShowTapText("OnClickDoor");
        });

        ChangeImagesByFlag();

        yield return null;
    }

    //フラグを取得して背景を変更
    private void ChangeImagesByFlag()
    {
        // Nothing is hidden or shown when the flag is false, so before the bell is used the view
        // keeps whatever active states the objects start with.
        if (UserData.GetFlag("UseItemBell"))
        {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
            roomGO["Bell"].SetActive(true);
        }
    }
}
