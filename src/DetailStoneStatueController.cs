/*
 * Handles the stone statue close-up, where the red ball can be taken. Tapping the ball opens a
 * Yes/No prompt, the Command object, whose texts are replaced for non-Japanese languages. Yes
 * either starts the game-over path or gives the item, depending on whether holy water has been
 * used; No only hides the prompt. Once GetItemRedBall is set, both the ball and the prompt stay
 * hidden on later visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class DetailStoneStatueController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        //オブジェクトのキャッシュ取得
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印を消す
        gameManager.SetArrow("");

        ClickEvent.SetOnClickEvent(
            roomGO["ButtonBatsu"],
            () => gameManager.HideDetail());

        ClickEvent.SetOnClickEvent(
            roomGO["RedBall"],
            () => OnClickRedBall());

        ClickEvent.SetOnClickEvent(
            roomGO["ButtonYes"],
            () => GetItemRedBall());

        ClickEvent.SetOnClickEvent(
            roomGO["ButtonNo"],
            () => OnClickButtonNo());

        // 言語別テキストのセット
        if (Initializer.language == "Japanese")
        {
            // 何もしない
        }
        else if (Initializer.language == "English")
        {
            // Japanese keeps the texts already on the objects. English gets these texts, and every
            // other language value falls through to the else branch.
            roomGO["Text"].GetComponent<TextMeshPro>().text = "Do you really take it?";
            roomGO["TextLeft"].GetComponent<TextMeshPro>().text = "Yes";
            roomGO["TextRight"].GetComponent<TextMeshPro>().text = "No";
        }
        else
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "真的要拿走这个吗?";
            roomGO["TextLeft"].GetComponent<TextMeshPro>().text = "是";
            roomGO["TextRight"].GetComponent<TextMeshPro>().text = "不";
        }

        ChangeImagesByFlag();

        yield return null;
    }

    //条件によって画像の切り替え
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemRedBall"))
        {
            roomGO["RedBall"].SetActive(false);
            roomGO["Command"].SetActive(false);
        }
    }

    private void OnClickRedBall()
    {
        roomGO["Command"].SetActive(true);
    }

    private void GetItemRedBall()
    {
        // If holy water has not been used, taking the ball sets StartGameOverAnimation and closes
        // the view. Room6Controller checks that flag on activation to start its game-over
        // animation and to block input.
        if (UserData.GetFlag("UseItemHolyWater") == false)
        {
            UserData.SetFlag("StartGameOverAnimation", true);
            roomGO["RedBall"].SetActive(false);
            roomGO["Command"].SetActive(false);
            gameManager.HideDetail();
        }
        else
        {
            // With a full inventory, only the full-inventory notice appears. No flag is set, so
            // the ball stays and can be taken later.
            if (UserData.GetFlag("ItemMax"))
            {
                gameManager.IsItemMax();
            }
            else
            {
                // Item 16 is also the id that Room8Controller's pot accepts as the red ball.
                gameManager.GetItem(16);
                UserData.SetFlag("GetItemRedBall", true);
                gameManager.ShowTapText("GetItemRedBall");
                ChangeImagesByFlag();
            }
        }
        
    }

    private void OnClickButtonNo()
    {
        roomGO["Command"].SetActive(false);
    }

}
