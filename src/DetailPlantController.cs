/*
 * Drives the plant close-up. Tapping the dirt tries the towel. With item 2 selected, the towel is
 * used up, UseItemTowel is set and the dirt is hidden. The same flag hides the dirt again whenever
 * the view reopens, and Room8Controller reads it to hide its own dirt object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPlantController : LayoutController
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
             () =>gameManager.HideDetail());

        ClickEvent.SetOnClickEvent(
           roomGO["PlantDirt"], 
           () => UseItemTowel());

        ChangeImagesByFlag();

        yield return null;
    }

    //条件によって画像の切り替え
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemTowel"))
        {
            roomGO["PlantDirt"].SetActive(false);
        }
    }

    //タオル使用
    private void UseItemTowel()
    {
        // Only selected item 2 counts as the towel; any other selection, including none, just
        // shows the hint text.
        if (UserData.selectedItem != 2)
        {
            //towelを持っていなかったらメッセージを出す
            gameManager.ShowTapText("UseItemTowelBefore");
        }
        else
        {
            gameManager.UseItem(true);
            UserData.SetFlag("UseItemTowel", true);
            Sound.PlaySE("wipe");
            // Applies the flag at once, so the dirt disappears without reopening the view.
            ChangeImagesByFlag();
        }
    }

}
