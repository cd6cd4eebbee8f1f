/*
 * Manga scene that shows the ending when GameClear is set and the opening otherwise. On tap, the
 * same flag decides whether it moves to the clear scene or the game scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 漫画シーン。クリア前はオープニング、クリア後（GameClear）はエンディングを表示する。
/// タップでオープニングはゲームへ、エンディングはクリア画面へ進む。
/// </summary>
public class MangaManager : LayoutController
{
    Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(GameObject.Find("CanvasManga"));
        GO = ObjectController.ObjectGO;

        //エンディングの音はアニメーションからEndAnimationControllerが鳴らす
        if (UserData.GetFlag("GameClear"))
        {
            GO["Ending"].SetActive(true);
        }
        else
        {
            GO["Opening"].SetActive(true);
        }

        yield return null;
    }

    public void OnClickNext()
    {
        Sound.PlaySE("pyoko");
        if (UserData.GetFlag("GameClear"))
        {
            ChangeScene("ClearScene");
        }
        else
        {
            ChangeScene("GameScene");
        }
    }
}
