/*
 * Plays the escape through scripted taps and checks each puzzle and encounter, both solved and
 * failed. Each test seeds saved prefs with Saved and runs a list of commands through Game. It then
 * checks the transcript, the snapshots that Play.Looks collects for each "look" command, and the
 * prefs left behind. Item prefs such as Item1=18 put a numbered item in a slot. The numbers are
 * tied to names only where an assertion shows them: 18 is the Shovel, 3 the FishingRod and 15 the
 * HolyWater. Wrong answers are expected to play SE_hazure, and most game overs to print the
 * GameOver transcript.
 */
using System.Linq;
using Xunit;

// Every puzzle and encounter of the escape, the right way and the wrong way.
public class EscapeTests
{
    /// <summary>
    /// The transcript a game over prints: the SE_stupid sound, a switch to MovieAdBeforeScene, then
    /// an interstitial ad. The game-over tests append this to the sound of the losing move, so the
    /// whole sequence must follow that tap in this order.
    /// </summary>
    const string GameOver = "♪ SE_stupid\n== MovieAdBeforeScene\n(interstitial)\n";

    /// <summary>
    /// Adds TutorialFinish=1 to the given prefs. Without it the tutorial popup opens first and
    /// takes the first taps, as the tutorial test in GameSceneTests shows.
    /// </summary>
    static Play Saved(params string[] prefs)
    {
        return new Play().Saved(prefs.Append("TutorialFinish=1").ToArray());
    }

    [Fact]
    public void ThePadlockOpensTheShedWith532()
    {
        var play = Saved();
        // Each panel tap moves its dial on by one from 1. Four taps on Panel1 give 5, two on
        // Panel2 give 3 and one on Panel3 gives 2, which is the code 532.
        var output = play.Game("tap RightButton", "tap Shed", "tap Key",
            "tap Panel1", "tap Panel1", "tap Panel1", "tap Panel1", "tap Panel2", "tap Panel2", "tap Panel3", "look",
            "tap ButtonOK", "look", "tap ButtonOK", "look");
        var looks = Play.Looks(output);

        // looks[0] is taken before any OK, so it shows the dial sprites the taps produced.
        Assert.Contains("Panel1 [PadlockButton5]\n    Panel2 [PadlockButton3]\n    Panel3 [PadlockButton2]\n", looks[0]);
        Assert.Contains("> tap ButtonOK\n♪ SE_answer\n", output);
        // The first OK answers with text. Only the look after the second OK shows the open shed.
        Assert.Contains("Text \"正解にゃ\"", looks[1]);
        Assert.Contains("Detail_Shed(Clone)\n    OpenObject\n", looks[2]);
        Assert.Equal(1, play.Prefs()["R4KeyQuestClear"]);
    }

    [Fact]
    public void ThePadlockKeepsItsPanelsAndAWrongCodeSetsThemBackToOne()
    {
        var play = Saved();
        // Six taps on Panel1 leave it at sprite 2, while four taps reached 5. The dial therefore
        // wraps after its fifth sprite: 1 → 2 → 3 → 4 → 5 → 1 → 2.
        var output = play.Game("tap RightButton", "tap Shed", "tap Key",
            "tap Panel1", "tap Panel1", "tap Panel1", "tap Panel1", "tap Panel1", "tap Panel1", "tap Panel2",
            "tap ButtonBatsu", "tap Shed", "tap Key", "look", "tap ButtonOK", "look");
        var looks = Play.Looks(output);

        // This look comes after ButtonBatsu closed the padlock and Shed and Key reopened it. The
        // dials still read 2, 2, 1, so they survive closing.
        Assert.Contains("Panel1 [PadlockButton2]\n    Panel2 [PadlockButton2]\n    Panel3 [PadlockButton1]\n", looks[0]);
        Assert.Contains("> tap ButtonOK\n♪ SE_hazure\n", output);
        Assert.Contains("Panel1 [PadlockButton1]\n    Panel2 [PadlockButton1]\n    Panel3 [PadlockButton1]\n", looks[1]);
        Assert.Contains("Text \"ハズレにゃ\"", looks[1]);
        Assert.False(play.Prefs().ContainsKey("R4KeyQuestClear"));
    }

    [Fact]
    public void TheRefrigeratorOpensWith2242AndThePuddingLeavesTheCucumber()
    {
        var play = Saved("UseItemBell=1");
        // From 1, one tap each on Panel1, Panel2 and Panel4 gives 2, and three taps on Panel3 give
        // 4, which is 2242. UseItemBell=1 starts with the house open, so HouseOpen can be tapped.
        var output = play.Game("tap RightButton", "tap HouseOpen", "tap RightButton", "tap Refrigerator",
            "tap Panel1", "tap Panel2", "tap Panel3", "tap Panel3", "tap Panel3", "tap Panel4", "tap ButtonOK", "tap ButtonOK", "look",
            "tap Pudding", "look", "tap Still", "look");
        var looks = Play.Looks(output);

        Assert.Contains("RefrigeratorOpenObject\n      Water\n      Pudding\n", looks[0]);
        Assert.Contains("> tap Pudding\n♪ SE_Katudon\n", output);
        // While the pudding animation runs, the arrow group has no buttons, as "ArrowButton"
        // followed straight by "HintButton" shows.
        Assert.Contains("PuddingAnimation\n      Still\n      StillText\n", looks[1]);
        Assert.Contains("ArrowButton\n  HintButton", looks[1]);
        // Tapping Still restarts the game music, swaps the pudding for a cucumber and brings back
        // the LeftButton.
        Assert.Contains("> tap Still\n♪ BGM_game\n", output);
        Assert.Contains("RefrigeratorOpenObject\n      Water\n      Cucumber\n", looks[2]);
        Assert.DoesNotContain("PuddingAnimation", looks[2]);
        Assert.Contains("ArrowButton\n    LeftButton\n  HintButton", looks[2]);
    }

    [Fact]
    public void AWrongRefrigeratorCodeSetsThePanelsBackToOne()
    {
        var play = Saved("UseItemBell=1");
        var output = play.Game("tap RightButton", "tap HouseOpen", "tap RightButton", "tap Refrigerator",
            "tap Panel1", "tap Panel1", "tap Panel1", "tap Panel2", "tap Panel2", "tap Panel2", "tap Panel2", "look", "tap ButtonOK", "look");
        var looks = Play.Looks(output);

        // Three taps take Panel1 from 1 to 4. Four taps take Panel2 from 1 round to 1 again, so
        // this dial has four sprites.
        Assert.Contains("Panel1 [Refrigerator_Panel4]\n    Panel2 [Refrigerator_Panel1]\n", looks[0]);
        Assert.Contains("> tap ButtonOK\n♪ SE_hazure\n", output);
        Assert.Contains("Panel1 [Refrigerator_Panel1]\n    Panel2 [Refrigerator_Panel1]\n    Panel3 [Refrigerator_Panel1]\n    Panel4 [Refrigerator_Panel1]\n", looks[1]);
        Assert.False(play.Prefs().ContainsKey("R9RefrigeratorQuestClear"));
    }

    [Fact]
    public void TheWashBasinOpensWith1752AndGivesTheMouthWash()
    {
        var play = Saved("UseItemBell=1");
        // Panel1 is left at 1. Six taps take Panel2 to 7, four take Panel3 to 5 and one takes
        // Panel4 to 2, which gives 1752.
        var output = play.Game("tap RightButton", "tap HouseOpen", "tap RightButton", "tap WashBasinMystery",
            "tap Panel2", "tap Panel2", "tap Panel2", "tap Panel2", "tap Panel2", "tap Panel2",
            "tap Panel3", "tap Panel3", "tap Panel3", "tap Panel3", "tap Panel4", "tap ButtonOK", "tap ButtonOK", "look", "tap MouseWash", "look");
        var looks = Play.Looks(output);

        Assert.Contains("> tap ButtonOK\n♪ SE_answer\n", output);
        Assert.Contains("WashBasinOpenObject\n      MouseWash\n", looks[0]);
        // The object is named MouseWash but the item it gives is MouthWash; both spellings must be
        // kept as they stand.
        Assert.Contains("Item_1 [MouthWash]", looks[1]);
        Assert.Equal(1, play.Prefs()["R9WashBasinQuestClear"]);
    }

    [Fact]
    public void TheWashBasinDialsGoRoundAndAWrongCodeTurnsThemBack()
    {
        var play = Saved("UseItemBell=1");
        var toRoom9 = new[] { "tap RightButton", "tap HouseOpen", "tap RightButton", "tap WashBasinMystery" };
        // Nine taps on Panel1 from 1 leave the saved WashBasinQuestNumber1 at 2, so the dial has
        // wrapped. The value is checked through prefs, not a look.
        play.Game(toRoom9.Concat(Enumerable.Repeat("tap Panel1", 9)).ToArray());
        Assert.Equal(2, play.Prefs()["WashBasinQuestNumber1"]);

        // A second Game run walks to the basin again and taps only OK. It answers wrong, so the
        // dial state it judged came from the saved prefs.
        var output = play.Game(toRoom9.Append("tap ButtonOK").ToArray());
        Assert.Contains("> tap ButtonOK\n♪ SE_hazure\n", output);
        var prefs = play.Prefs();
        Assert.Equal(1, prefs["WashBasinQuestNumber1"]);
        Assert.False(prefs.ContainsKey("R9WashBasinQuestClear"));
    }

    [Fact]
    public void TheStonePlateGivesTheGoldenFlowerFor4215()
    {
        var play = Saved("UseItemCucumber=1");
        // The stone plates start at 0. Four taps give Red4, two give Blue2, one gives Purple1 and
        // five give Yellow5, which is 4215. UseItemCucumber=1 opens the way that
        // RoomChangeCollider takes.
        var looks = Play.Looks(play.Game("tap RightButton", "tap RightButton", "tap RoomChangeCollider", "tap RightButton", "tap StonePlate",
            "tap Plate1", "tap Plate1", "tap Plate1", "tap Plate1", "tap Plate2", "tap Plate2", "tap Plate3",
            "tap Plate4", "tap Plate4", "tap Plate4", "tap Plate4", "tap Plate4", "look", "tap ButtonOK", "look", "tap FlowerGold", "look"));

        Assert.Contains("Plate1 [FlowerRed4]\n    Plate2 [FlowerBlue2]\n    Plate3 [FlowerPurple1]\n    Plate4 [FlowerYellow5]\n    ButtonOK\n", looks[0]);
        // Once solved, the plate close-up gains an OpenObject holding FlowerGold, and tapping it
        // puts GoldFlower in the bag.
        Assert.Contains("Plate4 [FlowerYellow5]\n    OpenObject\n      FlowerGold\n", looks[1]);
        Assert.Contains("Item_1 [GoldFlower]", looks[2]);
    }

    [Fact]
    public void AWrongStonePlateSetsThePlatesBackToNought()
    {
        var play = Saved("UseItemCucumber=1");
        var looks = Play.Looks(play.Game("tap RightButton", "tap RightButton", "tap RoomChangeCollider", "tap RightButton", "tap StonePlate",
            "tap Plate1", "tap Plate1", "tap Plate1", "tap Plate1", "tap Plate1", "tap Plate1", "tap Plate2", "look", "tap ButtonOK", "look"));

        // Six taps bring Plate1 from 0 round to 0. Together with Yellow5 this makes six sprites, 0
        // to 5.
        Assert.Contains("Plate1 [FlowerRed0]\n    Plate2 [FlowerBlue1]\n", looks[0]);
        Assert.Contains("Plate1 [FlowerRed0]\n    Plate2 [FlowerBlue0]\n    Plate3 [FlowerPurple0]\n    Plate4 [FlowerYellow0]\n    ButtonOK\n", looks[1]);
        Assert.Contains("Text \"ハズレにゃ\"", looks[1]);
    }

    [Fact]
    public void TheFieldGivesTheBellOnItsFifthSprite()
    {
        var play = Saved("Item1=18", "ItemCount=1");
        // With the shovel (18) not yet selected, the second FieldMount tap only shows text on
        // sprite 1. Three digs with the shovel then give sprite 4 and no bell. A fourth dig gives
        // sprite 5 and the bell in slot 2. After ButtonBatsu the room's mound shows FieldMount5.
        var looks = Play.Looks(play.Game("tap RightButton", "tap FieldMount", "tap FieldMount", "look",
            "tap Item_1", "tap FieldMount", "tap FieldMount", "tap FieldMount", "look", "tap FieldMount", "look", "tap ButtonBatsu", "look"));

        Assert.Contains("FieldMount [Detail_FieldMount1]", looks[0]);
        Assert.Contains("Text \"何か埋まっているのかな？\"", looks[0]);
        Assert.Contains("FieldMount [Detail_FieldMount4]", looks[1]);
        Assert.DoesNotContain("Item_2", looks[1]);
        Assert.Contains("FieldMount [Detail_FieldMount5]", looks[2]);
        Assert.Contains("Item_2 [Bell]", looks[2]);
        Assert.Contains("    FieldMount [FieldMount5]\n", looks[3]);
    }

    [Fact]
    public void ADigAtFiveStillGivesTheBellThatAFullBagRefused()
    {
        // shovelUseCount=5 is already saved, and one more dig still gives the bell. So the bell
        // does not depend only on the dig that raises the count to five.
        var play = Saved("shovelUseCount=5", "Item1=18", "ItemCount=1");
        var looks = Play.Looks(play.Game("tap RightButton", "tap FieldMount", "tap Item_1", "tap FieldMount", "look"));

        Assert.Contains("Item_2 [Bell]", looks[0]);
    }

    [Fact]
    public void TheStumpGivesTheShovelAndAfterTheDriverTheSeed()
    {
        var play = Saved("Item1=7", "ItemCount=1");
        // Item 7 (the driver) is in slot 1, so the shovel from the stump fills slot 2. Before the
        // driver is used, the screw only shows text. Using it plays SE_driver, and the cover then
        // gives way to the seed.
        var output = play.Game("tap Stump", "tap Shovel", "tap TextArea", "tap Cover", "tap Screw", "look",
            "tap Item_1", "tap Screw", "tap Cover", "look", "tap Seed", "look");
        var looks = Play.Looks(output);

        Assert.Contains("Detail_Stump(Clone)\n    Cover\n      Screw\n    ButtonBatsu\n", looks[0]);
        Assert.Contains("Item_2 [Shovel]", looks[0]);
        Assert.Contains("Text \"ネジで止められている\"", looks[0]);
        Assert.Contains("> tap Screw\n♪ SE_driver\n", output);
        Assert.Contains("Detail_Stump(Clone)\n    Seed\n    ButtonBatsu\n", looks[1]);
        // The seed lands in slot 1, so the driver has left the bag.
        Assert.Contains("Item_1 [PlantSeeds]", looks[2]);
    }

    [Fact]
    public void TheSoilTakesTheSeedAtDepthThreeThenTheNutrientGrowsTheBeanTree()
    {
        var play = Saved("UseItemCucumber=1", "Item1=18", "Item2=8", "Item3=12", "ItemCount=3");
        // Items are the shovel (18), seeds (8) and a third item (12). Seeds tapped on a hole at
        // sprite 1 stay in the bag. Three more shovel digs leave the hole at sprite 3, and there
        // the seeds go in and a sprout appears. Item 3 on the sprout plays SE_holy, and after
        // closing, room 10 shows the bean tree with BirdParent2.
        var output = play.Game("tap RightButton", "tap RightButton", "tap RoomChangeCollider", "tap Soil",
            "tap SoilBase", "look", "tap Item_1", "tap SoilBase", "tap Item_2", "tap SoilHole", "look",
            "tap Item_1", "tap SoilHole", "tap SoilHole", "tap SoilHole", "look", "tap Item_2", "tap SoilHole", "look",
            "tap Item_3", "tap SoilSprout", "tap ButtonBatsu", "look", "tap BirdParent2", "tap YellowBall", "look");
        var looks = Play.Looks(output);

        Assert.Contains("Text \"柔らかそうな土だ\"", looks[0]);
        Assert.DoesNotContain("SoilHole", looks[0]);
        Assert.Contains("SoilHole [Detail_SoilHole1]", looks[1]);
        Assert.Contains("Item_2 [PlantSeeds]", looks[1]);
        Assert.Contains("SoilHole [Detail_SoilHole3]", looks[2]);
        Assert.Contains("SoilHole [Detail_SoilHole3]\n    SoilSprout\n", looks[3]);
        Assert.DoesNotContain("Item_2", looks[3]);
        Assert.Contains("> tap SoilSprout\n♪ SE_holy\n", output);
        Assert.Contains("Room10(Clone)\n    Soil\n    BeanTreeAfter\n      BirdParent2\n", looks[4]);
        // The seeds and item 3 were both used, so the yellow ball lands in slot 2.
        Assert.Contains("Item_2 [YellowBall]", looks[5]);
    }

    [Fact]
    public void TheBellOnTheHookOpensTheHouse()
    {
        var play = Saved("Item1=1", "ItemCount=1");
        // The door and the hook first answer with text only. The bell (item 1) on the hook plays
        // SE_doorbell and sets UseItemBell=1, the pref other tests seed to start with the house
        // open.
        var output = play.Game("tap RightButton", "tap HouseClose", "tap DoorClose", "look", "tap ShowDetailCollider", "tap Hook", "look",
            "tap Item_1", "tap Hook", "tap ButtonBatsu", "look");
        var looks = Play.Looks(output);

        Assert.Contains("Text \"閉まっているようだ\"", looks[0]);
        Assert.Contains("Detail_Bell(Clone)\n    Hook\n    ButtonBatsu\n", looks[1]);
        Assert.Contains("Text \"呼び鈴がないようだ\"", looks[1]);
        Assert.Contains("> tap Hook\n♪ SE_doorbell\n", output);
        Assert.Contains("Room4(Clone)\n    HouseOpen\n", looks[2]);
        Assert.Equal(1, play.Prefs()["UseItemBell"]);
    }

    [Fact]
    public void TheSnakeInTheWellFadesInWithItsTextAndOutAgain()
    {
        var play = Saved();
        // A first tap on the well shows Sanyako and its text. A second tap removes it.
        var looks = Play.Looks(play.Game("tap RightButton", "tap Well", "look", "tap Well", "look"));

        Assert.Contains("    Well\n    Sanyako\n", looks[0]);
        Assert.Contains("Text \"家主はいま留守だけど、呼び鈴を鳴らせば帰ってくるにゃ～\"", looks[0]);
        Assert.DoesNotContain("Sanyako", looks[1]);
    }

    [Fact]
    public void TheFishSendsTheBearHomeAndOpensTheWayToRoomSix()
    {
        var play = Saved("Item1=4", "ItemCount=1");
        // The fish (item 4) selected before ButtonFight removes the bear, restores both arrows and
        // lets RoomChangeCollider lead to Room6.
        var looks = Play.Looks(play.Game("tap BearHip", "look", "tap Item_1", "tap ButtonFight", "look", "tap RoomChangeCollider", "look"));

        Assert.Contains("Text \"クマが現れた！！\"", looks[0]);
        Assert.Contains("Room3(Clone)\n    Stump\n    WhiteCat\n    RoomChangeCollider\n", looks[1]);
        Assert.Contains("ArrowButton\n    LeftButton\n    RightButton\n", looks[1]);
        Assert.Equal("Room6", Play.Room(looks[2]));
    }

    [Fact]
    public void FightingTheBearWithoutTheFishIsGameOver()
    {
        var output = Saved().Game("tap BearHip", "tap ButtonFight");

        Assert.Contains("> tap ButtonFight\n♪ SE_punch\n" + GameOver, output);
    }

    [Fact]
    public void TheBearAndTheGermOfferFightAndEscapeInEnglish()
    {
        // Saved is called directly so that Language can be set first, so TutorialFinish=1 is added
        // by hand. UseItemFishingRodLake=1 puts UMAafter in Room2, which leads on to Room1.
        var play = new Play { Language = "en_US.UTF-8" }.Saved("TutorialFinish=1", "UseItemFishingRodLake=1");
        var looks = Play.Looks(play.Game("tap BearHip", "look", "tap ButtonEscape", "tap LeftButton", "tap UMAafter", "tap Mutans", "look"));

        // ButtonEscape from the bear leaves the player in Room3, so LeftButton then reaches Room2.
        Assert.Equal(new[] { "Room3", "Room1" }, looks.Select(Play.Room));
        Assert.All(looks, look => Assert.Contains("TextLeft \"Fight\"\n      ButtonEscape\n        TextRight \"Escape\"\n", look));
    }

    [Fact]
    public void TheMouthWashBeatsTheGermAndWinsTheBlackBall()
    {
        var play = Saved("UseItemFishingRodLake=1", "Item1=9", "ItemCount=1");
        // The mouth wash (item 9) is used up in the fight, which leaves slot 1 empty. The black
        // ball then fills slot 1.
        var looks = Play.Looks(play.Game("tap LeftButton", "tap UMAafter", "tap Mutans", "tap Item_1", "tap ButtonFight", "look", "tap BlackBallObject", "look"));

        Assert.Contains("Room1(Clone)\n    BlackBallObject\n", looks[0]);
        Assert.DoesNotContain("Item_1", looks[0]);
        Assert.Contains("Item_1 [BlackBall]", looks[1]);
        Assert.Contains("Text \"黒い玉を手に入れた！\"", looks[1]);
    }

    [Fact]
    public void AnythingButTheMouthWashAgainstTheGermIsGameOver()
    {
        // Item 18, the shovel, stands in for "anything but" the mouth wash here.
        var output = Saved("UseItemFishingRodLake=1", "Item1=18", "ItemCount=1").Game("tap LeftButton", "tap UMAafter", "tap Mutans", "tap Item_1", "tap ButtonFight");

        Assert.Contains("> tap ButtonFight\n♪ SE_punch\n" + GameOver, output);
    }

    [Fact]
    public void TheFishingRodAtTheLakeBringsTheMonsterAndTheWayToRoomOne()
    {
        var play = Saved("Item1=3", "ItemCount=1");
        // The first LakeShadow tap, without an item, only describes the lake. The rod (3) then
        // plays two sounds in order and brings UMAafter, and the rod stays in slot 1. TextArea
        // must be dismissed before UMAafter can be tapped.
        var output = play.Game("tap LeftButton", "tap LakeShadow", "look", "tap Item_1", "tap LakeShadow", "look", "tap TextArea", "tap UMAafter", "look");
        var looks = Play.Looks(output);

        Assert.Contains("Text \"大きな湖がある\"", looks[0]);
        Assert.Contains("> tap LakeShadow\n♪ SE_water_drop\n♪ SE_Dragon\n", output);
        Assert.Contains("Room2(Clone)\n    Lake\n    UMAafter\n    Wood\n", looks[1]);
        Assert.Contains("Text \"ニャッシーが現れた！\"", looks[1]);
        Assert.Contains("Item_1 [FishingRod]", looks[1]);
        Assert.Equal("Room1", Play.Room(looks[2]));
    }

    [Fact]
    public void TheFishingRodAtTheFishShadowsGivesTheFish()
    {
        var play = Saved("Item1=3", "ItemCount=1");
        // Two RightButton taps reach the fish shadows. The rod stays in slot 1, so the fish takes
        // slot 2.
        var look = Play.Looks(play.Game("tap RightButton", "tap RightButton", "tap Item_1", "tap FishShadows", "look"))[0];

        Assert.Contains("Item_1 [FishingRod]\n    Item_2 [Fish]\n", look);
        Assert.Contains("HornedOwl\n    Kappa\n    KappaFukidashi\n", look);
        Assert.DoesNotContain("FishShadows", look);
    }

    [Fact]
    public void TheCucumberRaisesTheLotusBridgeToRoomTen()
    {
        // GetItemFish=1 is seeded so that this room's Kappa state reflects a fish already taken.
        // Tapping Kappa without the cucumber (item 5) gives text only; with it, Lotus and a
        // RoomChangeCollider to Room10 appear.
        var play = Saved("GetItemFish=1", "Item1=5", "ItemCount=1");
        var looks = Play.Looks(play.Game("tap RightButton", "tap RightButton", "tap Kappa", "look", "tap Item_1", "tap Kappa", "look", "tap RoomChangeCollider", "look"));

        Assert.Contains("Text \"何か欲しがっているようだ\"", looks[0]);
        Assert.Contains("    Kappa\n    Lotus\n    RoomChangeCollider\n", looks[1]);
        Assert.DoesNotContain("Item_1", looks[1]);
        Assert.Equal("Room10", Play.Room(looks[2]));
    }

    [Fact]
    public void HolyWaterHealsTheSickCatAndThenTheRedBallCanBeTaken()
    {
        var play = Saved("UseItemFish=1", "Item1=15", "ItemCount=1");
        // UseItemFish=1 opens the Room3 collider to Room6 and TentEntrance to Room7. Holy water
        // (15) on the cat plays SE_holy and leaves the bag. After DownButton, the red ball on the
        // statue is taken with ButtonYes and fills slot 1.
        var output = play.Game("tap RoomChangeCollider", "tap TentEntrance", "tap GirlsCat", "look", "tap Item_1", "tap GirlsCat", "look",
            "tap DownButton", "tap Statue", "tap RedBall", "tap ButtonYes", "look");
        var looks = Play.Looks(output);

        Assert.Contains("Text \"病気で弱っているようだ\"", looks[0]);
        Assert.Contains("> tap GirlsCat\n♪ SE_holy\n", output);
        Assert.Contains("    Picture\n    GirlsCatFine\n", looks[1]);
        Assert.DoesNotContain("Item_1", looks[1]);
        Assert.Contains("Item_1 [RedBall]", looks[2]);
        Assert.Contains("> tap ButtonYes\n♪ SE_fanfare\n", output);
    }

    [Fact]
    public void TakingTheRedBallBeforeTheCatIsHealedIsGameOver()
    {
        var play = Saved("UseItemFish=1");
        var output = play.Game("tap RoomChangeCollider", "tap Statue", "tap RedBall", "tap ButtonYes");

        Assert.Contains(GameOver, output);
        // After the game over, the run leaves StartGameOverAnimation saved as 0.
        Assert.Equal(0, play.Prefs()["StartGameOverAnimation"]);
    }

    [Fact]
    public void TheCatGodTradesTheBlackBallForTheBlueBall()
    {
        var play = Saved("UseItemCucumber=1", "Item1=11", "ItemCount=1");
        // The black ball (11) on CatGod plays SE_holy and then SE_fanfare and gives the BlueBall.
        // After TextArea is dismissed, a further CatGod tap gives different text.
        var output = play.Game("tap RightButton", "tap RightButton", "tap RoomChangeCollider", "tap RightButton",
            "tap CatGod", "look", "tap Item_1", "tap CatGod", "look", "tap TextArea", "tap CatGod", "look");
        var looks = Play.Looks(output);

        Assert.Contains("Text \"ワシは邪気を払う事ができるにゃ。困った事があれば相談しにゃさい\"", looks[0]);
        Assert.Contains("> tap CatGod\n♪ SE_holy\n♪ SE_fanfare\n", output);
        Assert.Contains("Item_1 [BlueBall]", looks[1]);
        Assert.DoesNotContain("BallAnimation", looks[1]);
        Assert.Contains("Text \"疲れたにゃ～\"", looks[2]);
    }

    [Fact]
    public void ThreeBallsInThePotBringTheBossCatDownAndTheTaxiToTheEnding()
    {
        var play = Saved("UseItemBell=1", "Item1=13", "Item2=16", "Item3=17", "ItemCount=3");
        // The balls 13, 16 and 17 go into the pot one by one, and the bag ends empty, as "ItemBag"
        // followed straight by "TextArea" shows. Three TextArea taps pass two texts and close the
        // last. Only DownButton is then left, and it plays SE_pyoko and SE_taxi. TaxiDoor switches
        // to MangaScene and saves GameClear=1.
        var output = play.Game("tap RightButton", "tap HouseOpen", "tap Item_1", "tap Pot", "tap Item_2", "tap Pot", "tap Item_3", "tap Pot", "look",
            "tap TextArea", "tap TextArea", "look", "tap TextArea", "look", "tap DownButton", "look", "tap TaxiDoor");
        var looks = Play.Looks(output);

        Assert.Contains("    Pot\n    PotAnimation\n    Witch2\n", looks[0]);
        Assert.Contains("Text \"おお！これで私が長年追い求めいていた秘伝のタレが完成したにゃ！ありがとにゃ！\"", looks[0]);
        Assert.Contains("ItemBag\n  TextArea", looks[0]);
        Assert.Contains("Text \"あと、そこのでかい猫も連れて行ってやりにゃ！\"", looks[1]);
        Assert.DoesNotContain("TextArea", looks[2]);
        Assert.Contains("ArrowButton\n    DownButton\n  HintButton", looks[2]);
        Assert.Contains("> tap DownButton\n♪ SE_pyoko\n♪ SE_taxi\n", output);
        Assert.Contains("Taxi\n      TaxiDoor\n", looks[3]);
        Assert.Contains("> tap TaxiDoor\n== MangaScene\n♪ SE_Owari\n", output);
        Assert.Equal(1, play.Prefs()["GameClear"]);
    }

    [Fact]
    public void TheTaxiDoorIsThereWhenTheFarmIsEnteredAgainAfterTheTaxiCame()
    {
        // BossCatAnimationEnd=1 and TaxiMove=1 are enough for the taxi door to be built on a fresh
        // entry to the farm.
        var look = Play.Looks(Saved("UseItemBell=1", "BossCatAnimationEnd=1", "TaxiMove=1").Game("tap RightButton", "look"))[0];

        Assert.Contains("Taxi\n      TaxiDoor\n", look);
    }

    [Fact]
    public void TheBlackBallInThePotIsGameOver()
    {
        // The black ball is one of the items the pot refuses. It plays SE_bom and then the game
        // over.
        var output = Saved("UseItemBell=1", "Item1=11", "ItemCount=1").Game("tap RightButton", "tap HouseOpen", "tap Item_1", "tap Pot");

        Assert.Contains("> tap Pot\n♪ SE_bom\n" + GameOver, output);
    }
}
