/*
 * Checks the title screen across several launches in one folder. Each launch adds one to PlayCount
 * in PlayerPrefs.txt, and the tests expect the review popup on the third and sixth launches unless
 * it has been turned off for good. Tests seed PlayCount with Saved so that a single Run lands on
 * the launch they need.
 */
using Xunit;

// The boot, the review request on every third launch, saved progress.
public class TitleTests
{
    /// <summary>
    /// The line the player prints when the review button opens the store page.
    /// </summary>
    const string StorePage = "OpenURL https://play.google.com/store/apps/details?id=com.DefaultCompany.Program";

    [Fact]
    public void BootReachesTheTitleWithSoundReadyAndTheLaunchCounted()
    {
        var play = new Play();
        var output = play.Run("look");

        Assert.Contains("== TitleScene", output);
        Assert.Contains("\nSound\n", Play.After(output, "look"));
        Assert.Equal(1, play.Prefs()["PlayCount"]);
    }

    [Fact]
    public void TheLaunchCountSurvivesARestart()
    {
        var play = new Play();
        // A launch with no commands still boots and counts, because closing its input ends it.
        play.Run();
        play.Run("quit");

        Assert.Equal(2, play.Prefs()["PlayCount"]);
    }

    [Theory]
    [InlineData("ja_JP.UTF-8", "\"今後も楽しいアプリを\\n提供していく為、\\nアプリの評価をお願いします\"\n", "      ButtonReview\n")]
    [InlineData("en_US.UTF-8", "\"Please give me a rating\"\n", "      ButtonReview [ButtonEvaluation]\n")]
    [InlineData("zh_CN.UTF-8", "\"请给我们一个评价\\n支持一下,老铁!\"\n", "      ButtonReview [ButtonEvaluation]\n")]
    public void TheThirdLaunchAsksForAReviewInTheSystemLanguage(string language, string text, string button)
    {
        // Starting from 1, the first Run makes the count 2 with no popup, and the second makes it
        // 3 and shows it; the expected texts keep "\n" escaped as they are printed.
        var play = new Play { Language = language }.Saved("PlayCount=1");

        Assert.DoesNotContain("Popup_Review", play.Run("look"));
        var look = play.Run("look");

        Assert.Contains("Popup_Review(Clone)", look);
        Assert.Contains(text, look);
        Assert.Contains(button, look);
    }

    [Fact]
    public void RatingOpensTheStorePageAndClosesThePopup()
    {
        // With PlayCount=2 saved, this one launch is the third.
        var play = new Play().Saved("PlayCount=2");
        var output = play.Run("tap ButtonReview", "look");

        Assert.Contains(StorePage, output);
        Assert.DoesNotContain("Popup_Review", Play.After(output, "look"));
    }

    [Fact]
    public void LaterClosesThePopupAndTheSixthLaunchAsksAgain()
    {
        // Launch three dismisses with Later, the two empty runs are the fourth and fifth, and the
        // look launch is the sixth.
        var play = new Play().Saved("PlayCount=2");

        Assert.DoesNotContain("Popup_Review", Play.After(play.Run("tap ButtonLater", "look"), "look"));
        play.Run();
        play.Run();
        Assert.Contains("Popup_Review(Clone)", play.Run("look"));
    }

    [Fact]
    public void NotShowClosesThePopupForGoodEvenAfterARestart()
    {
        var play = new Play().Saved("PlayCount=2");

        Assert.DoesNotContain("Popup_Review", Play.After(play.Run("tap ButtonNotShow", "look"), "look"));
        play.Run();
        play.Run();
        var look = play.Run("look");
        // The count still reaches 6, so it is only the NotShow choice, saved in the prefs, that
        // keeps the popup away.
        Assert.Equal(6, play.Prefs()["PlayCount"]);
        Assert.DoesNotContain("Popup_Review", look);
    }

    [Fact]
    public void TappingWhatIsNotShownChangesNothing()
    {
        var play = new Play().Saved("PlayCount=2");
        // ButtonStore is not active in the tree, so the player reports it and the popup stays
        // open.
        var output = play.Run("tap ButtonStore", "look");

        Assert.Contains("no active object ButtonStore\n", output);
        Assert.Contains("Popup_Review(Clone)", Play.After(output, "look"));
    }
}
