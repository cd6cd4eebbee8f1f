/*
 * Sets up the app once from the boot scene and survives scene loads. It stores the system language
 * name, initializes sound, calls UserData.SetPlayCount and then sets isInitialized; after that it
 * counts pauses.
 */
using UnityEngine;

/// <summary>
/// 起動シーンで一度だけ初期化する。シーンをまたいで残り、アプリの一時停止を数える。
/// </summary>
public class Initializer : MonoBehaviour
{
    /// <summary>
    /// 端末の言語名（"Japanese", "English", "ChineseSimplified" など）
    /// </summary>
    public static string language;
    public static bool isInitialized = false;

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);

        language = Application.systemLanguage.ToString();
        Sound.Initialize();
        UserData.SetPlayCount();

        isInitialized = true;
    }

    void OnApplicationPause(bool _pauseStatus)
    {
        //バックグラウンドに行くたびに数える（広告の表示はGameManagerとGameOverManagerが見る）
        if (_pauseStatus)
        {
            UserData.SetFlag("pause", true);
            UserData.SetInt("PausedCount", UserData.GetInt("PausedCount") + 1);
        }
    }
}
