/*
 * Runs the field close-up, where the shovel digs up the bell. On activation the dig count is read
 * from the saved "shovelUseCount" int into tapCount, and it is written back after each dig.
 * ChangeImagesByFlag picks the mound sprite by that count, so the mound's look survives leaving
 * and reopening the view.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DetailFieldController : LayoutController
{
    private GameManager gameManager;
    private AtlasSprite atlasSprite;

    /// <summary>
    /// Mirrors the saved "shovelUseCount" and selects the sprite "Detail_FieldMount" + tapCount;
    /// for example, 3 gives "Detail_FieldMount3".
    /// </summary>
    private int tapCount;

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

        atlasSprite = new AtlasSprite("Images/Room4_Texture");

        tapCount = UserData.GetInt("shovelUseCount");

        gameManager.SetArrow("");

        //isClickの初期化
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
        });

        ClickEvent.SetOnClickEvent(roomGO["FieldMount"], () => {
            UseItemShovel();
        }, true); //長押し可能にしてるよ

        ChangeImagesByFlag();

        yield return null;
    }

    //フラグを取得して背景を変更
    private void ChangeImagesByFlag()
    {
        roomGO["FieldMount"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Detail_FieldMount" + tapCount);
    }

    //シャベルを使う
    private void UseItemShovel()
    {
        // Once the bell has been obtained, further taps do nothing, not even the hint text.
        if (UserData.GetFlag("GetItemBell"))
            return;
        if (UserData.selectedItem != 18)
        {
            gameManager.ShowTapText("GetItemBellBefore");
        }
        else
        {
            // The count never goes past 5. A dig at 5 offers the bell again, in case the bag was
            // full when the count reached it.
            if (tapCount == 5)
            {
                GetItemBell();
                return;
            }

            tapCount++;
            UserData.SetInt("shovelUseCount", tapCount);
            // Example: a saved count of 4 becomes 5 here, so the bell is given instead of the dig
            // sound. Counts 1 to 3 become 2 to 4 and only play the sound.
            if(tapCount == 5)
            {
                GetItemBell();
            }
            else
            {
                Sound.PlaySE("Dig_in");
            }
            ChangeImagesByFlag();
        }
    }

    //ベルを入手する
    private void GetItemBell()
    {
        // With a full bag nothing is granted and no flag is set, so a later dig at count 5 can try
        // again.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(1);
            UserData.SetFlag("GetItemBell", true);
            gameManager.ShowTapText("GetItemBell");
            ChangeImagesByFlag();
        }
    }
}
