/*
 * Shows the popup saying the item list is full and nothing more can be obtained. On activation it
 * sets the message in Japanese, in English, or as the fallback text for every other language. Hide
 * destroys the popup.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class ItemMaxController : LayoutController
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
		popupGO = ObjectController.ObjectGO;

		var descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
		if (Initializer.language == "Japanese")
		{
			descriptionText.text = "アイテムがいっぱいで\n入手できません";
		}
		else if(Initializer.language == "English")
		{
			descriptionText.text = "Items are full and can not be obtained";
		}
		else
		{
			descriptionText.text = "物品栏已满\n拿不了了";
		}
		yield return null;
	}
}
