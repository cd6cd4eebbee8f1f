/*
 * Hooks an animation to the game through its parent Room2Controller. The start and end toggle
 * GameManager's isAnimation, and cues show or hide the "UseItemFishingRodLake" tap text and play
 * the "Dragon" effect. At the end it sets the "UseItemFishingRodLake" flag before the room redraws
 * from flags.
 */
using UnityEngine;
public class UMAAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room2Controller roomController;

    private GameObject parent;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = transform.parent.gameObject;
        roomController = parent.GetComponent<Room2Controller>();
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    private void EndAnimation()
    {
        UserData.SetFlag("UseItemFishingRodLake", true);
        gameManager.isAnimation = false;
        roomController.ChangeImagesByFlag();
    }

    private void ShowText()
	{
		gameManager.ShowTapText("UseItemFishingRodLake");
	}

    private void HideText()
    {
		gameManager.HideTapText();
    }

    private void SetSEDragon()
    {
        Sound.PlaySE("Dragon");
    }
}
