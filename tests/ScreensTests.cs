/*
 * Drives the player through the screens around the game itself and checks what they print and what
 * they save. Each test makes a Play with a fresh folder, may seed PlayerPrefs.txt with Saved, runs
 * one or more launches, then matches exact text: scene banners such as "== MangaScene", sound
 * lines starting with "♪", the object trees printed by look and split out by Looks, and the prefs
 * read back with Prefs. Some tests are theories over LANG values, so the same steps check the
 * Japanese, English and Chinese text and sprites.
 */
using Xunit;

// New game, continue, sound on and off, the synopsis, the manga, game over and the clear screen.
public class ScreensTests
{
    [Fact]
    public void StartWithoutASavedGameGoesToTheOpening()
    {
        // No Saved call means no PlayerPrefs.txt before the launch, so Start goes straight to the
        // opening manga without the erase prompt.
        var output = new Play().Run("tap ButtonStart", "look");

        Assert.Contains("== MangaScene", output);
        Assert.Contains("CanvasManga\n  Opening\n  ButtonNext\n", Play.Looks(output)[0]);
    }

    [Fact]
    public void StartWithASavedGameAsksBeforeErasingIt()
    {
        // English is chosen so the prompt text can be matched word for word.
        var play = new Play { Language = "en_US.UTF-8" }.Saved("GameStart=1", "Item1=18", "ItemCount=1");
        var output = play.Run("tap ButtonStart", "look", "tap ButtonNo", "look");
        var looks = Play.Looks(output);

        Assert.Contains("Popup_Continue(Clone)\n      Text \"May I erase the data in the middle of the game?\"\n", looks[0]);
        Assert.DoesNotContain("Popup_Continue", looks[1]);
        Assert.DoesNotContain("== MangaScene", output);
        // After ButtonNo, Item1 still reads 18, so refusing leaves the save untouched.
        Assert.Equal(18, play.Prefs()["Item1"]);

        // A second launch in the same folder reads the same prefs again, and this time ButtonYes
        // erases them, so Item1 is gone from the file.
        output = play.Run("tap ButtonStart", "tap ButtonYes");
        Assert.Contains("== MangaScene", output);
        Assert.False(play.Prefs().ContainsKey("Item1"));
    }

    [Fact]
    public void ContinueKeepsTheBagAndTheSolvedPuzzles()
    {
        // Game prepends "tap ButtonContinue". With R4KeyQuestClear=1 saved, the shed detail is
        // expected to open with the box closed and the fishing rod already showing.
        var play = new Play().Saved("GameStart=1", "TutorialFinish=1", "Item1=18", "ItemCount=1", "R4KeyQuestClear=1");
        var look = Play.Looks(play.Game("look", "tap RightButton", "tap Shed", "look"));

        Assert.Contains("Item_1 [Shovel]\n", look[0]);
        Assert.Contains("Detail_Shed(Clone)\n    OpenObject\n      BoxClose\n      FishingRod\n", look[1]);
    }

    [Fact]
    public void SoundOffMutesEverythingAndStaysOffUntilTurnedOn()
    {
        var play = new Play().Saved("TutorialFinish=1");
        // Sound is turned off on the title before continuing, so no "♪" line may appear anywhere
        // in this launch.
        var output = play.Run("tap ButtonSoundOff", "tap ButtonContinue", "tap RightButton");

        Assert.DoesNotContain("♪", output);
        Assert.Equal(0, play.Prefs()["Sound_enable"]);
        // A new launch that never touches the sound buttons shows that the off setting is kept
        // between launches.
        Assert.DoesNotContain("♪", play.Game("tap RightButton"));

        output = play.Run("tap ButtonSoundOn", "tap ButtonContinue");
        // Turning sound back on prints its message and plays SE_pyoko at once, straight after the
        // command.
        Assert.Contains("> tap ButtonSoundOn\n音出る\n♪ SE_pyoko\n", output);
        Assert.Contains("♪ BGM_game", output);
        Assert.Equal(1, play.Prefs()["Sound_enable"]);
    }

    [Theory]
    [InlineData("ja_JP.UTF-8", "      Image\n      Text \"海賊たちに勘違いをされ")]
    [InlineData("en_US.UTF-8", "      Image [PreviousImage]\n      Text \"A white cat that was misunderstood")]
    [InlineData("zh_CN.UTF-8", "      Image [PreviousImage]\n      Text \"上一集白喵不小心被海盗们抓住了。")]
    public void TheSynopsisTellsTheStorySoFar(string language, string shown)
    {
        // Japanese expects the image line with no bracketed name, while English and Chinese expect
        // [PreviousImage] beside it.
        var play = new Play { Language = language };
        var looks = Play.Looks(play.Run("tap ButtonSynopsis", "look", "tap ButtonClose", "look"));

        Assert.Contains("Popup_Synopsis(Clone)\n" + shown, looks[0]);
        Assert.DoesNotContain("Popup_Synopsis", looks[1]);
    }

    [Fact]
    public void TheOpeningLeadsToTheGame()
    {
        var output = new Play().Run("tap ButtonStart", "tap ButtonNext");

        Assert.Contains("> tap ButtonNext\n♪ SE_pyoko\n== GameScene\n", output);
    }

    [Fact]
    public void AfterTheEscapeTheEndingPlaysItsSoundAndLeadsToTheClearScreen()
    {
        // With GameClear=1, Start plays the ending manga instead of the opening, and SE_Owari
        // follows the scene banner directly.
        var output = new Play().Saved("GameClear=1").Run("tap ButtonStart", "look", "tap ButtonNext");

        Assert.Contains("CanvasManga\n  Ending\n  ButtonNext\n", Play.Looks(output)[0]);
        Assert.Contains("== MangaScene\n♪ SE_Owari\n", output);
        Assert.Contains("> tap ButtonNext\n♪ SE_pyoko\n== ClearScene\n", output);
    }

    [Theory]
    [InlineData("ja_JP.UTF-8", "  Background\n  ButtonContinue\n")]
    [InlineData("zh_CN.UTF-8", "  Background [OpeningManga_6]\n  ButtonContinue [ButtonContinue]\n")]
    public void GameOverShowsAnAdThenContinuesInTheSameRoomWithTheBag(string language, string sprites)
    {
        // The saved flags set up the game-over path, and the bag holds Item1=4, which the final
        // look shows as the fish.
        var play = new Play { Language = language }.Saved("TutorialFinish=1", "UseItemFish=1", "StartGameOverAnimation=1", "Item1=4", "ItemCount=1");
        // The test expects tapping RoomChangeCollider to pass through MovieAdBeforeScene with its
        // interstitial before GameOverScene.
        var output = play.Game("tap RoomChangeCollider", "look", "tap ButtonTwitter", "tap ButtonContinue", "look");
        var looks = Play.Looks(output);

        Assert.Contains("== MovieAdBeforeScene\n(interstitial)\n", output);
        Assert.Contains("== GameOverScene", output);
        Assert.Contains("CanvasClear\n" + sprites, looks[0]);
        Assert.Contains("> tap ButtonTwitter\n♪ SE_pyoko\nShare\n", output);
        // Room takes the name just before "(Clone)" that follows the Room node, so continuing
        // lands back in Room6 with the bag kept.
        Assert.Equal("Room6", Play.Room(looks[1]));
        Assert.Contains("Item_1 [Fish]", looks[1]);
    }

    [Fact]
    public void TheClearScreenInJapaneseHidesTheBanner()
    {
        // The default Language is Japanese, which is why this clear screen lists no Banner.
        var output = new Play().Saved("GameClear=1").Run("tap ButtonStart", "tap ButtonNext", "look", "tap ButtonReview", "tap ButtonTop");

        Assert.Contains("CanvasClear\n  EndMark\n  ButtonTop\n  ButtonReview\n", Play.Looks(output)[0]);
        Assert.DoesNotContain("Banner", Play.Looks(output)[0]);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.DefaultCompany.Program\n", output);
        Assert.Contains("> tap ButtonTop\n♪ SE_pyoko\n== TitleScene\n", output);
    }

    [Fact]
    public void TheClearScreenOverseasSwapsItsSpritesAndItsBannerOpensTheDeveloperPage()
    {
        // In English the same screen shows bracketed sprite names on each node plus a Banner, and
        // tapping it opens the developer page rather than the app page.
        var output = new Play { Language = "en_US.UTF-8" }.Saved("GameClear=1").Run("tap ButtonStart", "tap ButtonNext", "look", "tap Banner");

        Assert.Contains("CanvasClear\n  EndMark [ClearFinishMark]\n  ButtonTop [ClearButtonTop]\n  ButtonReview [ClearButtonReview]\n  Banner [bannerSironeko]\n", Play.Looks(output)[0]);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=DefaultCompany\n", output);
    }
}
