/*
 * Runs a four-dial rotation puzzle in the wash basin close-up. It works like the refrigerator
 * puzzle, but each dial has eight positions shown by rotation instead of by sprites. Each tap
 * advances a dial from 1 to 8 and round again, saves the value with SetWashBasinQuestAnswer, and
 * tweens the dial to the matching angle with DOTween. On OK, a wrong combination shows a failure
 * message and turns every dial back to position 1. A correct one sets R9WashBasinQuestClear; after
 * that, taps do nothing and OK closes the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailWashBasinController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    private int[] answer = { 0, 1, 1, 1, 1 };
    private int[] correctAnswer = { 0, 1, 7, 5, 2 };
    /// <summary>
    /// Maps a dial value to its Z angle in 45-degree steps: value 1 is 0°, value 3 is -90° and
    /// value 8 is -315°. Index 0 is padding that keeps the values 1 to 8 aligned with their
    /// positions.
    /// </summary>
    private float[] panelRotate = { 0, 0, -45, -90, -135, -180, -225, -270, -315 };
    private bool isEqual = true;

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

        for (int i = 1; i <= 4; i++)
        {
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
                if (UserData.GetFlag("R9WashBasinQuestClear") == false)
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
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetWashBasinQuestAnswer(i, 1);
            // Each dial tweens over half a second back to 0°, the angle for value 1.
            roomGO["Panel" + i].transform.DORotate(new Vector3(0, 0, panelRotate[answer[i]]), 0.5f);
        }

        isEqual = true;
    }

    //UserDataに保存されている情報を元にパネルの画像を設定する
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            if (UserData.GetWashBasinQuestAnswer(i) == 0)
            {
                UserData.SetWashBasinQuestAnswer(i, 1);
            }
            answer[i] = UserData.GetWashBasinQuestAnswer(i);
            // Sets the angle instantly rather than tweening it, so the dials already show their
            // saved positions when the view opens.
            roomGO["Panel" + i].transform.eulerAngles = new Vector3(0, 0, panelRotate[answer[i]]);
        }
    }

    //回答を変更する
    private void OnClickPanel(int buttonNumber)
    {
        if (UserData.GetFlag("R9WashBasinQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Cycles 1 to 8; a dial at 8 wraps to 1, so its target angle goes from -315° back to 0°.
        if (answer[buttonNumber] < 8)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 1;
        }
        UserData.SetWashBasinQuestAnswer(buttonNumber, answer[buttonNumber]);
        roomGO["Panel" + buttonNumber].transform.DORotate(new Vector3(0, 0, panelRotate[answer[buttonNumber]]), 0.5f);
    }

    //回答が正しいかを確認する
    private void AnswerCheck()
    {
        if (UserData.GetFlag("R9WashBasinQuestClear"))
        {
            return;
        }
        // Index 0 is compared as well, but it holds 0 in both arrays and always matches; for
        // example, the answer 1,7,5,2 passes.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!(correctAnswer[i].Equals(answer[i])))
            {
                // isEqual is set back to true only in Reset, which runs right after this failure,
                // so the next check starts from true.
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
            UserData.SetFlag("R9WashBasinQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            ChangeImagesByFlag();
        }
    }

}
