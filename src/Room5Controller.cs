/*
 * Controls room 5, a pond with a fishing, kappa and lotus sequence. Using item 3 on the fish
 * shadows plays a sound; a second later it gives item 4 and sets GetItemFish, which swaps the
 * shadows for the kappa and its speech bubble. Using item 5 on the kappa fades in the lotus over
 * one second. Shortly after, the flag pass shows the lotus fully, enables the collider to room 10
 * and marks the white cat as gone. ChangeImagesByFlag replays these flags on every activation, so
 * the scene matches saved progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Room5Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    private AtlasSprite atlasSprite;
    private SpriteRenderer lotusSR;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        //オブジェクトのキャッシュ取得
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // 言語別スプライトのセット
        if (Initializer.language == "Japanese")
        {
            // 何もしない
        }
        else if (Initializer.language == "English")
        {
            // Non-Japanese languages load a localized atlas and swap the sign sprite. Japanese
            // keeps the sprite already on the object, and any language other than English uses the
            // Chinese atlas.
            atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
            SetImageOverseas();
        }
        else
        {
            atlasSprite = new AtlasSprite("Images/Chinese/Other2_Texture_Overseas");
            SetImageOverseas();
        }

        //矢印を設定
        gameManager.SetArrow("L");

        //２つめの部屋へのコライダー
        ClickEvent.SetOnClickEvent(
            roomGO["RoomChangeCollider"],
            () => 
            {
                // Records room 10 as the current room in UserData, then asks GameManager to switch
                // to it.
                UserData.nowRoomNumber = 10;
                gameManager.ChangeRoom(UserData.nowRoomNumber);
            });

        ClickEvent.SetOnClickEvent(
            roomGO["FishShadows"], 
            () => UseItemFishingRod());

        ClickEvent.SetOnClickEvent(
            roomGO["Kappa"], 
            () => UseItemCucumber());

        ClickEvent.SetOnClickEvent(
            roomGO["HornedOwl"],
            () => gameManager.ShowTapText("OnClickOwl"));

        ClickEvent.SetOnClickEvent(
            roomGO["WhiteCat"],
            () =>
            {
                // The white cat speaks only until the cucumber has been used; after that, tapping
                // it does nothing.
                if (UserData.GetFlag("UseItemCucumber") == false)
                {
                    gameManager.ShowTapText("OnClickWhiteCatR5");
                }
            });

        ChangeImagesByFlag();

        yield return null;
    }

    //スプライトを変更する
    private void SetImageOverseas()
    {
        roomGO["Sign"].GetComponent<SpriteRenderer>().sprite
            = atlasSprite.GetSprite("Sign");
    }

    //条件によって画像の切り替え
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("IsShowWhiteCatR5"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemFish"))
        {
            roomGO["FishShadows"].SetActive(false);
            roomGO["Kappa"].SetActive(true);
            roomGO["KappaFukidashi"].SetActive(true);
        }
        // Checked after GetItemFish, so when both flags are set, hiding the speech bubble here
        // overrides the activation above.
        if (UserData.GetFlag("UseItemCucumber"))
        {
            roomGO["KappaFukidashi"].SetActive(false);
            roomGO["Lotus"].SetActive(true);
            // Forces full opacity, so the lotus is fully visible even when the room opens without
            // the fade having run.
            roomGO["Lotus"].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            roomGO["RoomChangeCollider"].SetActive(true);
            // Because the IsShowWhiteCatR5 check has already run above, setting the flag here
            // hides the cat on the next call, not this one.
            UserData.SetFlag("IsShowWhiteCatR5", true);
        }
    }

    //釣り竿使用
    private void UseItemFishingRod()
    {
        if(UserData.selectedItem != 3)
        {
            gameManager.ShowTapText("GetItemFishBefore");
        }
        else
        {
            gameManager.UseItem(false);
            UserData.SetFlag("UseItemFishingRod", true);
            Sound.PlaySE("water_drop");
            // GetItemFish runs one second later through Invoke. If the inventory is full at that
            // point, only the full notice appears and GetItemFish stays unset, so the shadows
            // remain.
            Invoke(nameof(GetItemFish), 1f);
        }
    }

    private void GetItemFish()
    {
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(4);
            UserData.SetFlag("GetItemFish", true);
            gameManager.ShowTapText("GetItemFish");
            ChangeImagesByFlag();
        }
    }

    // ちいさななにか使用
    private void UseItemCucumber()
    {
        if (UserData.selectedItem != 5)
        {
            // When another item is selected, the hint depends on whether the cucumber has already
            // been given.
            if (UserData.GetFlag("UseItemCucumber"))
            {
                gameManager.ShowTapText("UseItemCucumberAfter");
            }
            else
            {
                gameManager.ShowTapText("UseItemCucumberBefore");
            }
        }
        else
        {
            gameManager.UseItem(true);
            UserData.SetFlag("UseItemCucumber", true);
            lotusSR = roomGO["Lotus"].GetComponent<SpriteRenderer>();
            roomGO["Lotus"].SetActive(true);
            lotusSR.DOFade(1, 1);
            // Waits 1.2 seconds, just past the one-second fade, before applying the flag changes.
            // The second call to ChangeImagesByFlag then hides the white cat.
            Invoke(nameof(ChangeImagesByFlag), 1.2f);
        }
    }
}
