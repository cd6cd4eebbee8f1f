/*
 * Wraps Unity PlayerPrefs as a static save store for game progress, each kind of value under its
 * own key prefix. It stores named boolean flags, item slots, a play counter, a review-popup
 * opt-out and the digit answers entered in four puzzles. Booleans are stored as the ints 1 and 0
 * through the private GetBool and SetBool. Three static fields hold per-session state in memory
 * only and are not saved.
 */
using UnityEngine;

public class UserData : MonoBehaviour
{
    /// <summary>
    /// In-memory only: these start at 0 and false each time the class loads and are never written
    /// to PlayerPrefs.
    /// </summary>
    static public int nowRoomNumber = 0;
    static public int selectedItem = 0;
    static public bool isDetail = false;

    public static bool GetFlag(string progress)
    {
        // The flag name is used as the PlayerPrefs key, and an unset flag reads false.
        return GetBool(string.Empty + progress, false);
    }

    public static void SetFlag(string progress, bool flag = true)
    {
        SetBool(string.Empty + progress, flag);
    }

    public static int GetInt(string name)
    {
        // PlayerPrefs returns 0 for a key that was never set, so here and in the int getters below
        // 0 also means missing.
        return PlayerPrefs.GetInt(name);
    }

    public static void SetInt(string name, int number)
    {
        PlayerPrefs.SetInt(name, number);
    }

    public static int GetItemNumber(int itemBagNumber)
    {
        return PlayerPrefs.GetInt("Item" + itemBagNumber);
    }

    public static void SetItemNumber(int itemBagNumber, int itemNumber)
    {
        // The slot number is appended to the key, so SetItemNumber(3, 12) stores 12 under "Item3".
        PlayerPrefs.SetInt("Item" + itemBagNumber, itemNumber);
    }

    public static int GetPlayCount()
    {
        return PlayerPrefs.GetInt("PlayCount");
    }

    public static void SetPlayCount()
    {
        // Increments by reading then writing, so the first call on a fresh save turns the missing
        // value 0 into 1.
        PlayerPrefs.SetInt("PlayCount", GetPlayCount() + 1);
    }

    public static bool IsGetNoReviewPopup()
    {
        return GetBool("GetNoReviewPopup", false);
    }

    public static void SetGetNoReviewPopup(bool flag = true)
    {
        SetBool("GetNoReviewPopup", flag);
    }

    public static int GetKeyQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("KeyQuestNumber" + number);
    }

    public static void SetKeyQuestAnswer(int number, int count)
    {
        // Each puzzle keeps one int per position under its own prefix, so SetKeyQuestAnswer(2, 5)
        // stores 5 under "KeyQuestNumber2".
        PlayerPrefs.SetInt("KeyQuestNumber" + number, count);
    }

    public static int GetRefrigeratorQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("RefrigeratorQuestNumber" + number);
    }

    public static void SetRefrigeratorQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("RefrigeratorQuestNumber" + number, count);
    }

    public static int GetWashBasinQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("WashBasinQuestNumber" + number);
    }

    public static void SetWashBasinQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("WashBasinQuestNumber" + number, count);
    }

    public static int GetStonePlateQuestAnswer(int number)
    {
        return PlayerPrefs.GetInt("StonePlateQuestNumber" + number);
    }

    public static void SetStonePlateQuestAnswer(int number, int count)
    {
        PlayerPrefs.SetInt("StonePlateQuestNumber" + number, count);
    }

    private static bool GetBool(string key, bool defaultValue)
    {
        // Only a stored 1 reads as true. Any other stored int reads as false, and a missing key
        // falls back to defaultValue.
        int result = PlayerPrefs.GetInt(key, defaultValue ? 1 : 0);
        return result == 1;
    }
    private static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
