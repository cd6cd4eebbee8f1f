/*
 * Shows a popup saying no video is available right now. On activation it writes the message in
 * Japanese, in English, or as the fallback text for every other language. Hide destroys the popup.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class NoMovieController : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	public void View()
	{
        
    }

	public void Hide()
	{
        Destroy(this.gameObject);
    }

	public override IEnumerator OnActiveLayout()
	{
		//ボタンオブジェクトを登録
		ObjectController.GetAllGameObject(this.gameObject);
		// The static popupGO is replaced with the names ObjectController has just collected from
		// this popup.
		popupGO = ObjectController.ObjectGO;

		var descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
		if (Initializer.language == "Japanese")
		{
			descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
		}
		else if (Initializer.language == "English")
		{
			descriptionText.text = "Please see again later";
		}
		else
		{
			descriptionText.text = "现在没有可以看得喵\n请过一会儿在试试喵";
		}
		yield return null;
	}
}
