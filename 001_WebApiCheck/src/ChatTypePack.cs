using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 個人グローバル切り替え用のパック
/// </summary>
[System.Serializable]
public class ChatTypePack
{
    /// <summary>上部Pagination</summary>
    public ChatUpperView upper_;

    /// <summary>中央ScrollView</summary>
    public ChatScrollView scroll_;

    /// <summary>入力欄下部のチャット切り替えボタン</summary>
    public Button changeButton_;
}
