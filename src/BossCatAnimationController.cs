/*
 * Links a boss-cat animation on a child object to the game. The start sets the shared isAnimation
 * flag and arrow "N". The end records "BossCatAnimationEnd", clears the flag, sets arrow "B" and
 * has the parent Room8Controller redraw from flags.
 */
using UnityEngine;

public class BossCatAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room8Controller roomController;

    private GameObject parent;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = transform.parent.gameObject;
        roomController = parent.GetComponent<Room8Controller> ();
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
        gameManager.SetArrow("N");
    }

    private void EndAnimation()
    {
        // This flag is set before the redraw, so ChangeImagesByFlag already sees the animation as
        // finished.
        UserData.SetFlag("BossCatAnimationEnd", true);
        gameManager.isAnimation = false;
        gameManager.SetArrow("B");
        roomController.ChangeImagesByFlag();
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
		gameManager.HideTapText();
    }
}
