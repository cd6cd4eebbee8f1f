/*
 * Drives a game-over animation. It sets GameManager's isAnimation at the start and plays the
 * "stupid" and "bom" effects on cue. It clears the flag before changing to "MovieAdBeforeScene".
 */
using UnityEngine;

public class BomAnimationController : MonoBehaviour
{
	private GameManager gameManager;

	void Start()
	{
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	private void StartAnimation()
	{
		gameManager.isAnimation = true;
	}

	private void ChangeSceneGameOver()
	{
		gameManager.isAnimation = false;
        LayoutController.ChangeScene("MovieAdBeforeScene");
    }

	private void SetSoundStupid()
	{
		Sound.PlaySE("stupid");
	}
	private void SetSoundBom()
	{
		Sound.PlaySE("bom");
	}

	private void ShowText()
	{
	}

	private void HideText()
	{
	}
}
