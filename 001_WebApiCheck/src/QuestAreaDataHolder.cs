/*
 * Builds and maintains the list of time-limited event and coop quest areas shown in the battle
 * order info window. The constructor reads both area tables once, keeps each area that qualifies
 * in leftAreasDic_, and copies those open within the next three hours into selectAreasList_, with
 * event areas first. getInformationTextArrayFromSelectAreasDic turns the list entries that are
 * running now into message strings and drops announced one-off areas from the dictionary.
 * updateSelectAreasDicFromLeftAreasDic recomputes daily and weekly windows and rebuilds the list
 * from the dictionary. Both methods read the shared server clock, so their results depend on when
 * they are called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// ゲーム上で必要なクエストの情報を一度繰り上げて使いやすくまとめる
public class QuestAreaDataHolder
{
    // イベントエリアのテーブル
    public Quest_area_listTableAccessor eventAreaTa_;
    protected Quest_area_listTableAccessor coopAreaTa_;

    // クエストエリアの情報
    private Dictionary<string, QuestAreaData> leftAreasDic_;

    // 有効期間内のクエストの情報がある
    private List<QuestAreaData> selectAreasList_;

    public float startTextTime_;

    // クエスト情報を定期的に更新する場合の待機時間
    public float nextUpdateTime_ = 30f;

    // クエスト情報を次に更新するまでの時間
    public float updateSelectAreasTime_;

    // クエスト情報の各タイプ
    public enum Qtype
    {
        /// <summary>
        /// The comparers subtract these values, so Event (2) sorts before Coop (4); within one type
        /// the larger sort_ comes first, e.g. sort_ 10 precedes sort_ 5.
        /// </summary>
        Event = 2,
        Coop = 4
    }

    /// <summary>
    /// Event areas must be pushed (isOpen_), flagged for the info window and, if one-off, not
    /// already past endTime_; coop areas pass the same checks except isOpen_. Survivors are stored
    /// under their table key, so a key present in both tables makes Add throw.
    /// </summary>
    public QuestAreaDataHolder()
    {
        leftAreasDic_ = new Dictionary<string, QuestAreaData>();
        selectAreasList_ = new List<QuestAreaData>();

        // ロードされましたら一回だけ実行する
        eventAreaTa_ = QuestSelectDataHolder.getQuestAreaListTable((int)PoliticQuestSettings.QuestType.Event);
        coopAreaTa_ = QuestSelectDataHolder.getQuestAreaListTable((int)PoliticQuestSettings.QuestType.Coop);

        // とりあえず現在開かれている順調のクエスト情報を全部残す
        foreach (string key in eventAreaTa_.Keys)
        {
            QuestAreaData tmpValue = new QuestAreaData();
            tmpValue.setup(key, eventAreaTa_, Qtype.Event);

            if (!tmpValue.isOpen_)
            {
                continue;
            }

            if (!tmpValue.isTimeLimited)
            {
                continue;
            }

            // Only one-off (Normal) areas can expire here; daily and weekly areas are kept even if
            // today's window has passed, because their windows are recomputed later. An area with
            // a null or unmatched repeat type stays Normal with endTime_ 0, so it is dropped
            // whenever the server time is positive.
            if (tmpValue.timeType_ == QuestAreaData.repeatTimeType.Normal
                && ServiceLocator<ClockTimer>.Instance.ServerSec > tmpValue.endTime_)
            {
                continue;
            }

            leftAreasDic_.Add(key, tmpValue);
            // Kept areas enter the display list only if isAreaOpenForWhile finds them running or
            // starting within the next three hours; the rest wait in leftAreasDic_ for a later
            // refresh.
            if (tmpValue.isAreaOpenForWhile())
            {
                selectAreasList_.Add(tmpValue);
            }
        }

        foreach (string key in coopAreaTa_.Keys)
        {
            QuestAreaData tmpValue = new QuestAreaData();
            tmpValue.setup(key, coopAreaTa_, Qtype.Coop);

            if (!tmpValue.isTimeLimited)
            {
                continue;
            }

            if (tmpValue.timeType_ == QuestAreaData.repeatTimeType.Normal
                && ServiceLocator<ClockTimer>.Instance.ServerSec > tmpValue.endTime_)
            {
                continue;
            }

            leftAreasDic_.Add(key, tmpValue);
            if (tmpValue.isAreaOpenForWhile())
            {
                selectAreasList_.Add(tmpValue);
            }
        }

        // イベントエリア > 協力エリア
        selectAreasList_.Sort(delegate(QuestAreaData obj0, QuestAreaData obj1) { return obj0.type_ != obj1.type_ ? obj0.type_ - obj1.type_ : obj1.sort_ - obj0.sort_; });
    }

    // 定期的にバトル受注パスに表示する情報
    public string[] getInformationTextArrayFromSelectAreasDic()
    {
        var msgTa = Singleton<MessageTableAccessor>.Instance;
        List<string> retList = new List<string>();
        // The clock is read once per call; an area counts as running only strictly between
        // startTime_ and endTime_, so at exactly startTime_ it is not reported yet.
        long timeNow = ServiceLocator<ClockTimer>.Instance.ServerSec;
        for (int i = 0, max = selectAreasList_.Count; i < max; i++)
        {
            QuestAreaData tmpValue = selectAreasList_[i];
            if (tmpValue.startTime_ < timeNow && timeNow < tmpValue.endTime_)
            {
                string eventStr = string.Empty;
                switch (tmpValue.type_)
                {
                    case Qtype.Event: eventStr = StringUtil.format(msgTa.getMessage("SystemMsg_InfoWindow_event"), tmpValue.name_); break;
                    case Qtype.Coop:  eventStr = StringUtil.format(msgTa.getMessage("SystemMsg_InfoWindow_coop"), tmpValue.name_); break;
                }

                retList.Add(eventStr);
                // hasFinished marks that the area has been announced, so the else branch can tell
                // an ended window from one never reached.
                tmpValue.hasFinished = true;
            }
            else
            {
                if (tmpValue.timeType_ == QuestAreaData.repeatTimeType.Normal)
                {
                    if (tmpValue.hasFinished && tmpValue.timeType_ == QuestAreaData.repeatTimeType.Normal)
                    {
                        // An announced one-off area that is no longer running is removed from
                        // leftAreasDic_ only; it stays in selectAreasList_ until the next refresh
                        // clears and rebuilds it. A one-off area without hasFinished, such as one
                        // not started yet, is kept.
                        leftAreasDic_.Remove(tmpValue.id_);
                    }
                }
                else
                {
                    if (tmpValue.hasFinished)
                    {
                        // Repeating areas are never removed; clearing the flag lets the next daily
                        // or weekly window be announced again.
                        tmpValue.hasFinished = false;
                    }
                }
            }
        }

        return retList.ToArray();
    }

    // nextUpdateTime_秒ごとに更新する
    public void updateSelectAreasDicFromLeftAreasDic()
    {
        // Rebuilt from scratch on every refresh, so an area removed from leftAreasDic_ disappears
        // from the display list here.
        selectAreasList_.Clear();
        foreach (string key in leftAreasDic_.Keys)
        {
            QuestAreaData tmpValue = leftAreasDic_[key];

            ClockTimer ct = ServiceLocator<ClockTimer>.Instance;
            long timeNow = ct.ServerSec;
            switch (tmpValue.timeType_)
            {
                // One-off areas keep the fixed period read in setup.
                case QuestAreaData.repeatTimeType.Normal:
                    break;
                case QuestAreaData.repeatTimeType.Weekly:
                    // The week is split at multiples of weekBySec counted from the clock's zero;
                    // for Unix time that boundary is Thursday 00:00 UTC, which is why weekDay_ 4
                    // maps to offset 0 and weekDay_ 0 to 3 map to offsets 3 to 6 (0 lands on
                    // Sunday, 1 on Monday). Example: weekDay_ 1 gives start = week start + 4 days
                    // + repeatStartTimeSec_.
                    long dayPassed = timeNow % QuestAreaData.weekBySec;
                    long yesterdayBySec = timeNow - dayPassed;
                    int weekDay = tmpValue.weekDay_;

                    // The window always falls inside the current week, so a weekday already passed
                    // yields a window in the past, which isAreaOpenForWhile rejects until the week
                    // boundary moves.
                    if (weekDay >= 4)
                    {
                        tmpValue.startTime_ = yesterdayBySec + (weekDay - 4) * QuestAreaData.dayBySec + tmpValue.repeatStartTimeSec_;
                        tmpValue.endTime_ = yesterdayBySec + (weekDay - 4) * QuestAreaData.dayBySec + tmpValue.repeatEndTimeSec_;
                    }
                    else
                    {
                        tmpValue.startTime_ = yesterdayBySec + (weekDay + 3) * QuestAreaData.dayBySec + tmpValue.repeatStartTimeSec_;
                        tmpValue.endTime_ = yesterdayBySec + (weekDay + 3) * QuestAreaData.dayBySec + tmpValue.repeatEndTimeSec_;
                    }

                    break;
                case QuestAreaData.repeatTimeType.Daily:
                    // Start of the current day in the clock's base plus the stored offsets; e.g.
                    // repeatStartTimeSec_ 36000 and repeatEndTimeSec_ 43200 give today's 10:00 to
                    // 12:00 window.
                    long leftTimeBySec = timeNow % QuestAreaData.dayBySec;
                    long yesterdayBySec2 = timeNow - leftTimeBySec;
                    tmpValue.startTime_ = yesterdayBySec2 + tmpValue.repeatStartTimeSec_;
                    tmpValue.endTime_ = yesterdayBySec2 + tmpValue.repeatEndTimeSec_;
                    break;
            }

            if (tmpValue.isAreaOpenForWhile())
            {
                selectAreasList_.Add(tmpValue);
            }
        }

        // イベントエリア > 協力エリア
        selectAreasList_.Sort(delegate(QuestAreaData obj0, QuestAreaData obj1) { return obj0.type_ != obj1.type_ ? obj0.type_ - obj1.type_ : obj1.sort_ - obj0.sort_; });
    }

    // イベントエリア情報
    public class QuestAreaData
    {
        // クエスト情報の名前及びその表示文字列
        public string name_;
        /// <summary>
        /// Table key; it is also the leftAreasDic_ key used when an announced one-off area is
        /// removed.
        /// </summary>
        public string id_;
        public long startTime_;
        public long endTime_;
        public MessageTableAccessor msgTa_;
        public Qtype type_;

        public enum repeatTimeType
        {
            Normal, // 常設
            Daily,  // 毎日
            Weekly, // 週 
        }
        public repeatTimeType timeType_;

        public Quest_area_listTableAccessor table_;
        public int sort_;

        // クエスト情報が開かれているのを判断します
        public bool isOpen_;

        /// <summary>
        /// Set when getInformationTextArrayFromSelectAreasDic reports the area, and cleared again
        /// there for repeating areas.
        /// </summary>
        public bool hasFinished;

        public readonly static long dayBySec = 24L * 60L * 60L; // 一日を表示する秒
        public readonly static long weekBySec = dayBySec * 7L; // 一週間を表示する秒

        /// <summary>
        /// Look-ahead used by isAreaOpenForWhile: 3 × 60 × 60 = 10800 seconds. It is static and not
        /// readonly, so a change applies to every area at once.
        /// </summary>
        public static long timeFromNow = 3 * 60 * 60; // 現在から3時間後

        // 繰り返し時間
        public long repeatStartTimeSec_;
        public long repeatEndTimeSec_;
        /// <summary>
        /// Day index taken from the weekly repeat parameters; it stays -1 unless setup handles a
        /// weekly area.
        /// </summary>
        public int weekDay_;

        // イベントエリア情報をバトル受注パスに表示するかをしているフラグ
        public bool isTimeLimited;


        public QuestAreaData()
        {
            init();
        }

        // クエスト情報の初期化
        public void init()
        {
            name_ = string.Empty;
            id_ = string.Empty;
            startTime_ = 0;
            endTime_ = 0;
            hasFinished = false;

            // The -1 sentinels let setup tell that weekly repeat times have not been loaded yet.
            repeatStartTimeSec_ = -1;
            repeatEndTimeSec_ = -1;
            weekDay_ = -1;

            sort_ = 0;

            isOpen_ = false;
        }

        // クエスト情報の設定
        public void setup(string key, Quest_area_listTableAccessor table, Qtype type)
        {
            // The timing fields depend on the repeat type string; a null or unmatched type leaves
            // start and end at 0 from init.
            table_ = table;
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            name_ = msgTa.getMessage(table.getName(key));

            id_ = key;
            type_ = type;
            sort_ = table.getSort(key);

            // クエスト情報が使われているかを判断するフラグ
            isOpen_ = table.getPush(key) == 1;

            // 通知ウィンドウに表示するかのフラグ
            isTimeLimited = table.getIsInfoWin(key) == 1;

            var clockTimer = ServiceLocator<ClockTimer>.Instance;
            // Read once, so every time derived in this call uses the same instant.
            long timeNow = clockTimer.ServerSec;

            string repeatType = table.getRepeatType(key);
            if (repeatType != null)
            {
                //0 なし（ずっと繰り返さない）
                //1 毎週
                //2 毎日
                switch (repeatType)
                {
                    case "none":
                        endTime_ = table.getEndPeriod(key);
                        startTime_ = table.getStartPeriod(key);
                        timeType_ = repeatTimeType.Normal;
                        break;
                    case "weekly":
                    case "weeklyR":
                        long dayPassed = timeNow % weekBySec;
                        long yesterdayBySec = timeNow - dayPassed;
                        weekDay_ = table.getRepeatParams(key);

                        // init set both values to -1, so a fresh object always loads them from the
                        // table; an object set up again without init keeps its earlier values.
                        if (repeatStartTimeSec_ == -1)
                        {
                            repeatStartTimeSec_ = table.getRepeatStartTimeSec(key);
                        }

                        if (repeatEndTimeSec_ == -1)
                        {
                            repeatEndTimeSec_ = table.getRepeatEndTimeSec(key);
                        }

                        if (weekDay_ >= 4)
                        {
                            startTime_ = yesterdayBySec + (weekDay_ - 4) * dayBySec + repeatStartTimeSec_;
                            endTime_ = yesterdayBySec + (weekDay_ - 4) * dayBySec + repeatEndTimeSec_;
                        }
                        else
                        {
                            startTime_ = yesterdayBySec + (weekDay_ + 3) * dayBySec + repeatStartTimeSec_;
                            endTime_ = yesterdayBySec + (weekDay_ + 3) * dayBySec + repeatEndTimeSec_;
                        }

                        timeType_ = repeatTimeType.Weekly;
                        break;
                    case "daily":
                        long leftTimeBySec = timeNow % dayBySec;
                        long yesterdayBySec2 = timeNow - leftTimeBySec;
                        // The daily repeat times are stored so that a refresh can recompute the
                        // window for the current day.
                        repeatStartTimeSec_ = table.getRepeatStartTimeSec(key);
                        repeatEndTimeSec_ = table.getRepeatEndTimeSec(key);
                        startTime_ = yesterdayBySec2 + repeatStartTimeSec_;
                        endTime_ = yesterdayBySec2 + repeatEndTimeSec_;
                        timeType_ = repeatTimeType.Daily;
                        break;
                }
            }
        }

        // 現時点から一定時間内に開いているエリアか
        public bool isAreaOpenForWhile()
        {
            long timeNow = ServiceLocator<ClockTimer>.Instance.ServerSec;
            // Example with now 1000: the limit is 11800; an area ending at 5000 is open, one
            // running 9000 to 20000 is open because it starts before the limit, and one starting
            // at 12000 is not.
            long timeLimit = timeNow + timeFromNow;
            // When the area ends within the next 3 h, it counts as open only while its end has
            // not yet passed.
            if (timeLimit > endTime_)
            {
                if (timeNow < endTime_)
                {
                    return true;
                }

                return false;
            }
            else if (timeLimit > startTime_)
            {
                // The end lies beyond the look-ahead, so the area counts once its start falls
                // within the next 3 h, including an area that is already running.
                return true;
            }

            return false;
        }
    }
}
