/*
 * Controls room 6, the tent and statue area, and shows the game-over sequence. Taps on the tent
 * entrance (to room 7), the statue (opens the StoneStatue detail) and the native cat are ignored
 * while GameManager reports an animation or once StartGameOverAnimation is set. That flag comes
 * from taking the red ball without holy water. On activation it switches the cat to its second
 * face and big speech bubble, hides the ball and triggers the GameOver animation. The small speech
 * bubble appears after holy water is used and is hidden once ShowFukidashi is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room6Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    private AtlasSprite atlasSprite;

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
            // English loads the overseas atlas, and any other non-Japanese language loads the
            // Chinese one. Both replace the statue, big speech bubble and game-over image sprites.
            atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
            SetImageOverseas();
        }
        else
        {
            atlasSprite = new AtlasSprite("Images/Chinese/Other2_Texture_Overseas");
            SetImageOverseas();
        }

        //矢印を設定
        gameManager.SetArrow("B");

        ClickEvent.SetOnClickEvent(
             roomGO["TentEntrance"],
             () =>
             {
                 // The same two guards open all three handlers: no input while an animation plays
                 // or after the game-over sequence has started.
                 if (gameManager.isAnimation)
                 {
                     return;
                 }
                 else if (UserData.GetFlag("StartGameOverAnimation"))
                 {
                     return;
                 }
                 UserData.nowRoomNumber = 7;
                 gameManager.ChangeRoom(UserData.nowRoomNumber);
             });

        ClickEvent.SetOnClickEvent(
            roomGO["Statue"],
             () =>
             {
                 if (gameManager.isAnimation)
                 {
                     return;
                 }
                 else if (UserData.GetFlag("StartGameOverAnimation"))
                 {
                     return;
                 }
                 gameManager.ShowDetail("StoneStatue");
             });

        ClickEvent.SetOnClickEvent(
            roomGO["NativeCat"],
             () =>
             {
                 if (gameManager.isAnimation)
                 {
                     return;
                 }
                 else if (UserData.GetFlag("StartGameOverAnimation"))
                 {
                     return;
                 }
                 if (UserData.GetFlag("UseItemHolyWater") == false)
                 {
                     gameManager.ShowTapText("OnClickFighterCat1");
                 }
                 else
                 {
                     // After holy water, tapping the cat sets ShowFukidashi, which hides the small
                     // speech bubble the next time ChangeImagesByFlag runs.
                     gameManager.ShowTapText("OnClickFighterCat2");
                     UserData.SetFlag("ShowFukidashi", true);
                 }
             });

        // Sets the game-over visuals before the flag pass. The red ball is hidden here even though
        // GetItemRedBall was never set on this path.
        if (UserData.GetFlag("StartGameOverAnimation"))
        {
            roomGO["NativeCatFace2"].SetActive(true);
            roomGO["NativeCatFukidashiBig"].SetActive(true);
            roomGO["RedBall"].SetActive(false);
            roomGO["CatAnimation"].SetActive(true);
            roomGO["CatAnimation"].GetComponent<Animator>().SetTrigger("GameOver");
        }

        ChangeImagesByFlag();

        yield return null;

        // Runs one frame after the flag pass. On the first visit after holy water, the bubble
        // therefore stays visible, and it is hidden on later visits once this flag is set.
        if (UserData.GetFlag("UseItemHolyWater"))
        {
            UserData.SetFlag("ShowFukidashi", true);
        }

        yield return null;
    }

    //スプライトを変更する
    private void SetImageOverseas()
    {
        roomGO["Statue"].GetComponent<SpriteRenderer>().sprite
            = atlasSprite.GetSprite("Statue");
        roomGO["NativeCatFukidashiBig"].GetComponent<SpriteRenderer>().sprite
            = atlasSprite.GetSprite("NativeCatFukidashiBig");
        roomGO["GameOverImage"].GetComponent<SpriteRenderer>().sprite
            = atlasSprite.GetSprite("GameOverImage");
    }

    //条件によって画像の切り替え
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemHolyWater"))
        {
            roomGO["NativeCatFace1"].SetActive(true);
            roomGO["NativeCatFukidashi"].SetActive(true);
        }
        // Checked after the holy-water block, so hiding the bubble wins when both flags are set.
        if (UserData.GetFlag("ShowFukidashi"))
        {
            roomGO["NativeCatFukidashi"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemRedBall"))
        {
            roomGO["RedBall"].SetActive(false);
        }
    }

}
