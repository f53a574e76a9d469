/*
 * Tracks event quest completion for one quest table. setup loads the table by name and reads a
 * stored flag for each named quest, keyed by the quest key plus the table name. The complete and
 * close methods write the flags to PlayerPrefs, save, and read them again, so CompleteCount
 * matches what is stored.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/**
 * イベントクエストのデータ管理用クラス
 */
public class PoliticQuestEventSettings
{
    private string dataFileName_ = string.Empty;
    // 各EventQuestに対する完了フラグ
    private Dictionary<string, bool> complateFlags_ = new Dictionary<string, bool>();

    // 現在のEventQuestID
    string nowQuestEventId = string.Empty;

    public int CompleteCount { get; private set; }

    public PoliticQuestEventSettings()
    {
        
    }

    /**
     * テーブルデータを参照する
     */
    public QuestEventTableAccessor questEventTable { get; private set; }
    public string getName(string key)
    {
        // A null or empty name from the table gives an empty string. Otherwise the name is a
        // message key looked up in the message table.
        string name = questEventTable.getName(key);
        if (name == null) return string.Empty;
        if (name == string.Empty) return string.Empty;

        return Singleton<MessageTableAccessor>.Instance.getMessage(name);
    }

    public string getDesc(string key)
    {
        // Same rule as getName, using the description key.
        string name = questEventTable.getDesc(key);
        if (name == null) return string.Empty;
        if (name == string.Empty) return string.Empty;

        return Singleton<MessageTableAccessor>.Instance.getMessage(name);
    }

    /**
     * Setup
     */
    public void setup(string in_name)
    {
        // clear releases any earlier table first, so setup can be called again with another name.
        clear();
        questEventTable = new QuestEventTableAccessor(in_name);
        dataFileName_ = in_name;
        collectCompleteFlag();
    }

    /**
        * 完了フラグを集める
        */
    void collectCompleteFlag()
    {
        complateFlags_.Clear();
        CompleteCount = 0;

        for (int i = 0; i < questEventTable.Count; i++)
        {
            // Keys are 1_ plus a 1-based index, so index 0 gives 1_1. Rows with no name are
            // skipped and get no flag.
            string key = "1_" + (i + 1).ToString();
            string name = getName(key);
            if (string.Empty == name) continue;
            // キー整形
            string playerPrefsKey = key + dataFileName_;

            // A missing PlayerPrefs entry reads as 0, meaning not complete.
            bool isComplete = PlayerPrefs.GetInt(playerPrefsKey, 0) != 0;
            // 追加
            complateFlags_.Add(playerPrefsKey, isComplete);

            //完了の時はカウントに編入
            if (isComplete)
            {
                CompleteCount++;
            }
        }
    }


    /**
     * 現在のクエストを完了させる
     */
    public void complateCurrent()
    {
        if (questEventTable == null) return;
        
        // 入力キーが無かったら反応しない
        if (!complateFlags_.ContainsKey(nowQuestEventId)) return;

        complateFlags_[nowQuestEventId] = true;

        // Every flag is written, not only the changed one, then saved and read back.
        foreach (KeyValuePair<String, bool> pair in complateFlags_)
        {
            PlayerPrefs.SetInt(pair.Key, pair.Value ? 1 : 0);
        }
        PlayerPrefs.Save();
        collectCompleteFlag();
    }

    /**
     * すべて完了させる
     */
    public void complateAll()
    {
        if (questEventTable == null) return;
        
        foreach (KeyValuePair<String, bool> pair in complateFlags_)
        {
            // Marks every collected key as complete; rows skipped for having no name are not
            // touched.
            PlayerPrefs.SetInt(pair.Key, 1);
        }
        PlayerPrefs.Save();

        collectCompleteFlag();
    }

    /**
     * すべてのクエストを閉じた状態にする(デバッガ用)
     */
    public void closeAll()
    {
        if (questEventTable == null) return;
        
        foreach (KeyValuePair<String, bool> pair in complateFlags_)
        {
            // Sets every collected key to 0, then saves and reads the flags again.
            PlayerPrefs.SetInt(pair.Key, 0);
        }

        PlayerPrefs.Save();
        collectCompleteFlag();
    }


    /**
     * 解放
     */
    public void clear()
    {
        // テーブル
        if (questEventTable != null)
        {
            questEventTable.release();
            questEventTable = null;
        }

        // complateFlags_ is not emptied here; collectCompleteFlag empties it on the next setup.
        nowQuestEventId = string.Empty;
        CompleteCount = 0;
    }

    /**
     * Count
     */
    public int Count
    {
        get {
            // Without a loaded table the count is 0.
            if (questEventTable == null) return 0;
            return questEventTable.Count;
        }
    }
}
