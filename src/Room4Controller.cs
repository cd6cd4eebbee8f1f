/*
 * Runs the outdoor room with the house, shed, field, well and the closing taxi. While
 * "BossCatAnimationEnd" is unset, taps open the house room, the door, shed and field details, or
 * the well snake. Once it is set those taps are ignored, and one frame after setup the coroutine
 * drives the taxi in and shows its door. A tap on that door saves "GameClear", drives the taxi off
 * and loads "MangaScene". The saved flags "TaxiMove" and "GameClear" let re-entry skip straight to
 * the arrived taxi.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class Room4Controller : LayoutController
{
    private GameManager gameManager;
    private AtlasSprite atlasSprite;
    /// <summary>
    /// Cached on the first well tap and needed by OnClickSanyako. This holds because "ShowSanyako"
    /// is cleared on every activation, so the first tap always takes the show branch.
    /// </summary>
    private SpriteRenderer sanyakoSR;

    //登録されたオブジェクトをキーで呼び出す辞書
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        //ゲーム内のObjectを取得して辞書型に登録
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        //GameManagerを取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        atlasSprite = new AtlasSprite("Images/Room4_Texture");

        gameManager.SetArrow("LR");

        UserData.SetFlag("ShowSanyako", false);

        // A count of 0 is raised to 1, so the mound sprite name is at least "FieldMount1". The
        // field detail reads the same int as its starting dig count.
        if (UserData.GetInt("shovelUseCount") == 0)
        {
            UserData.SetInt("shovelUseCount", 1);
        }

        //isClickの初期化
        ClickEvent.SetOnClickEvent(roomGO["HouseOpen"], () => {
            if (UserData.GetFlag("BossCatAnimationEnd"))
                return;
            UserData.nowRoomNumber = 8;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });

        ClickEvent.SetOnClickEvent(roomGO["HouseClose"], () => {
            if (UserData.GetFlag("BossCatAnimationEnd"))
                return;
            gameManager.ShowDetail("Door");
        });

        ClickEvent.SetOnClickEvent(roomGO["Shed"], () => {
            if (UserData.GetFlag("BossCatAnimationEnd"))
                return;
            gameManager.ShowDetail("Shed");
        });

        ClickEvent.SetOnClickEvent(roomGO["FieldMount"], () => {
            if (UserData.GetFlag("BossCatAnimationEnd"))
                return;
            gameManager.ShowDetail("Field");
        });

        ClickEvent.SetOnClickEvent(roomGO["Well"], () => {
            if (UserData.GetFlag("BossCatAnimationEnd"))
                return;
            OnClickWell();
        });

        ClickEvent.SetOnClickEvent(roomGO["TaxiDoor"], () => {
            OnClickTaxi();
        });

        ChangeImagesByFlag();

        yield return null;

        if (UserData.GetFlag("BossCatAnimationEnd"))
        {
            // TaxiMove only shows the door if its flag is saved, because ChangeImagesByFlag has
            // then already placed the taxi at x = 0.
            TaxiMove();
            gameManager.SetArrow("N");
            // With the game already cleared, the door is shown again so the taxi can still be
            // tapped after re-entering.
            if (UserData.GetFlag("GameClear"))
            {
                TaxiDoorOpen();
            }
        }

        yield return null;
    }

    //フラグを取得して背景を変更
    private void ChangeImagesByFlag()
    {
        roomGO["FieldMount"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("FieldMount" + UserData.GetInt("shovelUseCount"));

        if (UserData.GetFlag("UseItemBell"))
        {
            roomGO["HouseClose"].SetActive(false);
            roomGO["HouseOpen"].SetActive(true);
        }

        if (UserData.GetFlag("R4KeyQuestClear"))
        {
            roomGO["Key"].SetActive(false);
        }

        if(UserData.GetFlag("TaxiMove"))
        {
            // Only x changes, while y and z keep the layout's values. The value 0 matches the end
            // point of TaxiMove's tween.
            roomGO["Taxi"].transform.localPosition = new Vector3(0, roomGO["Taxi"].transform.localPosition.y, roomGO["Taxi"].transform.localPosition.z);
        }
    }

    //住み家クリックした時
    private void OnClickWell()
    {
        // Well taps alternate. The first fades the snake in over 1 s and shows its text at 1.2 s;
        // the next fades it out, hides it at 1.2 s and clears the flag.
        if (UserData.GetFlag("ShowSanyako"))
        {
            OnClickSanyako();
        }
        else
        {
            UserData.SetFlag("ShowSanyako", true);
            roomGO["Sanyako"].SetActive(true);
            sanyakoSR = roomGO["Sanyako"].GetComponent<SpriteRenderer>();
            sanyakoSR.DOFade(1, 1);
            Invoke("ShowSanyakoText", 1.2f);
        }
    }

    //テキストを表示する
    private void ShowSanyakoText()
    {
        if (!UserData.GetFlag("UseItemBell"))
        {
            gameManager.ShowTapText("OnClickSanyako1");
        }
        else
        {
            gameManager.ShowTapText("OnClickSanyako2");
        }
    }

    //ヘビとテキストを消す
    private void OnClickSanyako()
    {
        sanyakoSR.DOFade(0, 1);
        Invoke("FadeAfter", 1.2f);
    }

    //SetActive(false)を遅らせる
    private void FadeAfter()
    {
        roomGO["Sanyako"].SetActive(false);
        UserData.SetFlag("ShowSanyako", false);
    }

    //タクシー到着後移動させる
    private void TaxiMove()
    {
        // With the flag saved the taxi has arrived, so only the door is shown, as the Invoke
        // below may have been lost with the scene.
        if (UserData.GetFlag("TaxiMove"))
        {
            TaxiDoorOpen();
            return;
        }
        Transform taxiTransform = roomGO["Taxi"].transform;
        // Moves to x = 0 over one second; the sound plays at 0.5 s and the door appears at 1.2 s,
        // after the move ends. The flag is saved at once, before the tween finishes.
        taxiTransform.DOLocalMove(new Vector3(0, taxiTransform.localPosition.y, taxiTransform.localPosition.z), 1f);
        UserData.SetFlag("TaxiMove", true);

        Invoke("SetSETaxi", 0.5f);
        Invoke("TaxiDoorOpen", 1.2f);
    }

    private void SetSETaxi()
    {
        Sound.PlaySE("taxi");
    }

    //タクシーの後部ドア(クリック判定)表示
    private void TaxiDoorOpen()
    {
        roomGO["TaxiDoor"].SetActive(true);
    }

    //タクシーの後部ドア(クリック判定)をクリックした時
    private void OnClickTaxi()
    {
        // GameClear is saved before the exit plays, so re-entering later goes straight to the
        // shown door.
        UserData.SetFlag("GameClear", true);
        roomGO["TaxiDoor"].SetActive(false);
        Invoke("EscapeTaxi", 1f);
    }

    //タクシーが移動して画面外に出る演出
    private void EscapeTaxi()
    {
        Transform taxiTransform = roomGO["Taxi"].transform;
        // The taxi slides to x = -800 over one second. The scene change at 1.5 s comes after that
        // move ends, 2.5 s after the door tap.
        taxiTransform.DOLocalMove(new Vector3(-800, taxiTransform.localPosition.y, taxiTransform.localPosition.z), 1f);
        Invoke("ChangeMangaScene", 1.5f);
    }

    //漫画シーンへ移行
    private void ChangeMangaScene()
    {
        LayoutController.ChangeScene("MangaScene");
    }
}
