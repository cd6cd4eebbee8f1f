/*
 * Checks the game scene's general rules: the tutorial, room and close-up navigation, the item bag,
 * combining items, tap texts and the three languages. Most tests drive Play as EscapeTests does.
 * One builds a GameManager by hand to check the arrow lock, and one calls Sound directly to check
 * the lip animation flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tutorial, moving between rooms and close-ups, the item bag, combining, tap texts and the
// three languages.
public class GameSceneTests
{
    [Fact]
    public void TheTutorialShowsTwoPagesThenClosesForGood()
    {
        var play = new Play();
        // A Play without TutorialFinish opens Tutorial1. One tap goes to Tutorial2 and the next
        // closes the popup.
        var looks = Play.Looks(play.Game("look", "tap Tutorial1", "look", "tap Tutorial2", "look"));

        Assert.Contains("Popup_Tutorial1(Clone)\n    Tutorial1\n", looks[0]);
        Assert.Contains("Popup_Tutorial1(Clone)\n    Tutorial2\n", looks[1]);
        Assert.DoesNotContain("Popup_Tutorial1", looks[2]);
        // A second Game run on the same Play shows no popup, so finishing the tutorial is saved.
        Assert.DoesNotContain("Popup_Tutorial1", Play.Looks(play.Game("look"))[0]);
    }

    [Fact]
    public void TheArrowsEachRoomSetsLeadToTheNeighbouringRooms()
    {
        var play = new Play().Saved("TutorialFinish=1");
        // The start room is Room3. Left leads to Room2, which has only a right arrow, and three
        // rights go 2 → 3 → 4 → 5, where only the left arrow is left.
        var looks = Play.Looks(play.Game("look", "tap LeftButton", "look", "tap RightButton", "tap RightButton", "tap RightButton", "look"));

        Assert.Equal("Room3", Play.Room(looks[0]));
        Assert.Contains("ArrowButton\n    LeftButton\n    RightButton\n  HintButton", looks[0]);
        Assert.Equal("Room2", Play.Room(looks[1]));
        Assert.Contains("ArrowButton\n    RightButton\n  HintButton", looks[1]);
        Assert.Equal("Room5", Play.Room(looks[2]));
        Assert.Contains("ArrowButton\n    LeftButton\n  HintButton", looks[2]);
    }

    [Fact]
    public void SpotsAndTheDownArrowLeadToTheirRooms()
    {
        // Each seeded pref opens one route, so every spot in the walk below can be tapped.
        var play = new Play().Saved("TutorialFinish=1", "UseItemFish=1", "UseItemBell=1", "UseItemFishingRodLake=1", "UseItemCucumber=1");
        var rooms = Play.Looks(play.Game(
            "tap RoomChangeCollider", "look", "tap TentEntrance", "look", "tap DownButton", "look", "tap DownButton", "look",
            "tap RightButton", "tap HouseOpen", "look", "tap DownButton", "look",
            "tap LeftButton", "tap LeftButton", "tap UMAafter", "look", "tap DownButton", "look",
            "tap RightButton", "tap RightButton", "tap RightButton", "tap RoomChangeCollider", "look", "tap DownButton", "look"))
            .Select(Play.Room);

        // Room3's collider leads to 6 and the tent to 7. Down goes 7 → 6 → 3, HouseOpen leads to 8
        // and down to 4, UMAafter leads to 1 and down to 2, and the Room5 collider leads to 10 and
        // down to 5.
        Assert.Equal(new[] { "Room6", "Room7", "Room6", "Room3", "Room8", "Room4", "Room1", "Room2", "Room10", "Room5" }, rooms);
    }

    [Fact]
    public void ACloseUpOpensOnItsObjectAndClosesBackToTheRoom()
    {
        var play = new Play().Saved("TutorialFinish=1");
        // A close-up replaces the room's arrows with DownButton alone. Both ButtonBatsu and
        // DownButton close it.
        var looks = Play.Looks(play.Game("tap Stump", "look", "tap ButtonBatsu", "look", "tap Stump", "tap DownButton", "look"));

        Assert.Contains("Detail\n  Detail_Stump(Clone)\n", looks[0]);
        Assert.Contains("ArrowButton\n    DownButton\n  HintButton", looks[0]);
        foreach (var look in looks.Skip(1))
        {
            Assert.DoesNotContain("Detail_Stump", look);
            Assert.Equal("Room3", Play.Room(look));
            Assert.Contains("ArrowButton\n    LeftButton\n    RightButton\n  HintButton", look);
        }
    }

    [Fact]
    public void ASecondArrowTapWithinTheLockIsIgnored()
    {
        // No Play is used here. Sound, a BlackOut image with its controller and a GameManager are
        // created directly, and the room number is set by hand.
        Sound.Initialize();
        new GameObject("BlackOut").AddComponent<Image>().gameObject.AddComponent<BlackOutController>();
        var gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        UserData.nowRoomNumber = 4;

        gameManager.OnClickLeftButton();
        // The second tap comes while the first move still holds the lock, so the room goes 4 → 3
        // and not on to 2.
        gameManager.OnClickLeftButton();

        Assert.Equal(3, UserData.nowRoomNumber);
    }

    [Fact]
    public void AStoppedVoiceEndsTheLipAnimation()
    {
        Sound.Initialize();
        // Both StopVoice for that speaker and StopAllSound must clear isLipAnimation.
        Sound.PlayVoice("WhiteCat", "nya");
        Sound.StopVoice("WhiteCat");
        Assert.False(Sound.isLipAnimation);

        Sound.PlayVoice("WhiteCat", "nya");
        Sound.StopAllSound();
        Assert.False(Sound.isLipAnimation);
    }

    [Fact]
    public void APickedUpItemFillsASlotThatOneTapSelectsAndASecondTapExplains()
    {
        var play = new Play().Saved("TutorialFinish=1");
        var looks = Play.Looks(play.Game("tap Stump", "tap Shovel", "look", "tap ButtonClose", "tap Item_1", "look", "tap Item_1", "look"));

        Assert.Contains("Item_1 [Shovel]\n", looks[0]);
        Assert.Contains("Popup_GetItem(Clone)\n    Item [GetShovel]\n    ItemName \"スコップ\"\n", looks[0]);
        // Everything before "\nCanvasUI" is the room and close-up part of the look, so the shovel
        // must be gone from the scene once picked up.
        Assert.DoesNotContain("Shovel", looks[0].Substring(0, looks[0].IndexOf("\nCanvasUI")));
        Assert.Contains("Item_1 [Shovel]\n    ItemSelect_1\n", looks[1]);
        Assert.DoesNotContain("Popup_GetItem", looks[1]);
        Assert.Contains("ItemName \"スコップ\"", looks[2]);
        // The pickup stores id 18 in Item1. Other tests seed the shovel with that number.
        Assert.Equal(18, play.Prefs()["Item1"]);
    }

    [Fact]
    public void ASeventhItemIsRefused()
    {
        // Six items fill the bag, and ItemMax=1 is seeded with them.
        var play = new Play().Saved("TutorialFinish=1", "Item1=1", "Item2=2", "Item3=3", "Item4=4", "Item5=5", "Item6=6", "ItemCount=6", "ItemMax=1");
        var look = Play.Looks(play.Game("tap Stump", "tap Shovel", "look"))[0];

        Assert.Contains("Popup_ItemMax(Clone)\n    Text \"アイテムがいっぱいで\\n入手できません\"\n", look);
        // The refused shovel stays in the close-up and no GetItemShovel pref is saved.
        Assert.Contains("    Shovel\n", look);
        Assert.False(play.Prefs().ContainsKey("GetItemShovel"));
    }

    [Fact]
    public void UsingAnItemWithAFullBagKeepsTheBagFull()
    {
        // The fishing rod stays in the bag at the fish shadows, so the fish that follows is refused.
        var play = new Play().Saved("TutorialFinish=1", "Item1=3", "Item2=18", "Item3=1", "Item4=2", "Item5=5", "Item6=6", "ItemCount=6", "ItemMax=1");
        var look = Play.Looks(play.Game("tap RightButton", "tap RightButton", "tap Item_1", "tap FishShadows", "look"))[0];

        Assert.Contains("Popup_ItemMax(Clone)", look);
        Assert.Contains("    FishShadows\n", look);
        var prefs = play.Prefs();
        Assert.False(prefs.ContainsKey("GetItemFish"));
        // Using the rod does not free a slot, so ItemMax stays 1.
        Assert.Equal(1, prefs["ItemMax"]);
    }

    [Fact]
    public void AUsedItemLeavesTheBag()
    {
        var play = new Play().Saved("TutorialFinish=1", "UseItemBell=1", "Item1=18", "Item2=2", "ItemCount=2");
        // Item 2 on PlantDirt plays SE_wipe and is used up.
        var output = play.Game("tap RightButton", "tap HouseOpen", "tap Plant", "tap Item_2", "tap PlantDirt", "look");

        Assert.Contains("♪ SE_wipe", output);
        Assert.DoesNotContain("Item_2", Play.Looks(output)[0]);
        var prefs = play.Prefs();
        Assert.Equal(0, prefs["Item2"]);
        // Item2 is cleared to 0 and ItemCount drops from 2 to 1.
        Assert.Equal(1, prefs["ItemCount"]);
    }

    [Fact]
    public void TheGoldenFlowerAndTheWaterOfLifeMakeHolyWater()
    {
        var play = new Play().Saved("TutorialFinish=1", "Item1=18", "Item2=6", "Item3=14", "ItemCount=3");
        // Two taps on Item_2 (6) open its detail, and the Item button there is the combine target.
        // Selecting Item_3 (14, the gold flower) and tapping Item combines them.
        var looks = Play.Looks(play.Game("tap Item_2", "tap Item_2", "tap Item", "look", "tap Item_3", "tap Item", "look"));

        Assert.Contains("Item_3 [GoldFlower]", looks[0]);
        Assert.Contains("ItemName \"命の水\"", looks[0]);
        // Both ingredients leave the bag and the holy water takes slot 2. ItemSynthesis15Get
        // records the result's id, 15, which is the holy water's number in EscapeTests.
        Assert.Contains("Item_1 [Shovel]\n    Item_2 [HolyWater]\n  TextArea\n    Text \"聖水を手に入れた！\"\n", looks[1]);
        Assert.Contains("ItemName \"聖水\"", looks[1]);
        Assert.Equal(1, play.Prefs()["ItemSynthesis15Get"]);
    }

    [Fact]
    public void TapTextsRunOnAPartATapAndPlayTheirSound()
    {
        var play = new Play().Saved("TutorialFinish=1", "UseItemBell=1", "UseItemCucumber=1");
        // Each TextArea tap moves the witch's text on by one part, and the third tap closes it.
        // Tapping the witch again opens on the part that came second the first time.
        var output = play.Game(
            "tap RightButton", "tap HouseOpen", "tap Witch", "look", "tap TextArea", "look", "tap TextArea", "look", "tap TextArea", "look",
            "tap Witch", "look", "tap DownButton", "tap RightButton", "tap RoomChangeCollider", "tap BirdChild");
        var looks = Play.Looks(output);

        Assert.Contains("Text \"おやおや迷い猫かい？\"", looks[0]);
        Assert.Contains("Text \"この森を出たけりゃ、", looks[1]);
        Assert.Contains("Text \"願いを聞いてもらえるなら手を貸してやるにゃ！\"", looks[2]);
        Assert.DoesNotContain("TextArea", looks[3]);
        Assert.Contains("Text \"この森を出たけりゃ、", looks[4]);
        Assert.Contains("> tap BirdChild\n♪ SE_chick\n", output);
    }

    [Fact]
    public void TheWrongItemOnAThingGivesItsBeforeTextAndChangesNothing()
    {
        var play = new Play().Saved("TutorialFinish=1", "Item1=18", "ItemCount=1");
        var look = Play.Looks(play.Game("tap RightButton", "tap RightButton", "tap Item_1", "tap FishShadows", "look"))[0];

        Assert.Contains("Text \"魚がたくさん泳いでいる\"", look);
        Assert.Contains("    FishShadows\n", look);
        Assert.Contains("Item_1 [Shovel]\n    ItemSelect_1\n", look);
        Assert.False(play.Prefs().ContainsKey("UseItemFishingRod"));
    }

    [Theory]
    [InlineData("ja_JP.UTF-8", "ItemName \"スコップ\"", "Text \"スコップを手に入れた！\"", "    Sign\n")]
    [InlineData("en_US.UTF-8", "ItemName \"Shovel\"", "Text \"I got a shovel!\"", "    Sign [Sign]\n")]
    [InlineData("zh_CN.UTF-8", "ItemName \"小铲子\"", "Text \"得到了小铲子！\"", "    Sign [Sign]\n")]
    public void TheGameSpeaksTheSystemLanguage(string language, string itemName, string text, string sign)
    {
        // The language is set on Play before Saved. The sign has a Sign sprite in English and
        // Chinese but none in Japanese.
        var play = new Play { Language = language }.Saved("TutorialFinish=1");
        var looks = Play.Looks(play.Game("tap Stump", "tap Shovel", "look", "tap ButtonBatsu", "tap RightButton", "tap RightButton", "look"));

        Assert.Contains(itemName, looks[0]);
        Assert.Contains(text, looks[0]);
        Assert.Contains(sign, looks[1]);
    }
}
