/*
 * Connects a bear animation to its parent Room3Controller and to GameManager. Its steps toggle the
 * shared isAnimation flag, pass command-text changes and command hiding on to the room, and play
 * the "stupid" effect. The animation either ends in place or, on the game-over path, switches to
 * "MovieAdBeforeScene".
 */
using UnityEngine;

public class BearAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room3Controller roomController;

    private GameObject parent;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = transform.parent.gameObject;
        roomController = parent.GetComponent<Room3Controller>();
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    private void EndAnimation()
    {
        gameManager.isAnimation = false;
        roomController.HideCommand();
        roomController.ChangeImagesByFlag();
        // This flag is cleared only after ChangeImagesByFlag, so that redraw still sees it set.
        UserData.SetFlag("IsShowWhiteCatR3", false);
    }

    private void ChangeSceneGameOver()
    {
        gameManager.isAnimation = false;
        LayoutController.ChangeScene("MovieAdBeforeScene");
    }

    private void ChangeCommandText()
    {
        roomController.SetCommandText();
    }

    private void ChangeCommandTextGameOver()
    {
        roomController.ChangeGameOverCommandText2();
    }

    private void HideCommand()
    {
        roomController.HideCommandAnimation();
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
