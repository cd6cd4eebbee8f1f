/*
 * Runs a four-panel combination puzzle in the refrigerator close-up. Each tap moves a panel
 * through values 1 to 4. The value is saved in UserData so it survives closing the view, and the
 * panel's sprite is Refrigerator_Panel plus that value. OK compares the panels with the stored
 * solution. A mismatch shows a failure text and resets every panel to 1. A match sets
 * R9RefrigeratorQuestClear; after that, panel taps are ignored and OK just closes the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailRefrigeratorController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    private AtlasSprite atlasSprite;
    /// <summary>
    /// Index 0 is padding, so panel numbers 1 to 4 index the arrays directly. It is 0 in both
    /// arrays, so the comparison at index 0 always matches.
    /// </summary>
    private int[] answer = { 0, 1, 1, 1, 1 };
    private int[] correctAnswer = { 0, 2, 2, 4, 2 };
    private bool isEqual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        //オブジェクトのキャッシュ取得
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        atlasSprite = new AtlasSprite("Images/Room9_Texture");

        //矢印を消す
        gameManager.SetArrow("");

        ClickEvent.SetOnClickEvent(
            roomGO["ButtonBatsu"],
            () => gameManager.HideDetail());

        for (int i = 1; i <= 4; i++)
        {
            // Copies the loop variable so each lambda captures its own panel number. A for-loop
            // counter is shared across iterations, so without the copy every handler would see 5.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(
                roomGO["Panel" + i],
                () => OnClickPanel(i_Copy),
                true);
        }

        ClickEvent.SetOnClickEvent(
            roomGO["ButtonOK"],
            () =>
            {
                if (UserData.GetFlag("R9RefrigeratorQuestClear") == false)
                {
                    AnswerCheck();
                }
                else
                {
                    gameManager.HideDetail();
                }
            });

        SetImage();
     
        ChangeImagesByFlag();

        yield return null;
    }

    //条件によって画像の切り替え
    private void ChangeImagesByFlag()
    {
    }

    //前回の解答をリセットしてパネルの初期表示を設定する
    private void Reset()
    {
        answer = new int[] { 0, 1, 1, 1, 1 };
        // Visits indices 1 to 4 (Length 5 minus 1) and skips the padding slot. Writing 1 to
        // UserData makes the reset persist when the view is reopened.
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetRefrigeratorQuestAnswer(i, 1);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite =
                atlasSprite.GetSprite("Refrigerator_Panel" + UserData.GetRefrigeratorQuestAnswer(i));
        }

        isEqual = true;
    }

    //UserDataに保存されている情報を元にパネルの画像を設定する
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // A stored 0 means no answer has been saved yet. It becomes 1, the first valid value,
            // before it is used as a sprite suffix.
            if (UserData.GetRefrigeratorQuestAnswer(i) == 0)
            {
                UserData.SetRefrigeratorQuestAnswer(i, 1);
            }
            answer[i] = UserData.GetRefrigeratorQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite =
                atlasSprite.GetSprite("Refrigerator_Panel" + UserData.GetRefrigeratorQuestAnswer(i));
        }
    }

    //回答を変更する
    private void OnClickPanel(int buttonNumber)
    {
        if (UserData.GetFlag("R9RefrigeratorQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Wraps 1→2→3→4→1; for example, a panel showing 4 goes back to 1 on the next tap.
        if (answer[buttonNumber] < 4)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 1;
        }
        UserData.SetRefrigeratorQuestAnswer(buttonNumber, answer[buttonNumber]);
        roomGO["Panel" + buttonNumber].GetComponent<SpriteRenderer>().sprite =
            atlasSprite.GetSprite("Refrigerator_Panel" + UserData.GetRefrigeratorQuestAnswer(buttonNumber));
    }

    //回答が正しいかを確認する
    private void AnswerCheck()
    {
        if (UserData.GetFlag("R9RefrigeratorQuestClear"))
        {
            return;
        }
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!(correctAnswer[i].Equals(answer[i])))
            {
                // isEqual goes back to true only in Reset, which runs right after each failure, so
                // each check starts from true.
                isEqual = false;
                break;
            }
        }

        if (!isEqual)
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag("R9RefrigeratorQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            ChangeImagesByFlag();
        }
    }

}
