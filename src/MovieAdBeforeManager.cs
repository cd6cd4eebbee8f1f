/*
 * Shows an interstitial ad as soon as the layout starts, then requests the game over scene.
 */
using System.Collections;
using com.norriria.gameworks;

/// <summary>
/// ゲームオーバー画面の前にインタースティシャル広告を出す
/// </summary>
public class MovieAdBeforeManager : LayoutController
{
    public override IEnumerator OnActiveLayout()
    {
        SingletonMono<GameAdManager>.Instance.ShowInterstitial();
        ChangeScene("GameOverScene");

        yield return null;
    }
}
