/*
 * Base class for screen controllers, which supply OnActiveLayout and use the shared ChangeScene to
 * leave the screen.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 画面（シーン・部屋・デティール・ポップアップ）の基底クラス。表示された最初のフレームで
/// OnActiveLayout をコルーチンとして実行する。
/// </summary>
public abstract class LayoutController : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(OnActiveLayout());
    }

    public abstract IEnumerator OnActiveLayout();

    /// <summary>
    /// シーンの移動
    /// </summary>
    /// <param name="_sceneName"></param>
    public static void ChangeScene(string _sceneName)
    {
        // Loading replaces the current scene, so objects that are not kept across loads are
        // destroyed.
        SceneManager.LoadScene(_sceneName);
    }
}
