/*
 * Connects an animation to its parent Room1Controller and to GameManager. Its steps toggle the
 * shared isAnimation flag, pass command-text changes and command hiding on to the room, and play
 * the "stupid" effect. A normal end sets arrow "B" and redraws the room; the game-over path
 * switches to "MovieAdBeforeScene".
 */
using UnityEngine;

public class MutansAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room1Controller roomController;

    private GameObject parent;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = transform.parent.gameObject;
        // Room1Controller must be on the direct parent, because the command steps and the end step
        // all go through it.
        roomController = parent.GetComponent<Room1Controller> ();
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    private void EndAnimation()
    {
        gameManager.isAnimation = false;
        gameManager.SetArrow("B");
        roomController.ChangeImagesByFlag();
    }

    private void ChangeSceneGameOver()
    {
        gameManager.isAnimation = false;
        LayoutController.ChangeScene("MovieAdBeforeScene");
    }

    private void ChangeCommandText()
    {
        roomController.ChangeCommandText();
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
