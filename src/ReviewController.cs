/*
 * Runs the rating-request popup. On activation it writes the message in the chosen language. For
 * English and every non-Japanese language, it also loads a language-specific atlas and reskins the
 * image and buttons. The review button opens the store URL, and the not-show button records an
 * opt-out through UserData before closing.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ReviewController : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	AtlasSprite atlasSprite;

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
			descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
		}
		else if(Initializer.language == "English")
		{
			descriptionText.text = "Please give me a rating";
			// Japanese keeps the images already on the objects; only the other branches load an
			// atlas.
			atlasSprite = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
			SetImageOverseas();
		}
        else
        {
			descriptionText.text = "请给我们一个评价\n支持一下,老铁!";
			atlasSprite = new AtlasSprite("Images/Chinese/GameUI_Texture_OverSeas");
			SetImageOverseas();
		}
		yield return null;
	}

	void SetImageOverseas()
	{
		// Each name passed to GetSprite must exist in the loaded atlas, and each popupGO key must
		// name a child of this popup.
		popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ReviewImage");
		popupGO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonEvaluation");
		popupGO["ButtonLater"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonLater");
		popupGO["ButtonNotShow"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonNotShow");
	}

	// OnClickButtonReview
	public void OnClickButtonReview()
	{
		Application.OpenURL(URL.GetStoreURL());
		Hide();
	}

	public void OnClickButtonNotShow()
	{
		UserData.SetGetNoReviewPopup(true);
		Hide();
	}
}
