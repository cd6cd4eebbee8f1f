/*
 * Offers a video ad in exchange for a hint. On activation it writes the prompt in the chosen
 * language. The show button stops all sound and asks GameAdManager to play the video. Success sets
 * GameAdManager.WatchVideo to true and closes the popup. Failure sets it to false and shows the
 * fallback object, which objclick hides before closing.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class ShowMovieController : LayoutController
{
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	public GameObject obj;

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
			descriptionText.text = "動画を視聴して\nヒントを見ますか？";
		}
		else if(Initializer.language == "English")
		{
			descriptionText.text = "Read the video and read the tips";
		}
		else
		{
			descriptionText.text = "看个广告就可以\n得到提示了喵~";
		}
		yield return null;
	}

	/// <summary>
	/// 視聴ボタン
	/// </summary>
    public void OnClickShow()
    {
		// Sound is stopped before the video starts, and nothing in this class starts it again.
		Sound.StopAllSE();
		Sound.StopBGM();

		
		com.norriria.gameworks.SingletonMono<GameAdManager>.Instance.ShowVideo(
			// 成功
			() =>
			{
				Debug.Log("播放视频广告成功");
				GameAdManager.WatchVideo = true;
				Hide();
			},
			// 失敗
			() =>
			{
				Debug.Log("播放视频广告失败");
				GameAdManager.WatchVideo = false;
				// 失敗時の処理。
				// 通信エラーやadmobの仕様変更などで動画が見れない場合、ヒントの代わりを表示する。
				obj.SetActive(true);
			}
		);
	}

	public void objclick()
	{
		obj.SetActive(false);
		Hide();
	}
}
