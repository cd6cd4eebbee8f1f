/*
 * When the title logo animation ends, it uses the play count to choose between the review popup
 * and ShowCompanyAd.
 */
using UnityEngine;

public class LogoAnimationController : MonoBehaviour
{
	private TitleManager titleManager;
	// Start is called before the first frame update
	void Start()
    {
		titleManager = GameObject.Find("TitleManager").GetComponent<TitleManager>();
    }

    private void EndAnimation()
    {
		// Play counts 0, 3 and 6 leave remainder 0 and take the review branch; a count of 4 leaves
		// 1 and does not.
		if (UserData.GetPlayCount() % 3 == 0)
		{
			ShowReviewPopup();
		}
		else
		{
			ShowCompanyAd();
		}
    }
	private void ShowCompanyAd()
	{
	}

	private void ShowReviewPopup()
	{
		if (UserData.IsGetNoReviewPopup())
		{
			return;
		}
		titleManager.OpenPopupReview();
	}
}
