/*
 * Checks the hint scene, the rewarded video behind the more detailed hints and the interstitial
 * ads. These are counted over hint returns and pauses. Tests count ads in the transcript with
 * Count, and for the hint return they count only the text after the last ButtonBack.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Hints, interstitials on every second pause, and the music around ads.
public class HintsAndAdsTests
{
    static int Count(string output, string text)
    {
        // Escape makes the parentheses in "(interstitial)" match as plain text rather than as a
        // regex group.
        return Regex.Matches(output, Regex.Escape(text)).Count;
    }

    [Fact]
    public void TheHintButtonShowsTwoPagesOfTitlesAndBackReturnsToTheSameRoom()
    {
        var play = new Play { Language = "en_US.UTF-8" }.Saved("TutorialFinish=1");
        // RightButton moves to Room4 first, so Back must return there and not to the start room.
        var output = play.Game("tap RightButton", "tap HintButton", "look", "tap ButtonNext", "look", "tap ButtonBack", "look");
        var looks = Play.Looks(output);

        Assert.Contains("== HintScene", output);
        Assert.Contains("CanvasHint\n  HintTitle1 \"How to enter the house\"\n", looks[0]);
        Assert.Contains("  HintTitle7 \"How to get a red ball\"\n  ButtonNext\n  ButtonBack\n", looks[0]);
        Assert.Contains("CanvasHint\n  HintTitle1 \"Screw in stump\"\n", looks[1]);
        Assert.Contains("  HintTitle7 \"How to escape\"\n  ButtonPrev\n  ButtonBack\n", looks[1]);
        Assert.Equal("Room4", Play.Room(looks[2]));
    }

    [Fact]
    public void ATitleShowsItsHintAndAWatchedVideoTheMoreDetailedOne()
    {
        var play = new Play().Saved("TutorialFinish=1");
        var looks = Play.Looks(play.Game("tap HintButton", "tap HintTitle1", "look", "tap ButtonMoreDetail", "look", "tap ButtonShow", "look"));

        Assert.Contains("HintDetail\n    DetailTitle \"魔女の家に入る方法\"\n    DetailText \"呼び鈴がないみたいです。\"\n    ButtonMoreDetail\n    ButtonCloseDetail\n", looks[0]);
        Assert.Contains("Popup_ShowMovie(Clone)\n    Text \"動画を視聴して\\nヒントを見ますか？\"\n", looks[1]);
        Assert.DoesNotContain("Popup_ShowMovie", looks[2]);
        // Watching the video counts one hint, and the more detailed text then appears under
        // ButtonMoreDetail.
        Assert.Contains("ButtonMoreDetail\n    MoreDetailText \"切株の横に「スコップ」が落ちています。", looks[2]);
        Assert.Equal(1, play.Prefs()["showHintCount"]);
    }

    [Fact]
    public void WithNoVideoReadyTheMoreDetailedHintWaits()
    {
        var play = new Play().Saved("TutorialFinish=1");
        // One video is watched for HintTitle1, so the next request finds none ready. After "wait
        // 30" the show-movie popup is offered again.
        var looks = Play.Looks(play.Game("tap HintButton", "tap HintTitle1", "tap ButtonMoreDetail", "tap ButtonShow",
            "tap HintTitle2", "tap ButtonMoreDetail", "look", "tap ButtonClose", "wait 30", "tap ButtonMoreDetail", "look"));

        Assert.Contains("Popup_NoMovie(Clone)\n    Text \"ただいま見れる動画はありません\\n時間をおいてから\\n再度お試しください\"\n", looks[0]);
        Assert.DoesNotContain("MoreDetailText", looks[0]);
        Assert.DoesNotContain("Popup_NoMovie", looks[1]);
        Assert.Contains("Popup_ShowMovie(Clone)", looks[1]);
    }

    [Fact]
    public void AVideoThatFailsShowsThePopupsSubstitute()
    {
        var play = new Play().Saved("TutorialFinish=1");
        // Two taps on ButtonMoreDetail and on ButtonShow give the popup a Substitute. Tapping it
        // closes the popup.
        var looks = Play.Looks(play.Game("tap HintButton", "tap HintTitle1", "tap ButtonMoreDetail", "tap ButtonMoreDetail",
            "tap ButtonShow", "tap ButtonShow", "look", "tap Substitute", "look"));

        Assert.Contains("Popup_ShowMovie(Clone)\n    Text \"動画を視聴して\\nヒントを見ますか？\"\n    ButtonShow\n    ButtonCancel\n    Substitute\n", looks[0]);
        Assert.DoesNotContain("Popup_ShowMovie", looks[1]);
    }

    [Fact]
    public void TheReturnAfterThreeHintsShowsOneInterstitialAndTheCountStartsAgain()
    {
        var play = new Play().Saved("TutorialFinish=1");

        // The first visit reads two hints and returns without an ad.
        Assert.DoesNotContain("(interstitial)", play.Game("tap HintButton", "tap HintTitle1", "tap HintTitle2", "tap ButtonBack"));
        var output = play.Game("tap HintButton", "tap HintTitle3", "tap ButtonBack");

        // The third hint brings the count to three. Only the return that follows shows one
        // interstitial, and showHintCount goes back to 0.
        Assert.Equal(1, Count(Play.After(output, "tap ButtonBack"), "(interstitial)"));
        Assert.Equal(0, play.Prefs()["showHintCount"]);
    }

    [Fact]
    public void EverySecondPauseInTheGameShowsAnInterstitial()
    {
        var output = new Play().Saved("TutorialFinish=1").Game("pause", "pause", "pause", "pause");
        // Splitting on the pause command drops the text before the first pause and leaves one
        // piece per pause.
        var afterPauses = output.Split("> pause\n").Skip(1).ToArray();

        Assert.Equal(new[] { 0, 1, 0, 1 }, afterPauses.Select(o => Count(o, "(interstitial)")));
    }

    [Fact]
    public void ThePauseThatTheGameOverAdBringsIsNotCounted()
    {
        var play = new Play().Saved("TutorialFinish=1");
        var output = play.Game("tap BearHip", "tap ButtonFight", "tap ButtonContinue", "pause");

        // The only ad is the one from the game over. PausedCount stays at 1, so the one counted
        // pause is the explicit one.
        Assert.Equal(1, Count(output, "(interstitial)"));
        Assert.Equal(1, play.Prefs()["PausedCount"]);
    }

    [Fact]
    public void TheMusicStopsForAnAdAndStartsAgainAfterIt()
    {
        var play = new Play().Saved("TutorialFinish=1");
        // The second pause gives an interstitial, and ButtonShow gives a rewarded video. The game
        // music must restart after each.
        var output = play.Game("pause", "pause", "tap HintButton", "tap HintTitle1", "tap ButtonMoreDetail", "tap ButtonShow");

        Assert.Contains("(interstitial)\n♪ BGM_game\n", output);
        Assert.Contains("(rewarded video)\n♪ BGM_game\n", output);
    }
}
