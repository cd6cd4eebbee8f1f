/*
 * Controls room 7, where the girl's cat is healed with holy water. Selecting item 15 and tapping
 * the cat uses it up, sets UseItemHolyWater, plays a sound and swaps in the healed cat.
 * Room6Controller and DetailStoneStatueController read the same flag. The white cat speaks only
 * before that flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room7Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        //オブジェクトのキャッシュ取得
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印を設定
        gameManager.SetArrow("B");

        ClickEvent.SetOnClickEvent(
             roomGO["Picture"],
             () => gameManager.ShowDetail("Picture"));

        ClickEvent.SetOnClickEvent(
            roomGO["GirlsCat"], 
            () => UseItemHolyWater());

        // After healing, only GirlsCatFine is active, so taps reach this handler instead of
        // UseItemHolyWater.
        ClickEvent.SetOnClickEvent(
            roomGO["GirlsCatFine"],
            () => gameManager.ShowTapText("UseItemHolyWaterAfter"));

        ClickEvent.SetOnClickEvent(
            roomGO["WhiteCat"],
            () =>
            {
                if (UserData.GetFlag("UseItemHolyWater") == false)
                {
                    gameManager.ShowTapText("OnClickWhiteCatR7");
                }
            });

        ChangeImagesByFlag();

        yield return null;
    }

    //条件によって画像の切り替え
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("IsShowWhiteCatR7"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }
        if (UserData.GetFlag("UseItemHolyWater"))
        {
            roomGO["GirlsCat"].SetActive(false);
            roomGO["GirlsCatFine"].SetActive(true);
            // The IsShowWhiteCatR7 check has already run above, so this flag hides the white cat
            // only on a later call. After using holy water, the cat stays visible until the room
            // is reopened.
            UserData.SetFlag("IsShowWhiteCatR7", true);
        }
    }
 
    //ホーリーウォーター使用
    private void UseItemHolyWater()
    {
        // Any selection other than item 15, including none, only shows the hint.
        if (UserData.selectedItem != 15)
        {
            //holly_water_bottleを持っていなかったらメッセージを出す
            gameManager.ShowTapText("UseItemHolyWaterBefore");
        }
        else
        {
            gameManager.UseItem(true);
            UserData.SetFlag("UseItemHolyWater", true);
            Sound.PlaySE("holy");
            ChangeImagesByFlag();
        }
    }
}
