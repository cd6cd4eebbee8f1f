/*
 * Drives the game scene. OnActiveLayout collects the objects under CanvasUI, wires the item-bag
 * buttons, may open the tutorial, picks the start room and instantiates its prefab under room.
 * Room controllers such as Room9Controller call back into it to set arrows, hand out items, show
 * tap text and open popups. Inventory lives in UserData: slots 1 to maxItemCount hold item numbers
 * with 0 for empty, ItemCount counts filled slots, ItemMax marks a full bag and selectedItem is
 * the chosen item. The hint and arrow buttons share the isPushReload debounce, which Update
 * clears.
 */
using com.norriria.gameworks;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : LayoutController
{
    /// <summary>
    /// Holds the current room prefab; ChangeRoom destroys its children before adding the next one.
    /// </summary>
    public GameObject room;
    public GameObject detail;
    public GameObject popup;
    /// <summary>
    /// OnActiveLayout wires indexes 1 to maxItemCount, so the array needs at least maxItemCount + 1
    /// entries; element 0 gets no listener there.
    /// </summary>
    public Button[] itemButton;
    /// <summary>
    /// Keys such as Text, TextArea, LeftButton and Item_1 must exist, or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();
    public ItemSetting itemSetting;
    ItemSettingBase itemData;
    public TapTextSetting tapTextSetting;
    public TapTextSettingBase tapTextData;

    TextMeshProUGUI tapTM;

    /// <summary>
    /// While true, bag taps and the hint and arrow buttons are ignored.
    /// </summary>
    public bool isAnimation = false;

    int itemCount = 0;
    /// <summary>
    /// Item number for the next Popup_GetItem, set by GetItem and by a second tap on a selected
    /// slot.
    /// </summary>
    public int popItemNumber = 0;

    /// <summary>
    /// baseId and tapTextCount follow a chain of continued tap texts, looked up as baseId +
    /// Continuation + count.
    /// </summary>
    string baseId = string.Empty;
    int tapTextCount = 0;
    float pastTime = 0.7f;

    //アイテム最大数は６
    int maxItemCount = 6;

    /// <summary>
    /// Static, so it keeps its value across scene loads; once set it stays true until a
    /// GameManager's Update counts pastTime below 0.
    /// </summary>
    public static bool isPushReload = false;
    public override IEnumerator OnActiveLayout()
    {
        UserData.SetFlag("GameStart", true);

        Sound.StopAllSound();
        Sound.PlayBGM("game");

        ObjectController.GetAllGameObject(GameObject.Find("CanvasUI"));
        GO = ObjectController.ObjectGO;

        tapTM = GO["Text"].GetComponent<TextMeshProUGUI>();

        //アイテム数を足す場合は、ここにも
        for (int i = 1; i <= maxItemCount; i++)
        {
            // AddButtonEvent receives i by value, so each listener keeps its own slot number; a
            // lambda capturing i directly would share the loop variable, which ends at
            // maxItemCount + 1.
            AddButtonEvent(itemButton[i], i);
        }

        if (!UserData.GetFlag("TutorialFinish"))
        {
            OpenPopupTutorial();
        }

        // FirstRoom must run before SetRoom, because it decides which room number SetRoom loads.
        FirstRoom();
        SetRoom();
        SetItemBagImage();

        // Once showHintCount reaches GameAdManager.InstCounter an interstitial is shown and the
        // count restarts from 0.
        if(UserData.GetInt("showHintCount") >= GameAdManager.InstCounter)
        {
            SingletonMono<GameAdManager>.Instance.ShowInterstitial();
            UserData.SetInt("showHintCount", 0);
        }
        yield return null;
    }

    void Update()
    {
        if (isPushReload)
        {
            pastTime -= Time.deltaTime;
            if(pastTime < 0)
            {
                pastTime = 0.7f;
                isPushReload = false;
            }
        }

        if (UserData.GetFlag("pause"))
        {
            //ゲームオーバー後のポーズはカウントに含めず
            //ゲーム中のポーズは2回に1回インスタンスを表示
            if(UserData.GetInt("PausedCount") >= 2)
            {
                SingletonMono<GameAdManager>.Instance.ShowInterstitial();
                UserData.SetInt("PausedCount", 0);
            }
            UserData.SetFlag("pause" ,false);
        }
    }
    void FirstRoom()
    {
        // IsHint and GameOverContinue keep the saved nowRoomNumber; any other start goes to room
        // 3. Each flag is cleared once used, and if both are set only IsHint is cleared this time.
        if (UserData.GetFlag("IsHint"))
        {
            UserData.SetFlag("IsHint", false);
            return;
        }
        if (UserData.GetFlag("GameOverContinue"))
        {
            UserData.SetFlag("GameOverContinue", false);
            return;
        }

        UserData.nowRoomNumber = 3;
    }
    void SetRoom()
    {
        // Loads Prefabs/RoomN/RoomN, e.g. room 9 gives Prefabs/Room9/Room9; passing false to
        // SetParent keeps the prefab's local position, rotation and scale under room.
        GameObject go = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Room" + UserData.nowRoomNumber)) as GameObject;
        go.transform.SetParent(room.transform, false);
    }

    /// <summary>
    /// 部屋の移動
    /// </summary>
    /// <param name="_roomNumber"></param>
    public void ChangeRoom(int _roomNumber)
    {
        BlackOutController.ToBlack(() => {
            // Indexing forward with a cached count works because Destroy is deferred to the end of
            // the frame, so the children keep their indices during the loop.
            for (int i = room.transform.childCount, j = 0; j < i; j++)
            {
                Transform child = room.transform.GetChild(j);
                Destroy(child.gameObject);
            }

            UserData.nowRoomNumber = _roomNumber;
            SetRoom();

            BlackOutController.FromBlack();
        });
    }

    /// <summary>
    /// 部屋のデティールを表示
    /// </summary>
    /// <param name="_detailName"></param>
    public void ShowDetail(string _detailName)
    {
        // Loads Prefabs/RoomN/Detail_Name, e.g. the WashBasin click in room 9 gives
        // Prefabs/Room9/Detail_WashBasin; the room prefab under room stays in place.
        BlackOutController.ToBlack(()=> {
            // 奇妙な物のデティールがまだあったら削除してインスタンス化する
            for (int i = detail.transform.childCount, j = 0; j < i; j++)
            {
                Transform child = detail.transform.GetChild(j);
                Destroy(child.gameObject);
            }

            GameObject go = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;
            go.transform.SetParent(detail.transform, false);

            BlackOutController.FromBlack();
        });
    }

    /// <summary>
    /// 部屋のデティールを除去
    /// </summary>
    public void HideDetail()
    {
        // Removes the detail at once, outside the blackout, then calls ChangeRoom with the same
        // number, which destroys and re-instantiates the current room prefab.
        for (int i = detail.transform.childCount, j = 0; j < i; j++)
        {
            Transform child = detail.transform.GetChild(j);
            Destroy(child.gameObject);
        }
        ChangeRoom(UserData.nowRoomNumber);

        UserData.isDetail = false;
        HideTapText();
    }

    /// <summary>
    /// 矢印ボタンの表示を変更する
    /// </summary>
    /// <param name="_arrow"></param>
    public void SetArrow(string _arrow = "")
    {
        // In room mode L, R and B mean left, right and down, A is all three, N is none, and LR, BL
        // and BR combine them; an unknown code leaves the buttons unchanged. In detail mode only N
        // hides all of them, and any other code, the default empty string included, shows just
        // Down.
        if(!UserData.isDetail)
        {
            switch (_arrow)
            {
                case "L":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(false);
                    break;
                case "R":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(false);
                    break;
                case "LR":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(false);
                    break;
                case "BL":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(true);
                    break;
                case "BR":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(true);
                    break;
                case "A":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(true);
                    break;
                case "B":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(true);
                    break;
                case "N":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(false);
                    break;
            }
        }
        else
        {
            switch (_arrow)
            {
                case "N":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(false);
                    break;
                default:
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(true);
                    break;
            }
        }
        
        // The arrow container is switched on for every code, N included.
        GO["ArrowButton"].SetActive(true);
    }

    /// <summary>
    /// アイテムの取得ポップアップを開く
    /// </summary>
    /// <param name="_itemNumber"></param>
    public void GetItem(int _itemNumber)
    {
        // Fills the first slot holding 0 and stops; with every slot full nothing is stored and no
        // popup opens, though popItemNumber has already changed.
        popItemNumber = _itemNumber;
        for (int i=1; i <= maxItemCount; i++)
        {
            if (UserData.GetItemNumber(i) == 0)
            {
                UserData.SetItemNumber(i, _itemNumber);
                itemCount = UserData.GetInt("ItemCount");
                itemCount++;
                UserData.SetInt("ItemCount", itemCount);
                OpenPopup();
                SetItemBagImage();
                break;
            }
        }
        // Only set here: holding 5 of 6 items and picking up one more makes ItemCount 6 and sets
        // it, after which Room9Controller shows Popup_ItemMax instead of calling GetItem.
        if(UserData.GetInt("ItemCount") == maxItemCount)
        {
            UserData.SetFlag("ItemMax", true);
        }
    }

    /// <summary>
    /// アイテムがいっぱいで取れない時のやつ
    /// </summary>
    public void IsItemMax()
    {
        GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_ItemMax")) as GameObject;
        go.transform.SetParent(popup.transform, false);
    }

    /// <summary>
    /// アイテムを使って入荷のメッセージも隠す
    /// </summary>
    public void UseItem( bool lostItem = false)
    {
        // selectedItem 0 means nothing is selected, so there is nothing to use.
        if (UserData.selectedItem == 0)
        {
            return;
        }
        //アイテムフラグが一致するアイテム所持欄をからにする
        if (lostItem)
        {
            //lostItemがtrueの場合は使用済みの為所持欄からなにもないものに変更する
            for (int i = 1; i <= maxItemCount; i++)
            {
                if (UserData.selectedItem == UserData.GetItemNumber(i))
                {
                    UserData.SetItemNumber(i, 0);
                    itemCount = UserData.GetInt("ItemCount");
                    itemCount--;
                    UserData.SetInt("ItemCount", itemCount);
                    break;
                }
            }
            //リストは１つ減ったからTrueにしてた値を戻す
            UserData.SetFlag("ItemMax", false);
        }
        // With lostItem false the item stays in the bag and is only deselected.
        UserData.selectedItem = 0;
        SetItemBagImage();
    }

    /// <summary>
    /// アイテムフラグが一致するアイテム所持欄をからにする
    /// </summary>
    /// <param name="itemNumber"></param>
    public void LostItem(int itemNumber)
    {
        for (int i = 1; i <= maxItemCount; i++)
        {
            if (itemNumber == UserData.GetItemNumber(i))
            {
                UserData.SetItemNumber(i, 0);
                itemCount = UserData.GetInt("ItemCount");
                itemCount--;
                UserData.SetInt("ItemCount", itemCount);
                break;
            }
        }
        //リストは１つ減ったからTrueにしてた値を戻す
        UserData.SetFlag("ItemMax", false);
        UserData.selectedItem = 0;
        SetItemBagImage();
    }

    /// <summary>
    /// それぞれのバッグにスプライトをセットする
    /// </summary>
    void SetItemBagImage()
    {
        for (int i = 1; i <= maxItemCount; i++)
        {
            if (UserData.GetItemNumber(i) == 0)
            {
                GO["Item_" + i].SetActive(false);
                GO["ItemSelect_" + i].SetActive(false);
            }
            else
            {
                // itemSP is indexed by item number, so the towel, item 2, shows itemSP[2];
                // SetNativeSize then resizes the image to that sprite.
                GO["Item_" + i].GetComponent<Image>().sprite = itemSetting.itemSP[UserData.GetItemNumber(i)];
                GO["Item_" + i].GetComponent<Image>().SetNativeSize();
                GO["Item_" + i].SetActive(true);

                if (UserData.GetItemNumber(i) == UserData.selectedItem)
                {
                    GO["ItemSelect_" + i].SetActive(true);
                }
                else
                {
                    GO["ItemSelect_" + i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// ボタンクリック時のイベント登録
    /// </summary>
    void AddButtonEvent(Button _button, int _buttonNumber)
    {
        _button.onClick.AddListener(() => {
            OnClickItemBag(_buttonNumber);
        });
     }

    /// <summary>
    /// アイテムクリック時アイテムボタンが選択されているなら、そのアイテムの
    /// 効果を表示、アイテムボタンが選択されていなければそのアイテムボタンを
    /// 選択する
    /// </summary>
    /// <param name="_buttonNumber">アイテムボタンのナンバー1～6</param>
    void OnClickItemBag(int _buttonNumber)
    {
        // A first tap on a filled slot selects it and a second opens its popup: with slot 3
        // holding item 5, tap one sets selectedItem to 5, tap two sets popItemNumber to 5.
        if (isAnimation) return;
        if(UserData.GetItemNumber(_buttonNumber) == 0)
        {
            return;
        }
        itemData = itemSetting.GetItemData(UserData.GetItemNumber(_buttonNumber));

        if ( UserData.GetItemNumber(_buttonNumber) == UserData.selectedItem)
        {
            popItemNumber = UserData.selectedItem;
            OpenPopup();
        }
        else
        {
            UserData.selectedItem = UserData.GetItemNumber(_buttonNumber);
        }
        SetItemBagImage();
    }

    /// <summary>
    /// アイテムの効果説明ポップアップを開く
    /// </summary>
    public void OpenPopup()
    {
        // The old popups are destroyed at frame end, so afterwards the new Popup_GetItem is the
        // only child left.
        HidePopup();
        GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_GetItem")) as GameObject;
        go.transform.SetParent(popup.transform, false);
    }

    /// <summary>
    /// チュートリアルポップアップを開く（ゲーム開始時のみ）
    /// </summary>
    public void OpenPopupTutorial()
    {
        GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
        go.transform.SetParent(popup.transform, false);
    }

    /// <summary>
    /// アイテムの効果説明ポップアップを消す
    /// </summary>
    public void HidePopup()
    {
        for (int i = popup.transform.childCount, j = 0; j < i; j++)
        {
            Transform child = popup.transform.GetChild(j);
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// TextAreaに文章・音声セット
    /// </summary>
    /// <param name="_textId"></param>
    public void ShowTapText(string _textId)
    {
        tapTextData = tapTextSetting.GetTapTextData(_textId);
        // baseId is stored so HideTapText can step through continuations. An empty text leaves the
        // text area as it was, and an empty se plays nothing.
        baseId = _textId;
        if (tapTextData.text != string.Empty)
        {
            tapTM.text = tapTextData.text;
            GO["TextArea"].SetActive(true);
        }
        if (tapTextData.se != string.Empty)
        {
            Sound.PlaySE(tapTextData.se);
        }
    }

    /// <summary>
    /// テキストエリアを隠す
    /// </summary>
    public void HideTapText()
    {
        if (!GO["TextArea"].activeSelf)
        {
            return;
        }
        HidePopup();
        // A continued text keeps the area open: base PodAnimationText moves to
        // PodAnimationTextContinuation1, then Continuation2, until an entry without continuation
        // closes the area and resets the count.
        if (tapTextData.continuation)
        {
            tapTextCount++;
            ChangeTapText(baseId);
        }
        else
        {
            // 猫が落ちた…テキストが消えたら猫出現フラグをtrueに
            if (tapTextData.id == "PodAnimationTextContinuation2")
            {
                UserData.SetFlag("BossCatFall",true);
            }
            tapTextCount = 0;
            GO["TextArea"].SetActive(false);
        }
    }

    /// <summary>
    /// テキストが連続した場合に、次のテキストをセット
    /// </summary>
    /// <param name="_baseId"></param>
    public void ChangeTapText(string _baseId)
    {
        string id = _baseId + "Continuation" + tapTextCount;
        tapTextData = tapTextSetting.GetTapTextData(id);

        if (tapTextData.text != string.Empty)
        {
            tapTM.text = tapTextData.text;
        }
        if (tapTextData.se != string.Empty)
        {
            Sound.PlaySE(tapTextData.se);
        }
    }

    /// <summary>
    /// ゲームオーバーを呼ぶ
    /// </summary>
    public void SetGameOver()
    {
        ChangeScene("GameOverScene");
    }

    /// <summary>
    /// ヒントボタンを押したら
    /// </summary>
    public void OnClickHintButton()
    {
        // The guards return before isPushReload is set, so a blocked press does not restart the
        // debounce; a press that passes blocks every guarded button for about 0.7 s.
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;
        isPushReload = true;

        Sound.PlaySE("pyoko");

        ChangeScene("HintScene");
    }

    /// <summary>
    /// 左ボタンを押したら
    /// </summary>
    public void OnClickLeftButton()
    {
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;
        isPushReload = true;

        Sound.PlaySE("pyoko");
        // From room 9, whose setup shows only Left, this goes to room 8.
        UserData.nowRoomNumber -= 1;
        ChangeRoom(UserData.nowRoomNumber);
    }
    /// <summary>
    /// 右ボタンを押したら
    /// </summary>
    public void OnClickRightButton()
    {
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;
        isPushReload = true;

        Sound.PlaySE("pyoko");
        UserData.nowRoomNumber += 1;
        ChangeRoom(UserData.nowRoomNumber);
    }

    /// <summary>
    /// 下ボタンを押したら
    /// </summary>
    public void OnClickDownButton()
    {
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;
        isPushReload = true;
        Sound.PlaySE("pyoko");

        if (UserData.isDetail)
        {
            HideDetail();
        }
        else
        {
            // Down maps 1 to 2, 6 to 3, 7 to 6, 8 to 4 and 10 to 5; any other room keeps its
            // number, so ChangeRoom just reloads it.
            if(UserData.nowRoomNumber == 1)
            {
                UserData.nowRoomNumber = 2;
            }
            else if (UserData.nowRoomNumber == 6)
            {
                UserData.nowRoomNumber = 3;
            }
            else if (UserData.nowRoomNumber == 7)
            {
                UserData.nowRoomNumber = 6;
            }
            else if (UserData.nowRoomNumber == 8)
            {
                UserData.nowRoomNumber = 4;
            }
            else if (UserData.nowRoomNumber == 10)
            {
                UserData.nowRoomNumber = 5;
            }
            ChangeRoom(UserData.nowRoomNumber);
        }
    }
}
