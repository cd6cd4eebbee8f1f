/*
 * Shows the wooden box close-up, where the key opens the box and the nutrient inside can be taken.
 * Both actions set a saved flag and then call ChangeImagesByFlag. That method maps "UseItemKey" to
 * the open set of objects and "GetItemNutrient" to hiding the nutrient, so the same view comes
 * back when the detail is reopened.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DetailWoodBoxController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["BoxClose"], () => {
            UseItemKey();
        });

        ClickEvent.SetOnClickEvent(roomGO["Nutrient"], () => {
            GetItemNutrient();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    //フラグを取得して背景を変更
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemKey"))
        {
            roomGO["CloseObject"].SetActive(false);
            roomGO["OpenObject"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemNutrient"))
        {
            roomGO["Nutrient"].SetActive(false);
        }
    }

    //キー(鍵)を使う
    private void UseItemKey()
    {
        // Only item 10 opens the box. On success, UseItem consumes the selected item before the
        // flag is saved and the open objects are shown.
        if (UserData.selectedItem != 10)
        {
            gameManager.ShowTapText("UseItemKeyBefore");
        }
        else
        {
            gameManager.UseItem();
            UserData.SetFlag("UseItemKey", true);
            ChangeImagesByFlag();
        }
    }

    //肥料を入手する
    private void GetItemNutrient()
    {
        // With a full bag nothing changes and the nutrient stays for a later try. Otherwise item
        // 12 is added and the nutrient object is hidden.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(12);
            UserData.SetFlag("GetItemNutrient", true);
            gameManager.ShowTapText("GetItemNutrient");
            ChangeImagesByFlag();
        }
    }
}
