using UnityEngine;

/// <summary>
/// ストアページのURL
/// </summary>
public class URL
{
    /// <summary>
    /// このアプリのストアページ（レビュー用）
    /// </summary>
    public static string GetStoreURL()
    {
        return "https://play.google.com/store/apps/details?id=" + Application.identifier;
    }

    /// <summary>
    /// 開発元の他のアプリ一覧
    /// </summary>
    public static string OtherAppURL()
    {
        return "https://play.google.com/store/apps/developer?id=" + Application.companyName;
    }
}
