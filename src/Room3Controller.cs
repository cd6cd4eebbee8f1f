/*
 * Runs the bear encounter room. Tapping the bear's rear sets "OnClickBearHip" and opens a command
 * box with Fight and Escape. Fight with item 4 selected hands over the fish, sets "UseItemFish"
 * and triggers the animator's "Victory" one second later. Fight with anything else shows defeat
 * text and triggers "GameOver" one second later. Once "UseItemFish" is saved, the bear animation
 * and the commands are hidden and the collider leading to room 6 is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Room3Controller : LayoutController
{
    private GameManager gameManager;
    private AtlasSprite atlasSprite;

    /// <summary>
    /// Reset to false on each activation, so the stump and bear taps act as if no command box is
    /// open until ShowCommand runs again.
    /// </summary>
    private bool showCommand;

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

        showCommand = false;

        //言語設定
        if (Initializer.language == "Japanese")
        {

        }
        else if (Initializer.language == "English")
        {
            // Only non-Japanese languages load an atlas, so for Japanese atlasSprite stays unset
            // and SetImageOverseas is skipped. Any language other than Japanese or English falls
            // through to the Chinese atlas below.
            atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
            SetImageOverseas();
        }
        else
        {
            atlasSprite = new AtlasSprite("Images/Chinese/Other2_Texture_Overseas");
            SetImageOverseas();
        }

        gameManager.SetArrow("LR");

        //isClickの初期化
        ClickEvent.SetOnClickEvent(roomGO["RoomChangeCollider"], () => {
            if (gameManager.isAnimation)
                return;
            UserData.nowRoomNumber = 6;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });

        ClickEvent.SetOnClickEvent(roomGO["Stump"], () => {
            if (showCommand)
                return;
            gameManager.ShowDetail("Stump");
        });

        ClickEvent.SetOnClickEvent(roomGO["BearHip"], () => {
            OnClickBearHip();
        });

        ClickEvent.SetOnClickEvent(roomGO["Bear"], () => {
            // After the fish is handed over, the bear ignores taps. With the command box already
            // open and item 4 selected, a tap on the bear acts like Fight; otherwise it reopens
            // the command box.
            if (UserData.GetFlag("UseItemFish"))
                return;
            if(showCommand && UserData.selectedItem == 4)
            {
                OnClickButtonFight();
            }
            else
            {
                ShowCommand();
            }
        });

        ClickEvent.SetOnClickEvent(roomGO["ButtonFight"], () => {
            if (gameManager.isAnimation)
                return;
            OnClickButtonFight();
        });

        ClickEvent.SetOnClickEvent(roomGO["ButtonEscape"], () => {
            if (gameManager.isAnimation)
                return;
            HideCommand();
        });

        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => {
            if (gameManager.isAnimation)
                return;
            if (!UserData.GetFlag("UseItemFish"))
            {
                gameManager.ShowTapText("OnClickWhiteCatR3");
            }
            else
            {
                gameManager.ShowTapText("OnClickWhiteCatR3After");
            }
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void SetImageOverseas()
    {
        // Any language other than English gets the Chinese labels here, since Japanese never
        // reaches this method.
        roomGO["TextLeft"].GetComponent<TextMeshPro>().text = Initializer.language == "English" ? "Fight" : "揍他";
        roomGO["TextRight"].GetComponent<TextMeshPro>().text = Initializer.language == "English" ? "Escape" : "溜了";
        roomGO["GameOverImage"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("GameOverImage");
    }

    //フラグを取得して背景を変更
    public void ChangeImagesByFlag()
    {
        // The three checks run in order and are not exclusive. After the fish, BearAnimation is
        // turned back off even though the first check turned it on.
        if (UserData.GetFlag("OnClickBearHip"))
        {
            roomGO["BearHip"].SetActive(false);
            roomGO["BearAnimation"].SetActive(true);
            roomGO["WhiteCat"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemFish"))
        {
            roomGO["BearAnimation"].SetActive(false);
            roomGO["Command"].SetActive(false);
            roomGO["RoomChangeCollider"].SetActive(true);
        }

        // This check runs last, so the cat's visibility follows only "IsShowWhiteCatR3" and
        // overrides the activation above. In OnClickBearHip this method runs before ShowCommand
        // sets that flag, so on that tap the cat stays hidden until ChangeImagesByFlag runs again.
        if (UserData.GetFlag("IsShowWhiteCatR3"))
        {
            roomGO["WhiteCat"].SetActive(true);
        }
        else
        {
            roomGO["WhiteCat"].SetActive(false);
        }
    }

    //クマのお尻をクリックしたとき
    private void OnClickBearHip()
    {
        // The flag is saved before ChangeImagesByFlag, so the bear animation object replaces the
        // rear at once and the command box opens on the same tap.
        UserData.SetFlag("OnClickBearHip", true);
        ChangeImagesByFlag();
        ShowCommand();
    }

    private void UseItemFishingRod()
    {
        if (UserData.selectedItem != 3)
        {
            gameManager.ShowTapText("UseItemFishingRodBefore");
        }
        else
        {
            gameManager.UseItem();
            UserData.SetFlag("UseItemFishingRod", true);
            ChangeImagesByFlag();
        }
    }

    //選択肢を出す
    private void ShowCommand()
    {
        UserData.SetFlag("IsShowWhiteCatR3", true);
        if (Initializer.language == "Japanese")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "クマが現れた！！";
        }
        else if (Initializer.language == "English")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "A bear appeared! !";
        }
        else
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "熊出现了！！";
        }
        roomGO["Command"].SetActive(true);
        showCommand = true;
        gameManager.SetArrow("N");
    }

    //選択肢を消す
    public void HideCommand()
    {
        roomGO["Command"].SetActive(false);
        showCommand = false;
        gameManager.SetArrow("LR");
    }

    //クマのアニメ用選択肢を消す
    public void HideCommandAnimation()
    {
        // Unlike HideCommand, this leaves the arrows as they are.
        roomGO["Command"].SetActive(false);
        showCommand = false;
    }

    //戦うボタンがクリックされた時
    private void OnClickButtonFight()
    {
        // Hiding both buttons removes them as tap targets during the one-second delay before the
        // animation trigger.
        roomGO["ButtonFight"].SetActive(false);
        roomGO["ButtonEscape"].SetActive(false);

        // Only item 4 counts as the fish. On success, UseItem consumes it before the victory text
        // sets "UseItemFish".
        if (UserData.selectedItem != 4)
        {
            ChangeGameOverCommandText1();
        }
        else
        {
            gameManager.UseItem();
            ChangeVictoryCommandText();
        }
        Sound.PlaySE("punch");
    }

    //ゲームオーバーテキストに変更1
    private void ChangeGameOverCommandText1()
    {
        roomGO["CommandCollider"].SetActive(true);
        if (Initializer.language == "Japanese")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "クマと戦ってみた";
        }
        else if (Initializer.language == "English")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "I tried fighting with a bear";
        }
        else
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "和熊打一下试试";
        }
        // Invoke finds the method by its name string, so renaming StartGameOverAnimation would
        // stop this delayed call without a compile error.
        Invoke("StartGameOverAnimation", 1f);
    }

    //ゲームオーバーテキストに変更2
    public void ChangeGameOverCommandText2()
    {
        if (Initializer.language == "Japanese")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "勝てるはずがなかった・・・";
        }
        else if (Initializer.language == "English")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "I could not win ...";
        }
        else
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "明显打不过啊喵・・・";
        }
    }

    //ゲームオーバーアニメーション開始
    private void StartGameOverAnimation()
    {
        roomGO["BearAnimation"].GetComponent<Animator>().SetTrigger("GameOver");
    }

    //フィッシュを装備して戦うボタンがクリックされた時
    private void ChangeVictoryCommandText()
    {
        // The flag is saved before the animation starts, so leaving the room during the one-second
        // delay still counts as the fish handed over.
        UserData.SetFlag("UseItemFish", true);
        if (Initializer.language == "Japanese")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "クマに魚を渡した";
        }
        else if (Initializer.language == "English")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "I handed the fish to a bear";
        }
        else
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "把鱼给熊吃";
        }
        Invoke("StartVictoryAnimation", 1f);
    }

    //ゲームクリアアニメーション開始
    private void StartVictoryAnimation()
    {
        roomGO["BearAnimation"].GetComponent<Animator>().SetTrigger("Victory");
    }

    //クマが帰るときのテキスト表示
    public void SetCommandText()
    {
        if (Initializer.language == "Japanese")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "クマは満足して帰って行った！";
        }
        else if (Initializer.language == "English")
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "The bear went home satisfied!";
        }
        else
        {
            roomGO["Text"].GetComponent<TextMeshPro>().text = "熊满意的回去了！";
        }
    }
}
