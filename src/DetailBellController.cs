/*
 * Shows the bell close-up and lets the player hang the bell on the hook. On activation it collects
 * the layout's child objects into roomGO and wires the close button and the hook tap. It then
 * shows the bell if the "UseItemBell" flag is already saved, so reopening the view after use
 * restores it.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DetailBellController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Hook"], () => {
            UseItemBell();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    //フラグを取得して背景を変更
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemBell"))
            roomGO["Bell"].SetActive(true);
    }

    //ベルを使う
    private void UseItemBell()
    {
        // Item id 1 is the only one this hook accepts. Any other selection just gives the hint
        // text, and once the bell has been used even that hint is suppressed.
        if (UserData.selectedItem != 1)
        {
            if (UserData.GetFlag("UseItemBell"))
                return;
            gameManager.ShowTapText("UseItemBellBefore");
        }
        else
        {
            gameManager.UseItem();
            UserData.SetFlag("UseItemBell", true);
            Sound.PlaySE("doorbell");
            ChangeImagesByFlag();
        }      
    }
}
