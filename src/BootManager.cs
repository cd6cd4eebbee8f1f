/*
 * Polls every frame, with its object kept across scene loads, until Initializer.isInitialized is
 * true, then loads TitleScene and destroys its own object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class BootManager : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        StartCoroutine(WaitInitialize());
    }

    IEnumerator WaitInitialize()
    {
        while (!Initializer.isInitialized)
        {
            yield return null;
        }

        SceneManager.LoadScene("TitleScene");
        Destroy(this.gameObject);
    }
}
