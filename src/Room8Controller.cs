/*
 * Controls room 8, the witch's room, where three coloured balls go into the pot. Using item 13, 16
 * or 17 on the pot uses up the item, sets that ball's flag and increments useBallCount, which is
 * saved in UserData. When the count reaches 3, UseItemThreeBall is set and ChangeWitch swaps the
 * witch and starts the pot animation. After that flag, taps on the paper, plant, pot and boss cat
 * are ignored. Update polls BossCatFall every frame and starts the boss cat's Fall animation each
 * time the flag is raised.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room8Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    private AtlasSprite atlasSprite;
    /// <summary>
    /// A working copy of the count, reloaded from UserData at the start of each pot use.
    /// </summary>
    private int useBallCount;
    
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
            atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
            SetImageOverseas();
        }
        else
        {
            atlasSprite = new AtlasSprite("Images/Chinese/Other2_Texture_Overseas");
            SetImageOverseas();
        }

        //矢印を設定
        gameManager.SetArrow("BR");

        ClickEvent.SetOnClickEvent(
            roomGO["PaperCollider"],
            () =>
            {
                // The same guards cover the paper, plant, pot and boss cat: no input during an
                // animation or after all three balls are in.
                if (gameManager.isAnimation)
                {
                    return;
                }
                else if (UserData.GetFlag("UseItemThreeBall"))
                {
                    return;
                }
                gameManager.ShowDetail("Paper");
            });

        ClickEvent.SetOnClickEvent(
            roomGO["Plant"],
            () =>
            {
                if (gameManager.isAnimation)
                {
                    return;
                }
                else if (UserData.GetFlag("UseItemThreeBall"))
                {
                    return;
                }
                gameManager.ShowDetail("Plant");
            });

        ClickEvent.SetOnClickEvent(
            roomGO["Pot"],
            () =>
            {
                if (gameManager.isAnimation)
                {
                    return;
                }
                else if (UserData.GetFlag("UseItemThreeBall"))
                {
                    return;
                }
                UseItemBall();
            });

        ClickEvent.SetOnClickEvent(
            roomGO["Witch"],
            () =>
            {
                if (gameManager.isAnimation)
                {
                    return;
                }
                // The first tap shows a one-time introduction and sets OnClickWitch; every later
                // tap shows the regular text.
                if (UserData.GetFlag("OnClickWitch") == false)
                {
                    gameManager.ShowTapText("OnClickWitchCatFirst");
                    UserData.SetFlag("OnClickWitch", true);
                }
                else
                {
                    gameManager.ShowTapText("OnClickWitchCat");
                }
            });

        ClickEvent.SetOnClickEvent(
            roomGO["Witch2"],
            () =>
            {
                if (gameManager.isAnimation)
                {
                    return;
                }
                // Witch2 replaces the witch after the swap, and tapping it only shows the
                // three-ball message.
                gameManager.ShowTapText("UseItemThreeBall");
            });

        ClickEvent.SetOnClickEvent(
            roomGO["BossCatBody"],
            () =>
            {
                if (gameManager.isAnimation)
                {
                    return;
                }
                else if (UserData.GetFlag("UseItemThreeBall"))
                {
                    return;
                }
                gameManager.ShowTapText("OnClickBossCat");
            });

        // Reapplies the witch swap when the room reopens with all three balls used but
        // BossCatAnimationEnd not yet set.
        if (UserData.GetFlag("UseItemThreeBall") && !UserData.GetFlag("BossCatAnimationEnd"))
        {
            ChangeWitch();
        }

        ChangeImagesByFlag();

        yield return null;
    }

    //スプライトを変更する
    private void SetImageOverseas()
    {
        roomGO["Fukidashi"].GetComponent<SpriteRenderer>().sprite
            = atlasSprite.GetSprite("Fukidashi");
        roomGO["GameOverImage"].GetComponent<SpriteRenderer>().sprite
            = atlasSprite.GetSprite("GameOverImage");
    }

    void Update()
    {
        // Clears the flag right after starting the animation, so the trigger fires once per raise
        // rather than on every frame.
        if (UserData.GetFlag("BossCatFall"))
        {
            StartBossCatAnimation();
            UserData.SetFlag("BossCatFall", false);
        }
    }

    //条件によって画像の切り替え
    public void ChangeImagesByFlag()
    {
        // Reads the flag set by the plant detail's towel, so the dirt also disappears in the room
        // view.
        if (UserData.GetFlag("UseItemTowel"))
        {
            roomGO["PlantDirt"].SetActive(false);
        }
    }

    private void UseItemBall()
    {
        useBallCount = UserData.GetInt("useBallCount");
        // Items 13, 16 and 17 are the three balls. Each takes the same path with its own flag and
        // message, and 16 is the id the stone statue detail gives.
        if (UserData.selectedItem == 13)
        {
            gameManager.UseItem(true);
            UserData.SetFlag("UseItemYellowBall", true);
            gameManager.ShowTapText("UseItemYellowBall");
            useBallCount++;
            UserData.SetInt("useBallCount", useBallCount);
            ChangeImagesByFlag();
        }
        else if (UserData.selectedItem == 16)
        {
            gameManager.UseItem(true);
            UserData.SetFlag("UseItemRedBall", true);
            gameManager.ShowTapText("UseItemRedBall");
            useBallCount++;
            UserData.SetInt("useBallCount", useBallCount);
            ChangeImagesByFlag();
        }
        else if (UserData.selectedItem == 17)
        {
            gameManager.UseItem(true);
            UserData.SetFlag("UseItemBlueBall", true);
            gameManager.ShowTapText("UseItemBlueBall");
            useBallCount++;
            UserData.SetInt("useBallCount", useBallCount);
            ChangeImagesByFlag();
        }
        else if (UserData.selectedItem == 11)
        {
            // Item 11 triggers the GameOver animation on BomAnimation and leaves the count
            // unchanged.
            roomGO["BomAnimation"].GetComponent<Animator>().SetTrigger("GameOver");
        }

        // Reads the stored count rather than the local copy. For example, with two balls already
        // used, a third makes it 3 and this block runs. Later pot taps are blocked by the
        // UseItemThreeBall guard, so it does not run again.
        if (UserData.GetInt("useBallCount") == 3)
        {
            Sound.PlaySE("Katudon");
            UserData.SetFlag("UseItemThreeBall", true);
            ChangeWitch();
        }
    }

    /// <summary>
    /// Hides the original witch, shows Witch2, and activates PotAnimation before setting its Shine
    /// trigger.
    /// </summary>
    public void ChangeWitch()
    {
        roomGO["Witch"].SetActive(false);
        roomGO["Witch2"].SetActive(true);
        roomGO["PotAnimation"].SetActive(true);
        roomGO["PotAnimation"].GetComponent<Animator>().SetTrigger("Shine");
    }

    public void StartBossCatAnimation()
    {
        roomGO["BossCatAnimation"].GetComponent<Animator>().SetTrigger("Fall");
    }

}
