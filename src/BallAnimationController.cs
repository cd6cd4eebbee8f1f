/*
 * Links an animation on a child object to the game. Its steps raise and clear GameManager's shared
 * isAnimation flag, switch the arrow between "N" and "L", and play the "holy" effect. At the end
 * it hands over the blue ball through the parent's room controller.
 */
using UnityEngine;

public class BallAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room11Controller roomController;

    private GameObject parent;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = transform.parent.gameObject;
        // Room11Controller must sit on the direct parent object, because EndAnimation calls it.
        roomController = parent.GetComponent<Room11Controller> ();
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
        gameManager.SetArrow("N");
    }

    private void EndAnimation()
    {
        gameManager.isAnimation = false;
        gameManager.SetArrow("L");
        roomController.GetItemBlueBall();
    }

    private void SetSoundHoly()
    {
        Sound.PlaySE("holy");
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
		gameManager.HideTapText();
    }
}
