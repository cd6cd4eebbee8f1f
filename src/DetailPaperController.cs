/*
 * Sets up the paper close-up view when it becomes active. It marks the game as being in a detail
 * view, caches the layout's child objects by name, hides the navigation arrow, and makes the close
 * button return to the room.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPaperController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        //オブジェクトのキャッシュ取得
        ObjectController.GetAllGameObject(gameObject);
        // roomGO is static, so it holds the object map of whichever instance of this class was
        // activated most recently.
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印を消す
        gameManager.SetArrow("");

        ClickEvent.SetOnClickEvent(
            roomGO["ButtonBatsu"],
            () =>gameManager.HideDetail());

        ChangeImagesByFlag();

        yield return null;
    }

    //条件によって画像の切り替え
    private void ChangeImagesByFlag()
    {
    }

}
