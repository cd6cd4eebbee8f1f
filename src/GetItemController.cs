/*
 * Runs the item-obtained popup. On activation it finds GameManager and ItemSetting, then shows the
 * sprite and name of gameManager.popItemNumber. When that item can be combined, it makes the image
 * clickable. A click combines the shown item with the selected one only if they are partners: both
 * are removed from GameManager's inventory and the completion item is added.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GetItemController : LayoutController
{
	/// <summary>
	/// This is static, so it is shared by every instance and replaced with
	/// ObjectController.ObjectGO on each activation.
	/// </summary>
	static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	GameManager gameManager;

	ItemSettingBase itemData;
	ItemSetting itemSetting;

	Image itemImage;
	TMPro.TextMeshProUGUI itemName;
	TMPro.TextMeshProUGUI itemText;

	private int count;

	public void View(int _itemNumber)
	{
	}

	public void Hide()
	{
		// Hide relies on gameManager, so it needs OnActiveLayout to have run first.
		gameManager.GO["TextArea"].SetActive(false);

        Destroy(this.gameObject);
    }


	public override IEnumerator OnActiveLayout()
	{
		//ボタンオブジェクトを登録
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();
		itemImage = popupGO["Item"].GetComponent<Image>();
		itemName = popupGO["ItemName"].GetComponent<TMPro.TextMeshProUGUI>();

		ChangeImage(gameManager.popItemNumber);

		yield return null;
	}

	void ChangeImage(int _itemNumber)
	{
		itemData = itemSetting.GetItemData(_itemNumber);
		// itemGetSP is indexed directly by item number, so that number must be a valid index into
		// it.
		itemImage.sprite = itemSetting.itemGetSP[_itemNumber];
		itemImage.SetNativeSize();
		itemName.text = itemData.itemName;
		if (itemData.isSynthesis)
		{
			AddClickEvent();
		}
	}

	void AddClickEvent()
    {
		var trigger = popupGO["Item"].AddComponent<UnityEngine.EventSystems.EventTrigger>();
		trigger.triggers = new System.Collections.Generic.List<UnityEngine.EventSystems.EventTrigger.Entry>();
		
		var entry = new UnityEngine.EventSystems.EventTrigger.Entry();
		entry.eventID = UnityEngine.EventSystems.EventTriggerType.PointerClick;
		entry.callback.AddListener((x) => { OnClickEvent(); });
		trigger.triggers.Add(entry);
	}

	void OnClickEvent()
    {
		ItemSynthesis();
	}

	void ItemSynthesis()
    {
		// Only the exact partner proceeds: with synthesisNumber 7, a selected item 7 combines and
		// any other selection does nothing.
		if (UserData.selectedItem != itemData.synthesisNumber)
        {
			return;
        }

		// Destroy takes effect later in the frame, so the statements after it still run.
		Hide();

		gameManager.LostItem(itemData.itemNumber);
		gameManager.LostItem(itemData.synthesisNumber);
		gameManager.GetItem(itemData.completionNumber);
		UserData.SetFlag("ItemSynthesis" + itemData.completionNumber + "Get", true);

		//アイテム合成の完了アイテムの画像を指定する
		gameManager.popItemNumber = itemData.completionNumber;

		//ホーリーウォーターの場合追加で場に置く文章を表示
		if(itemData.completionNumber == 15)
        {
			gameManager.ShowTapText("GetItemHolyWater");
        }
	}
}
