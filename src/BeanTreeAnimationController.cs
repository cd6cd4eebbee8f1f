/*
 * Links a bean-tree animation on a child object to the game. The start sets the shared isAnimation
 * flag and arrow "N". The end records the tree as grown, clears the start flag, sets arrow "BR"
 * and has the parent Room10Controller redraw from flags.
 */
using UnityEngine;

public class BeanTreeAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room10Controller roomController;

    private GameObject parent;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = transform.parent.gameObject;
        roomController = parent.GetComponent<Room10Controller> ();
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
        gameManager.SetArrow("N");
    }

    private void EndAnimation()
    {
        // These flags are set before ChangeImagesByFlag runs, so any flag it reads already holds
        // the new values.
        UserData.SetFlag("GrowUpBeanTree", true);
        UserData.SetFlag("StartBeanTreeAnimation", false);
        gameManager.isAnimation = false;
        gameManager.SetArrow("BR");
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
