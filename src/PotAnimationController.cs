/*
 * Steps a pot animation through three tap texts. The start sets isAnimation and arrow "N" and
 * tells the parent Room8Controller to change the witch. Each later text step hides the previous
 * text before showing the next one, and the third step also starts the boss-cat animation.
 */
using UnityEngine;

public class PotAnimationController : MonoBehaviour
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
        roomController.ChangeWitch();
    }

    private void EndAnimation()
    {
    }

    private void ShowText1()
    {
        gameManager.ShowTapText("PodAnimationText");
    }

    private void ShowText2()
    {
        HideText();
        gameManager.ShowTapText("PodAnimationText2");
    }

    private void ShowText3()
    {
        HideText();
        gameManager.ShowTapText("PodAnimationText3");
        roomController.StartBossCatAnimation();
    }

    private void HideText()
    {
        gameManager.HideTapText();
    }
}
