/*
 * Runs the three-panel padlock puzzle. Each panel shows a digit from 1 to 5 that advances on tap
 * and is saved per panel with SetKeyQuestAnswer, so a half-entered code survives leaving the view.
 * On activation, SetImage rebuilds answer and the panel sprites from those saved values. OK
 * compares answer with correctAnswer: a match sets "R4KeyQuestClear", and a miss resets every
 * panel to 1. After the quest is cleared, OK opens the "Shed" detail instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DetailKeyController : LayoutController
{
    private GameManager gameManager;
    private AtlasSprite atlasSprite;

    /// <summary>
    /// Slot 0 is never set by a panel and stays 0, matching correctAnswer[0]. Slots 1 to 3 belong
    /// to Panel1 to Panel3.
    /// </summary>
    int[] answer = { 0, 1, 1, 1 };
    int[] correctAnswer = { 0, 5, 3, 2 };

    bool isEqual = true;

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

        gameManager.SetArrow("");
        //isClickの初期化
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
        });
        for (int i = 1; i <= 3; i++)
        {
            // The copy gives each lambda its own panel number. Capturing i directly would hand
            // every handler the value the loop ends with, which is 4.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i], () => {
                OnClickPanel(i_Copy);
            },true);
        }
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () => {
            if (!UserData.GetFlag("R4KeyQuestClear"))
            { 
                AnswerCheck();
            }
            else
            {
                gameManager.ShowDetail("Shed");
            }
        });

        SetImage();
        ChangeImagesByFlag();

        yield return null;
    }

    //フラグを取得して背景を変更
    private void ChangeImagesByFlag()
    {
      
    }

    private void Reset()
    {
        answer = new int[] { 0, 1, 1, 1 };
        for (int i = 1; i <= answer.Length -1; i++)
        {
            UserData.SetKeyQuestAnswer(i, 1);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("PadlockButton" + UserData.GetKeyQuestAnswer(i));
        }
        isEqual = true;
    }

    private void SetImage()
    {
        for(int i = 1; i <= answer.Length -1; i++)
        {
            // A stored 0 means the panel has never been set, so it starts at 1; for example, saved
            // values 0, 3, 0 load as 1, 3, 1.
            if (UserData.GetKeyQuestAnswer(i) ==0)
                UserData.SetKeyQuestAnswer(i,1);

            answer[i]= UserData.GetKeyQuestAnswer(i);

            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("PadlockButton" + UserData.GetKeyQuestAnswer(i));
        }
    }

    private void OnClickPanel(int buttonNumber)
    {

        if (UserData.GetFlag("R4KeyQuestClear"))
        {
            return;
        }
        Sound.PlaySE("pyoko");
        // Digits wrap from 5 back to 1, so a panel never shows 0 after a tap.
        if (answer[buttonNumber] < 5)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 1;
        }
        UserData.SetKeyQuestAnswer(buttonNumber, answer[buttonNumber]);
        roomGO["Panel" + buttonNumber].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("PadlockButton" + UserData.GetKeyQuestAnswer(buttonNumber));
    }

    private void AnswerCheck()
    {
        if (UserData.GetFlag("R4KeyQuestClear"))
        {
            return;
        }

        // All four slots are compared in order, and the loop stops at the first mismatch. With the
        // panels at 5, 3, 2 every slot matches.
        for(int i = 0; i <= answer.Length-1; i++)
        { 
            if(!correctAnswer[i].Equals(answer[i]))
            {
                // isEqual is set back to true only in Reset, which runs after a failed check.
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
            UserData.SetFlag("R4KeyQuestClear", true);
            gameManager.ShowTapText("QuestClear");
            ChangeImagesByFlag();
        }
    }
}
