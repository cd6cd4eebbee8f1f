/*
 * ItemSetting keeps three built-in tables of item definitions keyed by IDs 1 to 18, one each for
 * Japanese, English and Chinese, plus two sprite arrays filled in the Unity Inspector. GetItemData
 * reads the static Initializer.language and picks the matching table; any value other than
 * "Japanese" or "English" falls through to the Chinese table. It then copies that entry's fields
 * into a new ItemSettingBase, together with the sprites at the same index. The three tables share
 * IDs, numbers and synthesis data and differ only in itemName, so images and combination rules
 * stay the same in every language.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The dictionaries are public fields with inline initializers, but Unity does not serialize
/// Dictionary, so their contents always come from the code below rather than from the Inspector.
/// Only the two sprite arrays are set from the scene.
/// </summary>
public class ItemSetting : MonoBehaviour
{

	/// <summary>
	/// GetItemData indexes this array directly by item ID, not by ID minus one, so element 0 is
	/// never read. The array needs at least 19 elements to cover ID 18, or an
	/// IndexOutOfRangeException is thrown.
	/// </summary>
	public Sprite[] itemSP;//アイテム画像のSpriteを入れる
	/// <summary>
	/// Indexed the same way as itemSP, so element n must be the pickup image for item n and the
	/// array also needs at least 19 elements.
	/// </summary>
	public Sprite[] itemGetSP;//アイテムゲット画像のSpriteを入れる

	//アイテム設定用のデータベース
	public Dictionary<int, ItemSettingBase> itemSetting = new Dictionary<int, ItemSettingBase>{//設定用のDictionaryを作る。
		{1, new ItemSettingBase () {//(ID, 作ったデータベースの入れ物)
			itemNumber = 1,
			itemName = "鈴",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{2, new ItemSettingBase () {
			itemNumber = 2,
			itemName = "タオル",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{3, new ItemSettingBase () {
			itemNumber = 3,
			itemName = "釣竿",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{4, new ItemSettingBase () {
			itemNumber = 4,
			itemName = "魚",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{5, new ItemSettingBase () {
			itemNumber = 5,
			itemName = "キュウリ",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{6, new ItemSettingBase () {
			itemNumber = 6,
			itemName = "命の水",
			itemText = "",
			face = "",
			isSynthesis = true,
			synthesisNumber = 14,
			completionNumber = 15,
		} },
		{7, new ItemSettingBase () {
			itemNumber = 7,
			itemName = "ドライバー",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{8, new ItemSettingBase () {
			itemNumber = 8,
			itemName = "植物の種",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{9, new ItemSettingBase () {
			itemNumber = 9,
			itemName = "モンニャミン",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{10, new ItemSettingBase () {
			itemNumber = 10,
			itemName = "鍵",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{11, new ItemSettingBase () {
			itemNumber = 11,
			itemName = "黒色の玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{12, new ItemSettingBase () {
			itemNumber = 12,
			itemName = "栄養剤",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{13, new ItemSettingBase () {
			itemNumber = 13,
			itemName = "黄色の玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{14, new ItemSettingBase () {
			itemNumber = 14,
			itemName = "金の花",
			itemText = "",
			face = "",
			isSynthesis = true,
			synthesisNumber = 6,
			completionNumber = 15,
		} },
		{15, new ItemSettingBase () {
			itemNumber = 15,
			itemName = "聖水",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{16, new ItemSettingBase () {
			itemNumber = 16,
			itemName = "赤色の玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{17, new ItemSettingBase () {
			itemNumber = 17,
			itemName = "青色の玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{18, new ItemSettingBase () {
			itemNumber = 18,
			itemName = "スコップ",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
	};

	//アイテム設定用のデータベース
	public Dictionary<int, ItemSettingBase> itemSetting_Overseas = new Dictionary<int, ItemSettingBase>{//設定用のDictionaryを作る。
		{1, new ItemSettingBase () {//(ID, 作ったデータベースの入れ物)
			itemNumber = 1,
			itemName = "Bell",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{2, new ItemSettingBase () {
			itemNumber = 2,
			itemName = "Towel",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{3, new ItemSettingBase () {
			itemNumber = 3,
			itemName = "Fishing rod",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{4, new ItemSettingBase () {
			itemNumber = 4,
			itemName = "Fish",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{5, new ItemSettingBase () {
			itemNumber = 5,
			itemName = "Cucumber",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{6, new ItemSettingBase () {
			itemNumber = 6,
			itemName = "Water of life",
			itemText = "",
			face = "",
			isSynthesis = true,
			synthesisNumber = 14,
			completionNumber = 15,
		} },
		{7, new ItemSettingBase () {
			itemNumber = 7,
			itemName = "Driver",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{8, new ItemSettingBase () {
			itemNumber = 8,
			itemName = "Plant seeds",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{9, new ItemSettingBase () {
			itemNumber = 9,
			itemName = "Mouth wash",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{10, new ItemSettingBase () {
			itemNumber = 10,
			itemName = "Key",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{11, new ItemSettingBase () {
			itemNumber = 11,
			itemName = "Black ball",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{12, new ItemSettingBase () {
			itemNumber = 12,
			itemName = "Nutrient",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{13, new ItemSettingBase () {
			itemNumber = 13,
			itemName = "Yellow ball",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{14, new ItemSettingBase () {
			itemNumber = 14,
			itemName = "Gold flower",
			itemText = "",
			face = "",
			isSynthesis = true,
			synthesisNumber = 6,
			completionNumber = 15,
		} },
		{15, new ItemSettingBase () {
			itemNumber = 15,
			itemName = "Holy water",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{16, new ItemSettingBase () {
			itemNumber = 16,
			itemName = "Red ball",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{17, new ItemSettingBase () {
			itemNumber = 17,
			itemName = "Blue ball",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{18, new ItemSettingBase () {
			itemNumber = 18,
			itemName = "Shovel",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
	};

	//アイテム設定用のデータベース
	public Dictionary<int, ItemSettingBase> itemSetting_Chinese = new Dictionary<int, ItemSettingBase>{//設定用のDictionaryを作る。
		{1, new ItemSettingBase () {//(ID, 作ったデータベースの入れ物)
			itemNumber = 1,
			itemName = "铃铛",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{2, new ItemSettingBase () {
			itemNumber = 2,
			itemName = "毛巾",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{3, new ItemSettingBase () {
			itemNumber = 3,
			itemName = "钓鱼竿",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{4, new ItemSettingBase () {
			itemNumber = 4,
			itemName = "鱼",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{5, new ItemSettingBase () {
			itemNumber = 5,
			itemName = "黄瓜",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{6, new ItemSettingBase () {
			itemNumber = 6,
			itemName = "生命之水",
			itemText = "",
			face = "",
			isSynthesis = true,
			synthesisNumber = 14,
			completionNumber = 15,
		} },
		{7, new ItemSettingBase () {
			itemNumber = 7,
			itemName = "螺丝刀",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{8, new ItemSettingBase () {
			itemNumber = 8,
			itemName = "种子",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{9, new ItemSettingBase () {
			itemNumber = 9,
			itemName = "漱口液",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{10, new ItemSettingBase () {
			itemNumber = 10,
			itemName = "钥匙",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{11, new ItemSettingBase () {
			itemNumber = 11,
			itemName = "黑色的玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{12, new ItemSettingBase () {
			itemNumber = 12,
			itemName = "营养剂",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{13, new ItemSettingBase () {
			itemNumber = 13,
			itemName = "黄色的玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{14, new ItemSettingBase () {
			itemNumber = 14,
			itemName = "黄金之花",
			itemText = "",
			face = "",
			isSynthesis = true,
			synthesisNumber = 6,
			completionNumber = 15,
		} },
		{15, new ItemSettingBase () {
			itemNumber = 15,
			itemName = "圣水",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{16, new ItemSettingBase () {
			itemNumber = 16,
			itemName = "红色的玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{17, new ItemSettingBase () {
			itemNumber = 17,
			itemName = "蓝色的玉",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
		{18, new ItemSettingBase () {
			itemNumber = 18,
			itemName = "小铲子",
			itemText = "",
			face = "",
			isSynthesis = false,
			synthesisNumber = -1,
			completionNumber = -1,
		} },
	};

	//アイテム情報を作る関数
	//作るアイテムIDを引数に指定する
	public ItemSettingBase GetItemData(int itemID)
	{
		// A fresh object is built on each call, so a caller may change the result without touching
		// the shared tables. For an ID outside 1 to 18, the dictionary indexer throws
		// KeyNotFoundException before anything is returned.
		ItemSettingBase itemData = new ItemSettingBase ();//作ったアイテム情報を入れる入れ物を作る
		// The comparison is an exact, case-sensitive string match, so "japanese" would not select
		// this branch and would fall to the Chinese table.
		if (Initializer.language == "Japanese") {
			// In every table, itemNumber equals its dictionary key, so ID 6 yields itemNumber 6.
			itemData.itemNumber = itemSetting [itemID].itemNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.itemName = itemSetting [itemID].itemName;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.itemText = itemSetting [itemID].itemText;//指定されたアイテム情報で作った入れ物に情報を入れる。
			// The sprites come from the shared arrays, not from the tables, which hold no images.
			// All three language branches therefore show the same pictures for an ID.
			itemData.itemImage = itemSP [itemID];//指定されたアイテム画像の名前で作った入れ物に情報を入れる。
			itemData.itemGetImage = itemGetSP [itemID];//指定されたアイテム画像の名前で作った入れ物に情報を入れる。
			// Every entry in all three tables sets face to an empty string, so this copy never
			// carries a per-item expression.
			itemData.face = itemSetting [itemID].face;//指定されたアイテム情報で作った入れ物に情報を入れる。
			// Only IDs 6 and 14 set this to true in the tables; every other item returns false.
			itemData.isSynthesis = itemSetting [itemID].isSynthesis;//指定されたアイテム情報で作った入れ物に情報を入れる。
			// This is -1 when the item has no partner. For ID 6 it is 14, and for ID 14 it is 6,
			// so the two items name each other.
			itemData.synthesisNumber = itemSetting [itemID].synthesisNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
			// For both 6 and 14 the result is 15, so combining from either side gives the same
			// item. The entry for 15 itself has no synthesis data.
			itemData.completionNumber = itemSetting [itemID].completionNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
		} else if (Initializer.language == "English") {
			// This branch takes the same field values from itemSetting_Overseas, whose entries
			// differ from the Japanese table only in itemName. A change to the numbers or the
			// synthesis pairs must be made in all three tables to stay consistent.
			itemData.itemNumber = itemSetting_Overseas [itemID].itemNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.itemName = itemSetting_Overseas [itemID].itemName;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.itemText = itemSetting_Overseas [itemID].itemText;//指定されたアイテム情報で作った入れ物に情報を入れる。
			// Same shared sprite arrays and the same direct ID indexing as the Japanese branch.
			itemData.itemImage = itemSP [itemID];//指定されたアイテム画像の名前で作った入れ物に情報を入れる。
			itemData.itemGetImage = itemGetSP [itemID];//指定されたアイテム画像の名前で作った入れ物に情報を入れる。
			itemData.face = itemSetting_Overseas [itemID].face;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.isSynthesis = itemSetting_Overseas [itemID].isSynthesis;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.synthesisNumber = itemSetting_Overseas [itemID].synthesisNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.completionNumber = itemSetting_Overseas [itemID].completionNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
		} else {
			// This branch is reached for any language value other than the two checked above,
			// including null. A new language added to Initializer would show Chinese names unless
			// another branch is added.
			itemData.itemNumber = itemSetting_Chinese [itemID].itemNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.itemName = itemSetting_Chinese [itemID].itemName;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.itemText = itemSetting_Chinese [itemID].itemText;//指定されたアイテム情報で作った入れ物に情報を入れる。
			// Images are again taken from the shared arrays, so they do not depend on the language
			// chosen.
			itemData.itemImage = itemSP [itemID];//指定されたアイテム画像の名前で作った入れ物に情報を入れる。
			itemData.itemGetImage = itemGetSP [itemID];//指定されたアイテム画像の名前で作った入れ物に情報を入れる。
			itemData.face = itemSetting_Chinese [itemID].face;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.isSynthesis = itemSetting_Chinese [itemID].isSynthesis;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.synthesisNumber = itemSetting_Chinese [itemID].synthesisNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
			itemData.completionNumber = itemSetting_Chinese [itemID].completionNumber;//指定されたアイテム情報で作った入れ物に情報を入れる。
		}
		// Each field has been set from one table only, so the result never mixes languages within
		// a single item.
		return itemData;//作った入れ物を返す事で値が入っている状態を出力する。
	}
}

/// <summary>
/// This is a plain data holder, not a MonoBehaviour. It has no constructor, so unset fields keep
/// their defaults of null, false or 0 until GetItemData or a table initializer assigns them.
/// </summary>
public class ItemSettingBase//アイテムの入れ物のクラスを作る
{
	/// <summary>
	/// In the tables this always equals the dictionary key used to look the item up.
	/// </summary>
	public int itemNumber;//番号（表示順）
	public string itemName;//アイテム名
	public string itemText;//アイテム説明文
	/// <summary>
	/// None of the table entries set this field, so only objects returned by GetItemData carry an
	/// image.
	/// </summary>
	public Sprite itemImage;//アイテム画像
	/// <summary>
	/// Like itemImage, this is filled only by GetItemData from itemGetSP.
	/// </summary>
	public Sprite itemGetImage;//アイテムゲット画像
	/// <summary>
	/// Every shown entry sets this to an empty string.
	/// </summary>
	public string face;//表示表情差分
	/// <summary>
	/// When this is false, synthesisNumber and completionNumber are -1 in the tables.
	/// </summary>
	public bool isSynthesis;//合成ボタンの有無
	/// <summary>
	/// This holds the item ID of the partner item, or -1 when there is none. The IDs 6 and 14 refer
	/// to each other.
	/// </summary>
	public int synthesisNumber;//合成に必要なアイテムの番号
	/// <summary>
	/// This holds the item ID of the result, or -1 when there is none. The value 15 is shared by
	/// both combinable items.
	/// </summary>
	public int completionNumber;//合成ボタンを押した後に貰えるアイテムの番号
}
