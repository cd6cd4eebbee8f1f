/*
 * Shows the popup that asks before starting over. On activation it collects the popup's named
 * children and writes the message in the chosen language. Yes deletes every PlayerPrefs key and
 * moves to "MangaScene"; No only closes the popup.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class ContinueController : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	public void Hide()
	{
        Destroy(this.gameObject);
    }

	public override IEnumerator OnActiveLayout()
	{
		//ボタンオブジェクトを登録
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;

		var descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
		// Any language other than Japanese or English falls through to the last branch.
		if (Initializer.language == "Japanese")
		{
			descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？";
		}
		else if (Initializer.language == "English")
		{
			descriptionText.text = "May I erase the data in the middle of the game?";
		}
		else
		{
			descriptionText.text = "上次玩到一半哦\n重新开始的话\n之前玩的就没了哦\nOK喵？";
		}
		yield return null;
	}

	//
	// OnClickボタン
	//
	public void OnClickButtonYes()
	{
		Hide();
		PlayerPrefs.DeleteAll();
		ChangeScene("MangaScene");
	}

	public void OnClickButtonNo()
	{
		Hide();
	}
}
