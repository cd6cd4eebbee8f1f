/*
 * Runs a game-over animation. The start sets GameManager's isAnimation flag and arrow "N", and a
 * cue plays the "stupid" effect. The end clears both isAnimation and "StartGameOverAnimation"
 * before switching to "MovieAdBeforeScene".
 */
using UnityEngine;

public class CatAnimationController : MonoBehaviour
{
    private GameManager gameManager;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
        gameManager.SetArrow("N");
	}

    private void ChangeSceneGameOver()
    {
        gameManager.isAnimation = false;
        UserData.SetFlag("StartGameOverAnimation", false);
        LayoutController.ChangeScene("MovieAdBeforeScene");
    }

    private void SetSoundStupid()
    {
        Sound.PlaySE("stupid");
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
    }
}
