/*
 * Holds the puzzle hints for three languages as static tables keyed by hint number, and picks one
 * table by comparing the static Initializer.language string. Each table maps the numbers 1 to 14
 * to a HintSettingBase with a title, a short hint and a fuller hint. GetHintData returns one hint
 * as a fresh copy, and GetHintDataList returns one page of up to seven hints. GetMaxPage gives how
 * many such pages exist, so a caller can ask for the page count and then request pages 1 through
 * that count. No method here changes the tables after they are built.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Its instance methods use no per-instance state, so every instance reads the same static tables.
/// </summary>
public class HintSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese hints, keyed 1 to 14 with no gaps. GetHintDataList depends on keys running
    /// contiguously from 1, and GetMaxPage counts only this table, so the other two tables have to
    /// keep the same keys for paging to match.
    /// </summary>
    static Dictionary<int, HintSettingBase> hintSetting = new Dictionary<int, HintSettingBase>()
        {
            {1, new HintSettingBase{
                    hintTitle = "魔女の家に入る方法",
                    hintDetail = "呼び鈴がないみたいです。",
                    hintMoreDetail = "切株の横に「スコップ」が落ちています。ニンジン畑で土が盛り上がっている場所をスコップで3回掘ります。「鈴」が埋まっているので、ドア横のフックに使いましょう。"
                }
            },
            {2, new HintSettingBase{
                    hintTitle = "物置の謎",
                    hintDetail = "魔女の家にある植木鉢が汚れています。汚れを拭けるものがないか探してみましょう。",
                    hintMoreDetail = "洗面台の横にある「タオル」を入手して植木鉢に使用すると、赤・黄・青のマークが出てきます。物置の鍵のボタンを植木鉢の木の高さ順に黄・赤・青に合わせましょう。"
                }
            },
            {3, new HintSettingBase{
                    hintTitle = "クマを追い払う方法",
                    hintDetail = "クマの好物があれば追い払えるかもしれません。",
                    hintMoreDetail = "物置の釣り竿で川の魚を釣りましょう。クマとの戦闘画面でアイテムの「魚」をクマに使いましょう。"
                }
            },
            {4, new HintSettingBase{
                    hintTitle = "冷蔵庫の謎",
                    hintDetail = "テントの中にある絵がヒントです。",
                    hintMoreDetail = "壁の絵の斧の向きに合わせてボタンに色をつけます。\n答えは左・左・右・左。"
                }
            },
            {5, new HintSettingBase{
                    hintTitle = "川を渡る方法",
                    hintDetail = "河童がキュウリを欲しがってるみたいです。",
                    hintMoreDetail = "冷蔵庫に入ってるプリンを食べると奥にある「キュウリ」が取れるようになります。河童にあげましょう。"
                }
            },
            {6, new HintSettingBase{
                    hintTitle = "石碑の花の謎",
                    hintDetail = "花がいろんな場所で咲いています。数えてみましょう。",
                    hintMoreDetail = "咲いていた花の数だけ花びらに色をつけます。\n答えは赤４・青2・黄5・紫1。"
                }
            },
            {7, new HintSettingBase{
                    hintTitle = "赤色の玉の取り方",
                    hintDetail = "テントの中の猫を助ける必要があります。",
                    hintMoreDetail = "冷蔵庫にある「命の水」と、花の謎を解くと手に入る「金の花」を合成して聖水を作りましょう。"
                }
            },
            {8, new HintSettingBase{
                    hintTitle = "切株のネジの外し方",
                    hintDetail = "ドライバーが必要になります。ドライバーの持ち手部分は木製で、どこかに刺さっています。",
                    hintMoreDetail = "猫仙人の傍の枯れ木に刺さっています。"
                }
            },
            {9, new HintSettingBase{
                    hintTitle = "物置の箱の開け方",
                    hintDetail = "カギが森のどこかに落ちています。探してみましょう。",
                    hintMoreDetail = "猫仙人の傍の枯れ木の中にカギが落ちています"
                }
            },
            {10, new HintSettingBase{
                    hintTitle = "ひな鳥を助ける方法",
                    hintDetail = "高い所まで登れるものが必要です。魔女猫の後ろにある壁紙にヒントがあります。ランプの下の壁紙です。",
                    hintMoreDetail = "ひな鳥の横の地面を「スコップ」で3回掘り、切株から手に入れた「植物の種」を使います。埋めた種に物置で手に入れた「栄養剤」を使いましょう。"
                }
            },
            {11, new HintSettingBase{
                    hintTitle = "湖の黒い影",
                    hintDetail = "湖をよく見ると黒い影があります。何か釣れるかも？",
                    hintMoreDetail = "黒い影に「釣り竿」を使用すると湖から恐竜がでてきます。"
                }
            },
            {12, new HintSettingBase{
                    hintTitle = "洗面所の謎",
                    hintDetail = "川をよく観察してみましょう。",
                    hintMoreDetail = "川に浮いている浮草の形がヒントになります。\n答えは上から右上・左上・左下・右。"
                }
            },
            {13, new HintSettingBase{
                    hintTitle = "虫歯菌を倒す方法",
                    hintDetail = "口の中を清潔にすれば虫歯菌を倒せます。",
                    hintMoreDetail = "洗面所の謎を解いて手に入れた「モンニャミン」を虫歯菌に使用しましょう。"
                }
            },
            {14, new HintSettingBase{
                    hintTitle = "脱出の仕方",
                    hintDetail = "「赤・青・黄」3つの秘宝を魔女の壺の中に入れます。青色の玉は、黒色の玉をどこかで使うと手に入ります。",
                    hintMoreDetail = "「赤色の玉」は猫族の村の像、「黄色の玉」は鳥の巣の中「青色の玉」は黒い玉を猫仙人に使うと手に入ります。黒い玉のまま壺に入れると失敗するので注意。"
                }
            }
        };

    //英語版のヒント
    static Dictionary<int, HintSettingBase> hintSetting_Overseas = new Dictionary<int, HintSettingBase>()
        {
            {1, new HintSettingBase{
                    hintTitle = "How to enter the house",
                    hintDetail = "There is no doorbell on the door.",
                    hintMoreDetail = "'Shovel' is falling next to the stub.Dig in the scoop of the carrot field soil three times."
                }
            },
            {2, new HintSettingBase{
                    hintTitle = "Mystery of the shelf",
                    hintDetail = "The potted of the witch's house is dirty. Let's see if there is something to clean the dirt.",
                    hintMoreDetail = "I use it for a towel flowerpot beside a sink.The height of the tree of the flowerpot is the answer. From the top yellow, red, blue."
                }
            },
            {3, new HintSettingBase{
                    hintTitle = "How to eliminate bears",
                    hintDetail = "If you have a favorite of bears you might be able to drive them away.",
                    hintMoreDetail = "Capture a river fish with a fishing rod and give it to a bear."
                }
            },
            {4, new HintSettingBase{
                    hintTitle = "Mystery of refrigerator",
                    hintDetail = "The picture in the tent is a hint.",
                    hintMoreDetail = "Adjust the color of the button according to the orientation of the ax. The answer is left, left, right, left."
                }
            },
            {5, new HintSettingBase{
                    hintTitle = "How to cross the river",
                    hintDetail = "River imp seems to want a cucumber.",
                    hintMoreDetail = "When you eat a pudding in a refrigerator, you will be able to get cucumber."
                }
            },
            {6, new HintSettingBase{
                    hintTitle = "Mystery of the flower",
                    hintDetail = "Let's count the number of flowers.",
                    hintMoreDetail = "The answer is red 4,blue 2,yellow5,purple 1."
                }
            },
            {7, new HintSettingBase{
                    hintTitle = "How to get a red ball",
                    hintDetail = "Let's help the cat in the theme.",
                    hintMoreDetail = "We synthesize 'water of life' in the refrigerator and 'golden flower' available when solving flower mystery."
                }
            },
            {8, new HintSettingBase{
                    hintTitle = "Screw in stump",
                    hintDetail = "A driver is necessary.The handle part of the driver is made of wood and it sticks somewhere.",
                    hintMoreDetail = "It is stuck in a dead tree beside a cat hermit."
                }
            },
            {9, new HintSettingBase{
                    hintTitle = "Box in the storeroom",
                    hintDetail = "The key is falling somewhere in the forest.",
                    hintMoreDetail = "It's a key in a dead tree beside a cat hermit."
                }
            },
            {10, new HintSettingBase{
                    hintTitle = "How to help chicks",
                    hintDetail = "What you can climb high is necessary.There is a hint on the wallpaper behind the witch cat.",
                    hintMoreDetail = "Dig in the ground beside the chicken three times with shovel.Then use it in the order of plant species, nutrient."
                }
            },
            {11, new HintSettingBase{
                    hintTitle = "Mystery of the lake",
                    hintDetail = "When you look closely at the lake, there is a black shadow.",
                    hintMoreDetail = "Dinosaurs come from the lake when you use 'fishing rod' for black shadows."
                }
            },
            {12, new HintSettingBase{
                    hintTitle = "Mystery of the bathroom",
                    hintDetail = "Let's take a close look at the river.",
                    hintMoreDetail = "The flood of the river is a hint.The answer is top right, top left, bottom left, right."
                }
            },
            {13, new HintSettingBase{
                    hintTitle = "How to defeat germs",
                    hintDetail = "Let's clean the inside of the mouth.",
                    hintMoreDetail = "Let's use Mouthwash for germs."
                }
            },
            {14, new HintSettingBase{
                    hintTitle = "How to escape",
                    hintDetail = "Red · blue · yellow' Put three treasure in the witch's pot.",
                    hintMoreDetail = "Red ball is a statue of a cat village.Yellow ball is in the bird's nest.Blue ball is available if you use a black ball for a cat hermit."
                }
            }
        };

    //中国語版のヒント
    static Dictionary<int, HintSettingBase> hintSetting_Chinese = new Dictionary<int, HintSettingBase>()
        {
            {1, new HintSettingBase{
                    hintTitle = "进入魔女之家的方法",
                    hintDetail = "好像缺少门铃哦。",
                    hintMoreDetail = "树墩旁边藏着「小铲子」。在胡萝卜田里土堆起来的地方用「小铲子」挖三下。把埋在里面的「铃铛」挂到门旁边的钩子上去吧。"
                }
            },
            {2, new HintSettingBase{
                    hintTitle = "储物室的秘密",
                    hintDetail = "魔女家里的花盆脏了。去找找看有没有东西可以擦一擦。",
                    hintMoreDetail = "用洗脸池旁边的「毛巾」把花盆擦干净以后，会出现红・黄・蓝的标志。把储物室上的按钮按照花盆里东西高矮的顺序，依次调成黄・红・蓝试一试吧。"
                }
            },
            {3, new HintSettingBase{
                    hintTitle = "赶走熊的方法",
                    hintDetail = "给它喜欢的东西说不定就可以了。",
                    hintMoreDetail = "用在储物室里拿到的钓鱼竿，可以在河里钓到「鱼」。在与熊战斗的画面出现时，把「鱼」给它试试看吧。"
                }
            },
            {4, new HintSettingBase{
                    hintTitle = "冰箱的秘密",
                    hintDetail = "帐篷里的某一幅画里有提示。",
                    hintMoreDetail = "按照墙壁上的画中斧子的朝向，将冰箱上的按钮相同的朝向点亮。\n答案是左・左・右・左。"
                }
            },
            {5, new HintSettingBase{
                    hintTitle = "过河的方法",
                    hintDetail = "河童好像想要黄瓜。",
                    hintMoreDetail = "将冰箱里的补丁吃掉以后，可以拿到挡在后面的「黄瓜」。把它送个河童吧。"
                }
            },
            {6, new HintSettingBase{
                    hintTitle = "石板上花的秘密",
                    hintDetail = "这种角落里都有小花都顽强地绽放着。数一数各有几支吧。",
                    hintMoreDetail = "每种颜色的花各有几支，就在花瓣上点亮几个。\n答案是红4・蓝2・黄5・紫1。"
                }
            },
            {7, new HintSettingBase{
                    hintTitle = "红色的玉的获得方法",
                    hintDetail = "必须要拯救帐篷里的猫。",
                    hintMoreDetail = "冰箱里的「生命之水」和解开花的秘密以后得到的「黄金之花」，两者合成可得圣水。"
                }
            },
            {8, new HintSettingBase{
                    hintTitle = "树桩上的螺丝的打开方法",
                    hintDetail = "必须要用螺丝刀呢。螺丝刀的柄部分是木质的，可能插在哪里哦。",
                    hintMoreDetail = "就插在猫仙人旁边的枯木上。"
                }
            },
            {9, new HintSettingBase{
                    hintTitle = "打开储物室的方法",
                    hintDetail = "钥匙就落在森林里的什么地方。去找一找吧。",
                    hintMoreDetail = "猫仙人旁边的枯木中藏着钥匙"
                }
            },
            {10, new HintSettingBase{
                    hintTitle = "帮助幼鸟的方法",
                    hintDetail = "需要把它送回高高的树上。魔女猫身后的墙壁上的壁纸里有暗示。就是煤油灯下面那张壁纸。",
                    hintMoreDetail = "用「小铲子」在幼鸟旁边的地上挖3次、然后将在树桩那边得到的「种子」放进去。然后再使用储物室那里拿到的「营养剂」试一试吧。"
                }
            },
            {11, new HintSettingBase{
                    hintTitle = "湖中的黑影",
                    hintDetail = "仔细观察湖中，似乎隐藏着黑影。难道可以钓到什么？",
                    hintMoreDetail = "对黑影使用「钓鱼竿」，湖里的恐龙就会出来了。"
                }
            },
            {12, new HintSettingBase{
                    hintTitle = "洗脸池的秘密",
                    hintDetail = "仔细看看流水的河。",
                    hintMoreDetail = "河里漂着的荷叶就是提示哦。\n答案是从上往下:右上・左上・左下・右。"
                }
            },
            {13, new HintSettingBase{
                    hintTitle = "打败牙斑菌的方法",
                    hintDetail = "清洁口腔就能消灭它了。",
                    hintMoreDetail = "洗脸池的秘密解开以后可以拿到「漱口液」，用它来对付牙斑菌吧。"
                }
            },
            {14, new HintSettingBase{
                    hintTitle = "最后逃脱的方法",
                    hintDetail = "将「红・黄・蓝」3个秘宝放入魔女的大锅中。黑色的玉需要想办法才能变成蓝色的玉哦",
                    hintMoreDetail = "「红色的玉」是在猫族村子里的石像上、「黄色的玉」在鸟巢中、「蓝色的玉」要用黑色的玉跟猫仙人交换。注意直接将黑色的玉放入锅中就会GAMEOVE喵~"
                }
            }
        };

    /// <summary>
    /// Returns the title, short hint and fuller hint for one hint number in the current language.
    /// </summary>
    public HintSettingBase GetHintData(int hintID)
    {
        // A new object is filled field by field, so a caller that edits the returned hint leaves
        // the shared table entry unchanged.
        var hintData = new HintSettingBase();

        //言語分の振り分け
        if (Initializer.language == "Japanese")
        {
            // Each lookup uses the Dictionary indexer, so a hintID outside 1 to 14 throws
            // KeyNotFoundException rather than returning an empty hint.
            hintData.hintTitle = hintSetting[hintID].hintTitle;
            hintData.hintDetail = hintSetting[hintID].hintDetail;
            hintData.hintMoreDetail = hintSetting[hintID].hintMoreDetail;
        }
        else if (Initializer.language == "English")
        {
            hintData.hintTitle = hintSetting_Overseas[hintID].hintTitle;
            hintData.hintDetail = hintSetting_Overseas[hintID].hintDetail;
            hintData.hintMoreDetail = hintSetting_Overseas[hintID].hintMoreDetail;
        }
        //中国語
        else
        {
            // Any language string other than "Japanese" or "English", including null, falls
            // through to the Chinese table.
            hintData.hintTitle = hintSetting_Chinese[hintID].hintTitle;
            hintData.hintDetail = hintSetting_Chinese[hintID].hintDetail;
            hintData.hintMoreDetail = hintSetting_Chinese[hintID].hintMoreDetail;
        }

        return hintData;
    }

    /// <summary>
    /// Builds one page of hints for the current language, keyed by their global hint numbers.
    /// </summary>
    public Dictionary<int, HintSettingBase> GetHintDataList(int page)
    {
        // Pages hold seven hints each and are numbered from 1: page 1 starts at key 1, and page 2
        // at 7 * 1 + 1 = 8.
        var startPage = 7 * (page - 1) + 1;
        // Copy of the selected language's table. Its values are the same HintSettingBase objects
        // as in the static table, not copies as in GetHintData, so editing a returned entry
        // changes the table.
        var hintSettingData = new Dictionary<int, HintSettingBase>();

        //言語分の振り分け
        if (Initializer.language == "Japanese")
        {
            foreach (var hintData in hintSetting)
            {
                hintSettingData[hintData.Key] = hintData.Value;
            }
        }
        else if (Initializer.language == "English")
        {
            foreach (var hintData in hintSetting_Overseas)
            {
                hintSettingData[hintData.Key] = hintData.Value;
            }
        }
        //中国語
        else
        {
            foreach (var hintData in hintSetting_Chinese)
            {
                hintSettingData[hintData.Key] = hintData.Value;
            }
        }

        //ページ分の要素数のみ選出
        var result = new Dictionary<int, HintSettingBase>();
        // Takes up to seven keys, from startPage to startPage + 6. For page 2 with 14 hints, i
        // runs from 8 to 14, every key is present, and the page is full.
        for (int i = startPage; i <= startPage + 6; i++)
        {
            // Stops at the first key past the entry count. This works as an end check only because
            // keys run from 1 to Count without gaps. Page 3 starts at 15, which is greater than
            // 14, so it returns an empty dictionary.
            if (i > hintSettingData.Count)
            {
                break;
            }
            // For page 0 or below, startPage is 1 or lower (page 0 gives -6). That value is not
            // past Count, so this lookup throws KeyNotFoundException, and page has to be 1 or
            // more.
            result[i] = hintSettingData[i];
        }
        // Keys keep their global hint numbers, so page 2 returns keys 8 to 14, not 1 to 7.
        return result;
    }

    /// <summary>
    /// Rounds the hint count up to whole pages of seven: 14 gives 14 / 7 = 2 pages, while 15 would
    /// give 15 / 7 + 1 = 3.
    /// </summary>
    public static int GetMaxPage()
    {
        int maxPage;
        //日本語前提
        maxPage = hintSetting.Count;
        if (maxPage % 7 == 0)
        {
            maxPage = maxPage / 7;
        }
        else
        {
            maxPage = maxPage / 7 + 1;
        }
        return maxPage;
    }
}

/// <summary>
/// Data holder for one hint. The fields are public, so anyone holding a reference can change them,
/// including the entries GetHintDataList shares from the static tables.
/// </summary>
public class HintSettingBase
{
    /// <summary>
    /// In the table data the strings go from least to most revealing: hintDetail is a nudge, and
    /// hintMoreDetail names the steps or the answer.
    /// </summary>
    public string hintTitle;
    public string hintDetail;
    public string hintMoreDetail;

    public HintSettingBase()
    {
    }
}
