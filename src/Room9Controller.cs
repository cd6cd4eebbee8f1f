/*
 * Sets up room 9 in OnActiveLayout. It collects the room's child objects into roomGO, finds the
 * GameManager, localizes the still caption, shows only the left arrow, attaches click handlers and
 * then hides or swaps objects to match saved flags. Most handlers do nothing while
 * gameManager.isAnimation is true. Each pickup checks ItemMax, calls GameManager.GetItem with a
 * fixed item number, sets a flag, shows tap text and reruns ChangeImagesByFlag so the object
 * disappears. Tapping the pudding fades in a still image, and tapping the still fades it out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.UI;

public class Room9Controller : LayoutController
{
    /// <summary>
    /// Static, so it is shared by every instance and replaced on each activation.
    /// </summary>
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    AtlasSprite atlasSprite;

    SpriteRenderer puddingAnimSR;
    SpriteRenderer puddingTextSR;

    public override IEnumerator OnActiveLayout()
    {
        // Clearing isDetail first makes the SetArrow call below use the room-mode codes.
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        switch (Initializer.language)
        {
            case "Japanese":
                break;
            case "English":
                atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
                SetImageOverseas();
                break;
            case "ChineseSimplified":
            default:
                atlasSprite = new AtlasSprite("Images/Chinese/Other2_Texture_Overseas");
                SetImageOverseas();
                break;
        }

        gameManager.SetArrow("L");

        ClickEvent.SetOnClickEvent(roomGO["WashBasinMystery"], () =>
        {
            if (gameManager.isAnimation) return;
            gameManager.ShowDetail("WashBasin");
        });

        ClickEvent.SetOnClickEvent(roomGO["Refrigerator"], () =>
        {
            if (gameManager.isAnimation) return;
            gameManager.ShowDetail("Refrigerator");
        });

        ClickEvent.SetOnClickEvent(roomGO["Towel"], () =>
        {
            if (gameManager.isAnimation) return;
            GetItemTowel();
        });

        ClickEvent.SetOnClickEvent(roomGO["Pudding"], () =>
        {
            if (gameManager.isAnimation) return;
            OnClickPudding();
        });

        // No isAnimation check here, so the still still responds while OnClickPudding holds
        // isAnimation true.
        ClickEvent.SetOnClickEvent(roomGO["Still"], () =>
        {
            OnClickPuddingAnim();
        });

        ClickEvent.SetOnClickEvent(roomGO["Cucumber"], () =>
        {
            if (gameManager.isAnimation) return;
            GetItemCucumber();
        });

        ClickEvent.SetOnClickEvent(roomGO["Water"], () =>
        {
            if (gameManager.isAnimation) return;
            GetItemLifeWater();
        });

        ClickEvent.SetOnClickEvent(roomGO["MouseWash"], () =>
        {
            if (gameManager.isAnimation) return;
            GetItemMouthWash();
        });

        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            if (gameManager.isAnimation) return;
            gameManager.ShowTapText("OnClickWhiteCatR9");
        });

        ChangeImagesByFlag();

        yield return null;
    }
    void SetImageOverseas()
    {
        roomGO["StillText"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("StillText");
    }
    void ChangeImagesByFlag()
    {
        // Objects are only hidden or swapped, never restored. Order matters: OnClickCatAnimation
        // shows Cucumber, then GetItemCucumber hides it, so with both flags set the cucumber stays
        // hidden.
        if (UserData.GetFlag("GetItemTowel"))
        {
            roomGO["Towel"].SetActive(false);
        }
        if (UserData.GetFlag("R9RefrigeratorQuestClear"))
        {
            roomGO["RefrigeratorCloseObject"].SetActive(false);
            roomGO["RefrigeratorOpenObject"].SetActive(true);
        }

        if (UserData.GetFlag("OnClickCatAnimation"))
        {
            roomGO["Pudding"].SetActive(false);
            roomGO["Cucumber"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemCucumber"))
        {
            roomGO["Cucumber"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemLifeWater"))
        {
            roomGO["Water"].SetActive(false);
        }

        if (UserData.GetFlag("R9WashBasinQuestClear"))
        {
            roomGO["WashBasinCloseObject"].SetActive(false);
            roomGO["WashBasinOpenObject"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemMouthWash"))
        {
            roomGO["MouseWash"].SetActive(false);
        }

    }
    void GetItemTowel()
    {
        // On a full bag only the ItemMax popup appears, no flag is set and the towel stays.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(2);
        UserData.SetFlag("GetItemTowel", true);
        gameManager.ShowTapText("GetItemTowel");
        ChangeImagesByFlag();
    }
    void OnClickPudding()
    {
        Sound.StopBGM(0.5f);
        Sound.PlaySE("Katudon");

        // The flag is saved before the animation plays, so ChangeImagesByFlag swaps the pudding
        // for the cucumber on the next refresh. Arrows are hidden and both sprites fade to full
        // alpha over 1 s; the renderers are cached for OnClickPuddingAnim.
        gameManager.isAnimation = true;
        UserData.SetFlag("OnClickCatAnimation", true);
        gameManager.SetArrow("N");
        roomGO["PuddingAnimation"].SetActive(true);
        puddingAnimSR = roomGO["Still"].GetComponent<SpriteRenderer>();
        puddingTextSR = roomGO["StillText"].GetComponent<SpriteRenderer>();
        puddingAnimSR.DOFade(1f, 1f);
        puddingTextSR.DOFade(1f, 1f);
    }
    void OnClickPuddingAnim()
    {
        // Both sprites fade out over 1 s while ChangeImagesByFlag swaps pudding for cucumber;
        // FadeAfter runs by name 1.2 s later, after the fade, to hide the animation, clear
        // isAnimation, restore the left arrow and restart the game music.
        puddingAnimSR.DOFade(0f, 1f);
        puddingTextSR.DOFade(0f, 1f);
        ChangeImagesByFlag();
        Invoke("FadeAfter", 1.2f);
    }
    void FadeAfter()
    {
        roomGO["PuddingAnimation"].SetActive(false);
        gameManager.isAnimation = false;
        gameManager.SetArrow("L");
        Sound.PlayBGM("game", 1f);
    }

    void GetItemCucumber()
    {
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        // The cucumber is item 5.
        gameManager.GetItem(5);
        UserData.SetFlag("GetItemCucumber", true);
        gameManager.ShowTapText("GetItemCucumber");
        ChangeImagesByFlag();
    }
    void GetItemLifeWater()
    {
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        // Life water is item 6.
        gameManager.GetItem(6);
        UserData.SetFlag("GetItemLifeWater", true);
        gameManager.ShowTapText("GetItemLifeWater");
        ChangeImagesByFlag();
    }
    void GetItemMouthWash()
    {
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        // The MouseWash object gives item 9.
        gameManager.GetItem(9);
        UserData.SetFlag("GetItemMouthWash", true);
        gameManager.ShowTapText("GetItemMouthWash");
        ChangeImagesByFlag();
    }
}
