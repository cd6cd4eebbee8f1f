/*
 * Looks up the message shown when the player taps or uses something. A string ID picks one entry
 * from one of three language tables, and the entry gives the text, the room it belongs to, a
 * sound-effect name and whether another message follows. All three dictionaries use the same key
 * scheme, so one ID reaches the matching line in each language. GetTapTextData reads the static
 * Initializer.language on every call, picks a table, and copies the chosen entry's fields into a
 * new TapTextSettingBase whose id is the requested key. Multi-part messages are stored as separate
 * entries whose keys add a ContinuationN suffix to the first key, and the continuation flag is
 * true on every link except the last.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tables are instance fields built by their initializers when the component is created, so
/// each TapTextSetting on a GameObject holds its own copy of all three dictionaries. Unity does not
/// serialize Dictionary fields, so none of this text appears in or can be changed from the
/// Inspector; editing a message means editing this source.
/// </summary>
public class TapTextSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese table, used only when Initializer.language is exactly "Japanese". The collection
    /// initializer calls Add for each entry, so a repeated key throws ArgumentException as soon as
    /// the component is constructed, not when the key is looked up. Entries are grouped mostly by
    /// roomNumber, with the room 0 quiz results first and the white-cat lines for rooms 3, 5, 7 and
    /// 9 at the end; dictionary order has no effect on lookup. A key added here must also be added
    /// to every other table that can be active when it is requested, because GetTapTextData has no
    /// fallback between languages.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting = new Dictionary<string, TapTextSettingBase>()
    {
    { "QuestClear", new TapTextSettingBase(){roomNumber = 0, text = "正解にゃ",                 se = "answer",continuation = false}},
    { "QuestFailure", new TapTextSettingBase(){roomNumber = 0, text = "ハズレにゃ",             se = "hazure",continuation = false}},
    { "GetItemBlackBall", new TapTextSettingBase(){roomNumber = 1, text = "黒い玉を手に入れた！", se = "item_get",continuation = false}},
    { "OnClickLake", new TapTextSettingBase(){roomNumber = 2, text = "大きな湖がある",           se = "",continuation = false}},
    { "UseItemFishingRodLake", new TapTextSettingBase(){roomNumber = 2, text = "ニャッシーが現れた！", se = "Dragon",continuation = false}},
    { "GetItemShovel", new TapTextSettingBase(){roomNumber = 3, text = "スコップを手に入れた！", se = "item_get",continuation = false}},
    { "UseItemDriverBefore", new TapTextSettingBase(){roomNumber = 3, text = "ネジで止められている", se = "",continuation = false}},
    { "GetItemPlantSeeds", new TapTextSettingBase(){roomNumber = 3, text = "謎の種を手に入れた！", se = "item_get",continuation = false}},
    { "GetItemBellBefore", new TapTextSettingBase(){roomNumber = 4, text = "何か埋まっているのかな？", se = "",continuation = false}},
    { "UseItemBellBefore", new TapTextSettingBase(){roomNumber = 4, text = "呼び鈴がないようだ", se = "",continuation = false}},
    { "GetItemFishingRod", new TapTextSettingBase(){roomNumber = 4, text = "釣り竿を手に入れた！", se = "item_get",continuation = false}},
    { "UseItemKeyBefore", new TapTextSettingBase(){roomNumber = 4, text = "カギがかかっている", se = "",continuation = false}},
    { "UseItemKey", new TapTextSettingBase(){roomNumber = 4, text = "カギが開いた", se = "key_open",continuation = false}},
    { "GetItemNutrient", new TapTextSettingBase(){roomNumber = 4, text = "栄養剤を手に入れた！", se = "item_get",continuation = false}},
    { "OnClickDoor", new TapTextSettingBase(){roomNumber = 4, text = "閉まっているようだ", se = "",continuation = false}},
    { "OnClickSanyako1", new TapTextSettingBase(){roomNumber = 4, text = "家主はいま留守だけど、呼び鈴を鳴らせば帰ってくるにゃ～", se = "",continuation = false}},
    { "OnClickSanyako2", new TapTextSettingBase(){roomNumber = 4, text = "井戸の中に住んでるにゃ", se = "",continuation = false}},
    { "UseItemShovelBefore", new TapTextSettingBase(){roomNumber = 4, text = "何か埋まっているのかな？", se = "",continuation = false}},
    { "GetItemBell", new TapTextSettingBase(){roomNumber = 4, text = "鈴を手に入れた！", se = "item_get",continuation = false}},
    { "GetItemFishBefore", new TapTextSettingBase(){roomNumber = 5, text = "魚がたくさん泳いでいる", se = "",continuation = false}},
    { "GetItemFish", new TapTextSettingBase(){roomNumber = 5, text = "活きのいい魚を手に入れた！", se = "item_get",continuation = false}},
    { "UseItemCucumberBefore", new TapTextSettingBase(){roomNumber = 5, text = "何か欲しがっているようだ", se = "",continuation = false}},
    { "UseItemCucumber", new TapTextSettingBase(){roomNumber = 5, text = "これかな？", se = "",continuation = false}},
    { "UseItemCucumberAfter", new TapTextSettingBase(){roomNumber = 5, text = "お礼に川を渡れるようにしてくれたみたいだ", se = "",continuation = false}},
    { "OnClickOwl", new TapTextSettingBase(){roomNumber = 5, text = "ホーホー", se = "",continuation = false}},
    { "GetItemRedBall", new TapTextSettingBase(){roomNumber = 6, text = "赤い玉を手に入れた！", se = "fanfare",continuation = false}},
    { "OnClickFighterCat1", new TapTextSettingBase(){roomNumber = 6, text = "「命の水」と「金の花」で作られた「聖水」があれば娘を助けられるニャ", se = "",continuation = false}},
    { "OnClickFighterCat2", new TapTextSettingBase(){roomNumber = 6, text = "ありがとニャ！お礼に我が村の秘宝を差し上げますニャ！", se = "",continuation = false}},
    { "OnClickFighterCat3", new TapTextSettingBase(){roomNumber = 6, text = "ありがとニャ！", se = "",continuation = false}},
    { "UseItemHolyWaterBefore", new TapTextSettingBase(){roomNumber = 7, text = "病気で弱っているようだ", se = "",continuation = false}},
    { "UseItemHolyWaterAfter", new TapTextSettingBase(){roomNumber = 7, text = "ありがとですニャ！", se = "",continuation = false}},
    { "UseItemTowelBefore", new TapTextSettingBase(){roomNumber = 8, text = "ずいぶんと汚れているようだ", se = "",continuation = false}},
    { "UseItemRedBall", new TapTextSettingBase(){roomNumber = 8, text = "赤い玉を入れた", se = "water_drop",continuation = false}},
    { "UseItemBlueBall", new TapTextSettingBase(){roomNumber = 8, text = "青い玉を入れた", se = "water_drop",continuation = false}},
    { "UseItemYellowBall", new TapTextSettingBase(){roomNumber = 8, text = "黄色い玉を入れた", se = "water_drop",continuation = false}},
    { "UseItemBlackBall", new TapTextSettingBase(){roomNumber = 8, text = "黒い玉を入れた", se = "water_drop",continuation = false}},
    { "OnClickBossCat", new TapTextSettingBase(){roomNumber = 8, text = "たすけてにゃ～", se = "",continuation = false}},
    { "OnClickWitchCatFirst", new TapTextSettingBase(){roomNumber = 8, text = "おやおや迷い猫かい？", se = "",continuation = true}},
    { "OnClickWitchCatFirstContinuation1", new TapTextSettingBase(){roomNumber = 8, text = "この森を出たけりゃ、赤・青・黄色、3つの「聖なる秘宝」を探してこの壺にいれにゃ！", se = "",continuation = true}},
    { "OnClickWitchCatFirstContinuation2", new TapTextSettingBase(){roomNumber = 8, text = "願いを聞いてもらえるなら手を貸してやるにゃ！", se = "",continuation = false}},
    { "OnClickWitchCat", new TapTextSettingBase(){roomNumber = 8, text = "この森を出たけりゃ、赤・青・黄色、3つの「聖なる秘宝」を探してこの壺にいれにゃ！", se = "",continuation = false}},
    { "PodAnimationText", new TapTextSettingBase(){roomNumber = 8, text = "おお！これで私が長年追い求めいていた秘伝のタレが完成したにゃ！ありがとにゃ！", se = "",continuation = true}},
    { "PodAnimationTextContinuation1", new TapTextSettingBase(){roomNumber = 8, text = "お礼に鉄のゆりかごを外に用意したにゃ。", se = "",continuation = true}},
    { "PodAnimationTextContinuation2", new TapTextSettingBase(){roomNumber = 8, text = "あと、そこのでかい猫も連れて行ってやりにゃ！", se = "",continuation = false}},
    { "UseItemThreeBall", new TapTextSettingBase(){roomNumber = 8, text = "早く行きにゃ！", se = "",continuation = false}},
    { "GetItemTowel", new TapTextSettingBase(){roomNumber = 9, text = "タオルを手に入れた！", se = "item_get",continuation = false}},
    { "GetItemCucumber", new TapTextSettingBase(){roomNumber = 9, text = "キュウリを手に入れた！", se = "item_get",continuation = false}},
    { "GetItemLifeWater", new TapTextSettingBase(){roomNumber = 9, text = "命の水を手に入れた！", se = "item_get",continuation = false}},
    { "GetItemMouthWash", new TapTextSettingBase(){roomNumber = 9, text = "モンニャミンを手に入れた！", se = "item_get",continuation = false}},
    { "UseItemSeed", new TapTextSettingBase(){roomNumber = 10, text = "種を埋めた", se = "Dig_in",continuation = false}},
    { "UseItemShovel_Soil", new TapTextSettingBase(){roomNumber = 10, text = "柔らかそうな土だ", se = "",continuation = false}},
    { "UseItemNutrient", new TapTextSettingBase(){roomNumber = 10, text = "大きくなれ～", se = "holy",continuation = false}},
    { "GetItemYellowBall", new TapTextSettingBase(){roomNumber = 10, text = "黄色い玉を手に入れた！", se = "fanfare",continuation = false}},
    { "OnClickBirdGround", new TapTextSettingBase(){roomNumber = 10, text = "巣から落ちてしまったようだ", se = "chick",continuation = false}},
    { "OnClickBirdTree", new TapTextSettingBase(){roomNumber = 10, text = "母鳥が心配そうにこちらを見ている", se = "",continuation = false}},
    { "OnClickBirdFamily", new TapTextSettingBase(){roomNumber = 10, text = "喜んでいるようだ", se = "",continuation = false}},
    { "GetItemKey", new TapTextSettingBase(){roomNumber = 11, text = "カギを手に入れた！", se = "item_get",continuation = false}},
    { "GetItemDriver", new TapTextSettingBase(){roomNumber = 11, text = "ドライバーを手に入れた！", se = "item_get",continuation = false}},
    { "GetItemFlower", new TapTextSettingBase(){roomNumber = 11, text = "金の花を手に入れた！", se = "item_get",continuation = false}},
    { "GetItemHolyWater", new TapTextSettingBase(){roomNumber = 11, text = "聖水を手に入れた！", se = "item_get",continuation = false}},
    { "UseItemBlackBallGodBefore", new TapTextSettingBase(){roomNumber = 11, text = "ワシは邪気を払う事ができるにゃ。困った事があれば相談しにゃさい", se = "",continuation = false}},
    { "UseItemBlackBallGod", new TapTextSettingBase(){roomNumber = 11, text = "お願いしますにゃ～！", se = "",continuation = false}},
    { "UseItemBlackBallGodAfter", new TapTextSettingBase(){roomNumber = 11, text = "疲れたにゃ～", se = "",continuation = false}},
    { "GetItemBlueBall", new TapTextSettingBase(){roomNumber = 11, text = "青い玉を手に入れた！", se = "fanfare",continuation = false}},
    { "OnClickWhiteCatR3", new TapTextSettingBase(){roomNumber = 3, text = "こ、怖いにゃ～", se = "",continuation = false}},
    { "OnClickWhiteCatR3After", new TapTextSettingBase(){roomNumber = 3, text = "死ぬかと思ったにゃ・・・", se = "",continuation = false}},
    { "OnClickWhiteCatR5", new TapTextSettingBase(){roomNumber = 5, text = "渡れないにゃ・・・", se = "",continuation = false}},
    { "OnClickWhiteCatR5After", new TapTextSettingBase(){roomNumber = 5, text = "これで進めるにゃ", se = "",continuation = false}},
    { "OnClickWhiteCatR7", new TapTextSettingBase(){roomNumber = 7, text = "大変だにゃ", se = "",continuation = false}},
    { "OnClickWhiteCatR7After", new TapTextSettingBase(){roomNumber = 7, text = "良かったにゃ", se = "",continuation = false}},
    { "OnClickWhiteCatR9", new TapTextSettingBase(){roomNumber = 9, text = "ここは何にゃ？", se = "",continuation = false}}
    };

    /// <summary>
    /// English table, used only when Initializer.language is exactly "English". It is the only
    /// table with the keys OnClickFighterCat1Continuation1 and OnClickWitchCatContinuation1. It is
    /// also the only table where OnClickFighterCat1 and OnClickWitchCat have continuation set to
    /// true, so each of those IDs becomes a two-part message here and a single message in the other
    /// languages. A caller that follows the flag asks for the extra keys only under English; asking
    /// for them under another language throws KeyNotFoundException.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>()
    {
    { "QuestClear", new TapTextSettingBase(){roomNumber = 0, text = "Correct!",                     se = "answer",continuation = false}},
    { "QuestFailure", new TapTextSettingBase(){roomNumber = 0, text = "Miss",                       se = "hazure",continuation = false}},
    { "GetItemBlackBall", new TapTextSettingBase(){roomNumber = 1, text = "I got a black ball!",    se = "item_get",continuation = false}},
    { "OnClickLake", new TapTextSettingBase(){roomNumber = 2, text = "See the big lake",            se = "",continuation = false}},
    { "UseItemFishingRodLake", new TapTextSettingBase(){roomNumber = 2, text = "Nyassi appeared!",  se = "Dragon",continuation = false}},
    { "GetItemShovel", new TapTextSettingBase(){roomNumber = 3, text = "I got a shovel!",           se = "item_get",continuation = false}},
    { "UseItemDriverBefore", new TapTextSettingBase(){roomNumber = 3, text = "It is fixed with screws", se = "",continuation = false}},
    { "GetItemPlantSeeds", new TapTextSettingBase(){roomNumber = 3, text = "I got a mysterious seed!",se = "item_get",continuation = false}},
    { "GetItemBellBefore", new TapTextSettingBase(){roomNumber = 4, text = "Is something buried?",    se = "",continuation = false}},
    { "UseItemBellBefore", new TapTextSettingBase(){roomNumber = 4, text = "There is no calling bell",    se = "",continuation = false}},
    { "GetItemFishingRod", new TapTextSettingBase(){roomNumber = 4, text = "I got a fishing rod!",se = "item_get",continuation = false}},
    { "UseItemKeyBefore", new TapTextSettingBase(){roomNumber = 4, text = "It's locked",            se = "",continuation = false}},
    { "UseItemKey", new TapTextSettingBase(){roomNumber = 4, text = "The key was opened",           se = "key_open",continuation = false}},
    { "GetItemNutrient", new TapTextSettingBase(){roomNumber = 4, text = "I got nutrition!",        se = "item_get",continuation = false}},
    { "OnClickDoor", new TapTextSettingBase(){roomNumber = 4, text = "It is closed",                se = "",continuation = false}},
    { "OnClickSanyako1", new TapTextSettingBase(){roomNumber = 4, text = "The landlord is out, but I will be back if I ring the doorbell", se = "",continuation = false}},
    { "OnClickSanyako2", new TapTextSettingBase(){roomNumber = 4, text = "I am living in a well",  se = "",continuation = false}},
    { "UseItemShovelBefore", new TapTextSettingBase(){roomNumber = 4, text = "Is something buried?",se = "",continuation = false}},
    { "GetItemBell", new TapTextSettingBase(){roomNumber = 4, text = "I got a doorbell!",           se = "item_get",continuation = false}},
    { "GetItemFishBefore", new TapTextSettingBase(){roomNumber = 5, text = "A lot of fish are swimming", se = "",continuation = false}},
    { "GetItemFish", new TapTextSettingBase(){roomNumber = 5, text = "I got a fresh fish!",         se = "item_get",continuation = false}},
    { "UseItemCucumberBefore", new TapTextSettingBase(){roomNumber = 5, text = "He wants cucumbers.", se = "",continuation = false}},
    { "UseItemCucumber", new TapTextSettingBase(){roomNumber = 5, text = "I will give you this",    se = "",continuation = false}},
    { "UseItemCucumberAfter", new TapTextSettingBase(){roomNumber = 5, text = "It seems to be grateful.", se = "",continuation = false}},
    { "OnClickOwl", new TapTextSettingBase(){roomNumber = 5, text = "tu–whit tu–whoo",             se = "",continuation = false}},
    { "GetItemRedBall", new TapTextSettingBase(){roomNumber = 6, text = "I got a red ball!",       se = "fanfare",continuation = false}},
    { "OnClickFighterCat1", new TapTextSettingBase(){roomNumber = 6, text = "When synthesizing 'water of life' and 'flower of gold' You can make", se = "",continuation = true}},
    { "OnClickFighterCat1Continuation1", new TapTextSettingBase(){roomNumber = 6, text = "'holy water' If you give it, my daughter's illness will cure", se = "",continuation = false}},
    { "OnClickFighterCat2", new TapTextSettingBase(){roomNumber = 6, text = "Thank you! give you the village treasure!", se = "",continuation = false}},
    { "OnClickFighterCat3", new TapTextSettingBase(){roomNumber = 6, text = "Thank you",            se = "",continuation = false}},
    { "UseItemHolyWaterBefore", new TapTextSettingBase(){roomNumber = 7, text = "She is debilitating with sickness", se = "",continuation = false}},
    { "UseItemHolyWaterAfter", new TapTextSettingBase(){roomNumber = 7, text = "Thank you！",         se = "",continuation = false}},
    { "UseItemTowelBefore", new TapTextSettingBase(){roomNumber = 8, text = "This is dirty",          se = "",continuation = false}},
    { "UseItemRedBall", new TapTextSettingBase(){roomNumber = 8, text = "I put a red ball in the pot", se = "water_drop",continuation = false}},
    { "UseItemBlueBall", new TapTextSettingBase(){roomNumber = 8, text = "I put a blue ball in the pot", se = "water_drop",continuation = false}},
    { "UseItemYellowBall", new TapTextSettingBase(){roomNumber = 8, text = "I put a yellow ball in the pot", se = "water_drop",continuation = false}},
    { "UseItemBlackBall", new TapTextSettingBase(){roomNumber = 8, text = "I put a black ball in the pot", se = "water_drop",continuation = false}},
    { "OnClickBossCat", new TapTextSettingBase(){roomNumber = 8, text = "Help me!",                  se = "",continuation = false}},
    { "OnClickWitchCatFirst", new TapTextSettingBase(){roomNumber = 8, text = "Oh my, a lost cat?",  se = "",continuation = true}},
    { "OnClickWitchCatFirstContinuation1", new TapTextSettingBase(){roomNumber = 8, text = "If you want this forest, look for red, blue, yellow, three 'sacred balls'", se = "",continuation = true}},
    { "OnClickWitchCatFirstContinuation2", new TapTextSettingBase(){roomNumber = 8, text = "and stay in the pot.I will help you if you can listen to your wishes!", se = "",continuation = false}},
    { "OnClickWitchCat", new TapTextSettingBase(){roomNumber = 8, text = "If you want this forest, look for red, blue, yellow, three 'sacred balls'", se = "",continuation = true}},
    { "OnClickWitchCatContinuation1", new TapTextSettingBase(){roomNumber = 8, text = "and stay in the pot",           se = "",continuation = false}},
    { "PodAnimationText", new TapTextSettingBase(){roomNumber = 8, text = "The sauce of secret that I was pursuing for many years was completed", se = "",continuation = true}},
    { "PodAnimationTextContinuation1", new TapTextSettingBase(){roomNumber = 8, text = "I got an iron cradle outside for the sake of thanking you", se = "",continuation = true}},
    { "PodAnimationTextContinuation2", new TapTextSettingBase(){roomNumber = 8, text = "Also, take the huge cat there too!", se = "",continuation = false}},
    { "UseItemThreeBall", new TapTextSettingBase(){roomNumber = 8, text = "Thank you!",                se = "",continuation = false}},
    { "GetItemTowel", new TapTextSettingBase(){roomNumber = 9, text = "I got a towel!",             se = "item_get",continuation = false}},
    { "GetItemCucumber", new TapTextSettingBase(){roomNumber = 9, text = "I got a cucumber!",       se = "item_get",continuation = false}},
    { "GetItemLifeWater", new TapTextSettingBase(){roomNumber = 9, text = "I got the water of life!", se = "item_get",continuation = false}},
    { "GetItemMouthWash", new TapTextSettingBase(){roomNumber = 9, text = "I got a mouse wash!",    se = "item_get",continuation = false}},
    { "UseItemSeed", new TapTextSettingBase(){roomNumber = 10, text = "Plant seeds",                se = "Dig_in",continuation = false}},
    { "UseItemShovel_Soil", new TapTextSettingBase(){roomNumber = 10, text = "It looks so soft",    se = "",continuation = false}},
    { "UseItemNutrient", new TapTextSettingBase(){roomNumber = 10, text = "Be bigger",              se = "holy",continuation = false}},
    { "GetItemYellowBall", new TapTextSettingBase(){roomNumber = 10, text = "I got a yellow ball!", se = "fanfare",continuation = false}},
    { "OnClickBirdGround", new TapTextSettingBase(){roomNumber = 10, text = "It seems that the chicks fell from the nest", se = "chick",continuation = false}},
    { "OnClickBirdTree", new TapTextSettingBase(){roomNumber = 10, text = "Parent bird is worried and watching chicks", se = "",continuation = false}},
    { "OnClickBirdFamily", new TapTextSettingBase(){roomNumber = 10, text = "To be pleased",        se = "",continuation = false}},
    { "GetItemKey", new TapTextSettingBase(){roomNumber = 11, text = "I got the key!",              se = "item_get",continuation = false}},
    { "GetItemDriver", new TapTextSettingBase(){roomNumber = 11, text = "I got a driver!",          se = "item_get",continuation = false}},
    { "GetItemFlower", new TapTextSettingBase(){roomNumber = 11, text = "I got a flower of gold!",  se = "item_get",continuation = false}},
    { "GetItemHolyWater", new TapTextSettingBase(){roomNumber = 11, text = "I got holy water!",     se = "item_get",continuation = false}},
    { "UseItemBlackBallGodBefore", new TapTextSettingBase(){roomNumber = 11, text = "I can pay naughty", se = "",continuation = false}},
    { "UseItemBlackBallGod", new TapTextSettingBase(){roomNumber = 11, text = "Please",              se = "",continuation = false}},
    { "UseItemBlackBallGodAfter", new TapTextSettingBase(){roomNumber = 11, text = "I'm tired.",     se = "",continuation = false}},
    { "GetItemBlueBall", new TapTextSettingBase(){roomNumber = 11, text = "I got a blue ball!",     se = "fanfare",continuation = false}},
    { "OnClickWhiteCatR3", new TapTextSettingBase(){roomNumber = 3, text = "I'm scared",            se = "",continuation = false}},
    { "OnClickWhiteCatR3After", new TapTextSettingBase(){roomNumber = 3, text = "I thought I was going to die", se = "",continuation = false}},
    { "OnClickWhiteCatR5", new TapTextSettingBase(){roomNumber = 5, text = "The river can not cross", se = "",continuation = false}},
    { "OnClickWhiteCatR5After", new TapTextSettingBase(){roomNumber = 5, text = "I got to proceed", se = "",continuation = false}},
    { "OnClickWhiteCatR7", new TapTextSettingBase(){roomNumber = 7, text = "It is serious",         se = "",continuation = false}},
    { "OnClickWhiteCatR7After", new TapTextSettingBase(){roomNumber = 7, text = "Oh good",          se = "",continuation = false}},
    { "OnClickWhiteCatR9", new TapTextSettingBase(){roomNumber = 9, text = "What is here",          se = "",continuation = false}}
    };

    /// <summary>
    /// Chinese table, reached for every language value other than the two exact strings tested in
    /// GetTapTextData. It has the same keys and continuation flags as the Japanese table. For
    /// example, OnClickWitchCatFirst continues to Continuation1 and then Continuation2, where the
    /// flag is false and the chain ends.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting_Chinese = new Dictionary<string, TapTextSettingBase>()
    {
    { "QuestClear", new TapTextSettingBase(){roomNumber = 0, text = "正确喵",         se = "answer",continuation = false}},
    { "QuestFailure", new TapTextSettingBase(){roomNumber = 0, text = "错了喵",           se = "hazure",continuation = false}},
    { "GetItemBlackBall", new TapTextSettingBase(){roomNumber = 1, text = "得到了黑色的玉！", se = "item_get",continuation = false}},
    { "OnClickLake", new TapTextSettingBase(){roomNumber = 2, text = "好大一个湖",           se = "",continuation = false}},
    { "UseItemFishingRodLake", new TapTextSettingBase(){roomNumber = 2, text = "恐龙出现啦！", se = "Dragon",continuation = false}},
    { "GetItemShovel", new TapTextSettingBase(){roomNumber = 3, text = "得到了小铲子！", se = "item_get",continuation = false}},
    { "UseItemDriverBefore", new TapTextSettingBase(){roomNumber = 3, text = "被螺丝牢牢的固定着", se = "",continuation = false}},
    { "GetItemPlantSeeds", new TapTextSettingBase(){roomNumber = 3, text = "得到了不明的种子！", se = "item_get",continuation = false}},
    { "GetItemBellBefore", new TapTextSettingBase(){roomNumber = 4, text = "这里埋着什么吗？", se = "",continuation = false}},
    { "UseItemBellBefore", new TapTextSettingBase(){roomNumber = 4, text = "好像没有门铃啊", se = "",continuation = false}},
    { "GetItemFishingRod", new TapTextSettingBase(){roomNumber = 4, text = "得到了钓鱼竿！", se = "item_get",continuation = false}},
    { "UseItemKeyBefore", new TapTextSettingBase(){roomNumber = 4, text = "上锁了", se = "",continuation = false}},
    { "UseItemKey", new TapTextSettingBase(){roomNumber = 4, text = "锁开了", se = "key_open",continuation = false}},
    { "GetItemNutrient", new TapTextSettingBase(){roomNumber = 4, text = "得到了营养剂！", se = "item_get",continuation = false}},
    { "OnClickDoor", new TapTextSettingBase(){roomNumber = 4, text = "好像关门了喵", se = "",continuation = false}},
    { "OnClickSanyako1", new TapTextSettingBase(){roomNumber = 4, text = "家主现在不在家、摇响门铃就会回来了喵～", se = "",continuation = false}},
    { "OnClickSanyako2", new TapTextSettingBase(){roomNumber = 4, text = "我住在井里喵", se = "",continuation = false}},
    { "UseItemShovelBefore", new TapTextSettingBase(){roomNumber = 4, text = "好像埋着什么东西呢？", se = "",continuation = false}},
    { "GetItemBell", new TapTextSettingBase(){roomNumber = 4, text = "得到了门铃！", se = "item_get",continuation = false}},
    { "GetItemFishBefore", new TapTextSettingBase(){roomNumber = 5, text = "水里好多鱼啊", se = "",continuation = false}},
    { "GetItemFish", new TapTextSettingBase(){roomNumber = 5, text = "得到了新鲜的鱼！", se = "item_get",continuation = false}},
    { "UseItemCucumberBefore", new TapTextSettingBase(){roomNumber = 5, text = "好像想要什么东西的样子", se = "",continuation = false}},
    { "UseItemCucumber", new TapTextSettingBase(){roomNumber = 5, text = "是这个吗？", se = "",continuation = false}},
    { "UseItemCucumberAfter", new TapTextSettingBase(){roomNumber = 5, text = "作为报答，河可以被通过了", se = "",continuation = false}},
    { "OnClickOwl", new TapTextSettingBase(){roomNumber = 5, text = "ho-ho-", se = "",continuation = false}},
    { "GetItemRedBall", new TapTextSettingBase(){roomNumber = 6, text = "得到了红色的玉！", se = "fanfare",continuation = false}},
    { "OnClickFighterCat1", new TapTextSettingBase(){roomNumber = 6, text = "只有「生命之水」和「黄金之花」合成的「圣水」才能救我女儿喵", se = "",continuation = false}},
    { "OnClickFighterCat2", new TapTextSettingBase(){roomNumber = 6, text = "谢谢喵！作为报答给你我们村的秘宝！", se = "",continuation = false}},
    { "OnClickFighterCat3", new TapTextSettingBase(){roomNumber = 6, text = "谢谢喵！", se = "",continuation = false}},
    { "UseItemHolyWaterBefore", new TapTextSettingBase(){roomNumber = 7, text = "这只猫生病了，很虚弱的样子", se = "",continuation = false}},
    { "UseItemHolyWaterAfter", new TapTextSettingBase(){roomNumber = 7, text = "谢谢喵！", se = "",continuation = false}},
    { "UseItemTowelBefore", new TapTextSettingBase(){roomNumber = 8, text = "被污泥覆盖着", se = "",continuation = false}},
    { "UseItemRedBall", new TapTextSettingBase(){roomNumber = 8, text = "得到了红色的玉", se = "water_drop",continuation = false}},
    { "UseItemBlueBall", new TapTextSettingBase(){roomNumber = 8, text = "得到了蓝色的玉", se = "water_drop",continuation = false}},
    { "UseItemYellowBall", new TapTextSettingBase(){roomNumber = 8, text = "得到了黄色的玉", se = "water_drop",continuation = false}},
    { "UseItemBlackBall", new TapTextSettingBase(){roomNumber = 8, text = "得到了黑色的玉", se = "water_drop",continuation = false}},
    { "OnClickBossCat", new TapTextSettingBase(){roomNumber = 8, text = "老铁，再帮个忙喵～", se = "",continuation = false}},
    { "OnClickWitchCatFirst", new TapTextSettingBase(){roomNumber = 8, text = "哦呀哦呀，是迷路的猫吗？", se = "",continuation = true}},
    { "OnClickWitchCatFirstContinuation1", new TapTextSettingBase(){roomNumber = 8, text = "想从这个森林出去的话，就给我找来红・黄・蓝，3种颜色的「神圣秘宝」放到这个锅里喵！", se = "",continuation = true}},
    { "OnClickWitchCatFirstContinuation2", new TapTextSettingBase(){roomNumber = 8, text = "只要你满足了我的愿望我就帮你出去喵！", se = "",continuation = false}},
    { "OnClickWitchCat", new TapTextSettingBase(){roomNumber = 8, text = "想从这个森林出去的话，就把红・黄・蓝，3种颜色的「神圣秘宝」放到这个锅里喵！！", se = "",continuation = false}},
    { "PodAnimationText", new TapTextSettingBase(){roomNumber = 8, text = "哦哦！这样我常年追求的秘传的蘸酱料终于完成了喵！谢谢喵！", se = "",continuation = true}},
    { "PodAnimationTextContinuation1", new TapTextSettingBase(){roomNumber = 8, text = "作为报答，我给你在外面准备了个钢铁的摇篮。", se = "",continuation = true}},
    { "PodAnimationTextContinuation2", new TapTextSettingBase(){roomNumber = 8, text = "还有，那边的大猫也一起带走吧喵！", se = "",continuation = false}},
    { "UseItemThreeBall", new TapTextSettingBase(){roomNumber = 8, text = "快走吧喵！", se = "",continuation = false}},
    { "GetItemTowel", new TapTextSettingBase(){roomNumber = 9, text = "得到了毛巾！", se = "item_get",continuation = false}},
    { "GetItemCucumber", new TapTextSettingBase(){roomNumber = 9, text = "得到了黄瓜！", se = "item_get",continuation = false}},
    { "GetItemLifeWater", new TapTextSettingBase(){roomNumber = 9, text = "得到了生命之水！", se = "item_get",continuation = false}},
    { "GetItemMouthWash", new TapTextSettingBase(){roomNumber = 9, text = "得到了漱口液", se = "item_get",continuation = false}},
    { "UseItemSeed", new TapTextSettingBase(){roomNumber = 10, text = "种下了种子", se = "Dig_in",continuation = false}},
    { "UseItemShovel_Soil", new TapTextSettingBase(){roomNumber = 10, text = "看起来柔软的土壤", se = "",continuation = false}},
    { "UseItemNutrient", new TapTextSettingBase(){roomNumber = 10, text = "变大吧～", se = "holy",continuation = false}},
    { "GetItemYellowBall", new TapTextSettingBase(){roomNumber = 10, text = "得到了黄色的玉", se = "fanfare",continuation = false}},
    { "OnClickBirdGround", new TapTextSettingBase(){roomNumber = 10, text = "从鸟巢里掉出来了", se = "chick",continuation = false}},
    { "OnClickBirdTree", new TapTextSettingBase(){roomNumber = 10, text = "母鸟担心的看向这边", se = "",continuation = false}},
    { "OnClickBirdFamily", new TapTextSettingBase(){roomNumber = 10, text = "看起来很高兴", se = "",continuation = false}},
    { "GetItemKey", new TapTextSettingBase(){roomNumber = 11, text = "得到了钥匙", se = "item_get",continuation = false}},
    { "GetItemDriver", new TapTextSettingBase(){roomNumber = 11, text = "得到了螺丝刀", se = "item_get",continuation = false}},
    { "GetItemFlower", new TapTextSettingBase(){roomNumber = 11, text = "得到了黄金之花！", se = "item_get",continuation = false}},
    { "GetItemHolyWater", new TapTextSettingBase(){roomNumber = 11, text = "得到了圣水！", se = "item_get",continuation = false}},
    { "UseItemBlackBallGodBefore", new TapTextSettingBase(){roomNumber = 11, text = "我可以除去邪气。有困难就来找我喵", se = "",continuation = false}},
    { "UseItemBlackBallGod", new TapTextSettingBase(){roomNumber = 11, text = "拜托了喵～！", se = "",continuation = false}},
    { "UseItemBlackBallGodAfter", new TapTextSettingBase(){roomNumber = 11, text = "辛苦了喵～", se = "",continuation = false}},
    { "GetItemBlueBall", new TapTextSettingBase(){roomNumber = 11, text = "得到了蓝色的玉！", se = "fanfare",continuation = false}},
    { "OnClickWhiteCatR3", new TapTextSettingBase(){roomNumber = 3, text = "好、好可怕喵～", se = "",continuation = false}},
    { "OnClickWhiteCatR3After", new TapTextSettingBase(){roomNumber = 3, text = "还以为要死了喵・・・", se = "",continuation = false}},
    { "OnClickWhiteCatR5", new TapTextSettingBase(){roomNumber = 5, text = "过不去啊喵・・・", se = "",continuation = false}},
    { "OnClickWhiteCatR5After", new TapTextSettingBase(){roomNumber = 5, text = "这样就能过去了喵", se = "",continuation = false}},
    { "OnClickWhiteCatR7", new TapTextSettingBase(){roomNumber = 7, text = "不好了喵", se = "",continuation = false}},
    { "OnClickWhiteCatR7After", new TapTextSettingBase(){roomNumber = 7, text = "太好了喵", se = "",continuation = false}},
    { "OnClickWhiteCatR9", new TapTextSettingBase(){roomNumber = 9, text = "这里有啥喵？", se = "",continuation = false}}
    };

    /// <summary>
    /// Returns a new object filled from the active language's entry for textID. The language is
    /// chosen again on every call from Initializer.language, so a change to that value affects the
    /// next lookup without rebuilding anything. The method only copies data: showing the text,
    /// playing the sound and following continuation chains all happen in the caller. An unknown key
    /// throws instead of returning null or an empty entry, so every textID passed in must exist in
    /// the table for the current language.
    /// </summary>
    public TapTextSettingBase GetTapTextData(string textID)
    {
        // A fresh object is built on every call and the table's own TapTextSettingBase instances
        // are never returned. A caller can therefore change the returned text or flags without
        // altering the shared table entry that later lookups read.
        TapTextSettingBase tapTextBase = new TapTextSettingBase();
        // Table entries never set id, so only objects made here carry one. It is assigned before
        // the lookup, but if the lookup throws, the half-filled object is dropped and never
        // reaches the caller.
        tapTextBase.id = textID;

        // The == operator on strings is an ordinal, case-sensitive comparison. "japanese" in lower
        // case or a null language does not match and does not throw; it falls through to the
        // Chinese branch.
        if (Initializer.language == "Japanese")
        {
            // The Dictionary indexer throws KeyNotFoundException for an ID not in this table and
            // ArgumentNullException when textID is null. The same key is looked up once for each
            // of the four fields, and the first lookup is the one that throws.
            tapTextBase.roomNumber = tapTextSetting[textID].roomNumber;
            // Text is copied as stored. The tables hold no formatting placeholders, so nothing is
            // substituted at this point.
            tapTextBase.text = tapTextSetting[textID].text;
            // Sound names repeat across entries. For example, GetItem entries mostly use
            // "item_get", the red, yellow and blue ball pickups use "fanfare", and putting a ball
            // in the pot uses "water_drop". The name is passed through unchecked, so a misspelled
            // name is returned exactly as written.
            tapTextBase.se = tapTextSetting[textID].se;
            // When this is true, the caller is expected to request the entry whose key adds the
            // next ContinuationN suffix. For example, PodAnimationText is true,
            // PodAnimationTextContinuation1 is true, and PodAnimationTextContinuation2 is false,
            // which ends the chain.
            tapTextBase.continuation = tapTextSetting[textID].continuation;
        }
        else if(Initializer.language == "English")
        {
            // Same four-field copy from the English table. Worked example:
            // GetTapTextData("OnClickWitchCat") returns continuation true in this branch but false
            // in the other two. The same tap therefore needs a second lookup of
            // OnClickWitchCatContinuation1 in English and only one lookup in Japanese or Chinese.
            tapTextBase.roomNumber = tapTextSetting_Overseas[textID].roomNumber;
            // English lines are sometimes split into more entries than the other languages use, as
            // the extra FighterCat and WitchCat continuation keys show. A single ID can therefore
            // stand for only part of a sentence here.
            tapTextBase.text = tapTextSetting_Overseas[textID].text;
            // Across the three tables, the same key uses the same sound name, so the effect that
            // plays does not depend on the language.
            tapTextBase.se = tapTextSetting_Overseas[textID].se;
            // This flag, rather than the key name, decides whether a chain continues. Adding a
            // ContinuationN entry has no effect unless the entry before it is switched to true.
            tapTextBase.continuation = tapTextSetting_Overseas[textID].continuation;
        }
        else
        {
            // Default branch for any language value that is neither "Japanese" nor "English",
            // including null, an empty string or a different spelling. Such a value silently
            // produces Chinese text.
            tapTextBase.roomNumber = tapTextSetting_Chinese[textID].roomNumber;
            // Like the Japanese table, this one has no FighterCat or WitchCat continuation keys,
            // so a chain started from English data cannot be continued here.
            tapTextBase.text = tapTextSetting_Chinese[textID].text;
            // The sound name is copied unchanged, just as in the other branches.
            tapTextBase.se = tapTextSetting_Chinese[textID].se;
            // The flags match the Japanese table entry for entry, so chain lengths in this branch
            // are the same as in Japanese.
            tapTextBase.continuation = tapTextSetting_Chinese[textID].continuation;
        }

        // The returned object shares nothing with the tables that a caller could change. Its id,
        // roomNumber and continuation fields are its own values, and its strings are immutable.
        return tapTextBase;
    }
}

/// <summary>
/// タップテキストの入れ物。GetTapTextData がテーブルの値を写して返す。
/// </summary>
public class TapTextSettingBase
{
    /// <summary>
    /// Null in every table entry. Only objects returned by GetTapTextData set it, and they set it
    /// to the key that was requested.
    /// </summary>
    public string id;//テキストID（GetTapTextDataで入る）
    /// <summary>
    /// The value 0 is used only by QuestClear and QuestFailure. Every other entry uses a number
    /// from 1 to 11, and the same number can appear in several entries.
    /// </summary>
    public int roomNumber;//部屋番号
    public string text;//表示する文章
    /// <summary>
    /// A name passed on to whatever plays the sound, for example "item_get" or "Dragon". This class
    /// does not check it.
    /// </summary>
    public string se;//再生する効果音
    /// <summary>
    /// Defaults to false, which is also the value of most entries. When it is true, the table holds
    /// another entry under the same key with a ContinuationN suffix.
    /// </summary>
    public bool continuation;//続きのテキストがあるか
}
