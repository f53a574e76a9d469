/*
 * Downloads per-group insert-event progress from a web API, converts it into per-type dictionaries
 * of group data, and plays those groups as hand-stepped enumerators that Update advances once per
 * frame. The expected order is start() to build the collections, then setup() to create the
 * sequencer, then loadGroupList() to fill eventGroupApiResultCache_, then convertApiResultCache()
 * to build eventGroupDict_, and only then a play overload. Playback nests eventTypeRoutine,
 * groupRoutine, eventRoutine and sequenceRoutine. Before each event plays, a condition check
 * decides whether to play it, skip it or postpone the whole group. After each finished or skipped
 * event, its id is queued to the API as already read. The routines share currentEnumerator_,
 * currentGroup_, isPostponeGourp_ and parameter_.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// 挿入イベントマネージャー.
/// </summary>
public class InsertEventManager : MonoBehaviour
{
	/// <summary>
	/// Used as the outer key of eventGroupDict_ and eventGroupApiResultCache_; only Login and Quest
	/// get an API key string in start(), so Politic is never filled by loadGroupList.
	/// </summary>
	public enum EventType
	{
		Login = 0,
		Politic,
		Quest,
	}

	/// <summary>
	/// PlayerPrefs key for the tutorial-finish flag; the value 1 is stored only while the flag is
	/// true, and the key is deleted otherwise.
	/// </summary>
	private const string showTutorialFinishWindowKey = "show_tutorial_finish_window";

	/// <summary>
	/// Stays -1 until start() sets it; IsFinishedFirstTutorial looks for this group id among the
	/// cached Login groups.
	/// </summary>
	private int tutorialGroupId_ = -1;
	// チュートリアルPart3終了後に表示する挙動
	public bool IsShowTutorialFinishWindow { get; private set; }
	public int TutorialGroupId { get { return tutorialGroupId_; } }

	// <=getter/setter==============================
	/// <summary>
	/// 一番最初に再生するイベントIDを持ったイベントであるかを判定する
	/// </summary>
	public bool isFirstReadEvent
	{
		// Reads false when no group has been handed to a routine yet.
		get {
			bool isFirstReadEvent = false;
			if (currentGroup_ != null) {
				isFirstReadEvent = currentGroup_.isFirstRead;
			}
			return isFirstReadEvent;
		}
	}

	/// <summary>
	/// Set true whenever an already-read request is queued and set false when a reply arrives.
	/// </summary>
	public bool IsConnecting { get; private set; }
	// 変数 ==============================
	/// <summary>
	/// グループIDでインサートイベントグループデータを引くためのデータ構造
	/// </summary>
	Dictionary<EventType, Dictionary<int, EventGroupData>> eventGroupDict_;

	/// <summary>
	/// シーケンサー.
	/// </summary>
	public InsertEventSequencer sequencer_;

	/// <summary>
	/// 動的に生成するオブジェクトの参照リスト.
	/// </summary>
	Dictionary<string, Object> resourceDict_;

	/// <summary>
	/// Maps each event type to its key name inside the API result's "list" table.
	/// </summary>
	private Dictionary<EventType, string> eventTypeStrDict_ = null;
	/// <summary>
	/// Raw API tables per type, mapping group id to last read event key; they stay after conversion
	/// so that IsFinishedFirstTutorial and later convertApiResultCache calls can read them again.
	/// </summary>
	private Dictionary<EventType, System.Collections.Hashtable> eventGroupApiResultCache_ = null;

	/// <summary>
	/// The single running routine. Starting any play replaces it, so the previous routine is
	/// abandoned without reaching its callback.
	/// </summary>
	System.Collections.IEnumerator currentEnumerator_;
	/// <summary>
	/// The group most recently handed to groupRoutine; isFirstReadEvent reads it.
	/// </summary>
	EventGroupData currentGroup_;

	/// <summary>
	/// パラメータ.
	/// </summary>
	InsertEventParameter parameter_;

	/// <summary>
	/// セットアップ準備completeフラグ
	/// </summary>
	bool isSetup_ = false;

	/// <summary>
	/// グループ中止フラグ
	/// </summary>
	bool isPostponeGourp_ = false;

	/// <summary>
	/// Must be called explicitly before loading or playing. Unity only sends the capitalised Start
	/// message, so it never calls this lowercase method on its own.
	/// </summary>
	public void start() {
		eventGroupApiResultCache_ = new Dictionary<EventType, System.Collections.Hashtable>();
		eventGroupDict_ = new Dictionary<EventType, Dictionary<int, EventGroupData>>();
		resourceDict_ = new Dictionary<string, Object>();
		eventTypeStrDict_ = new Dictionary<EventType, string> () {
			{EventType.Login, "login"},
			{EventType.Quest, "quest"},
		};
		tutorialGroupId_ = 1;
	}

	// =============================
	/// <summary>
	/// セットアップ.
	/// </summary>
	public void setup() {
		// Repeat calls do nothing, so the sequencer and the camera-aligned position are set only
		// once.
		if (isSetup_) {
			return;
		}

		// インサートイベント用の3D空間を用意
		this.transform.position = Camera.main.transform.position;

		// パラメータ取得
		parameter_ = Singleton<InsertEventParameter>.Instance;

		// シーケンサー作成
		sequencer_ = new InsertEventSequencer();
		// The sequencer receives this manager, which lets it reach members such as getResource.
		sequencer_.setup(this);

		isSetup_ = true;
	}

	/// <summary>
	/// クリア.
	/// </summary>
	void clear() {
		// Runs at the end of each group play and each type play: it resets shared parameters,
		// resets the sequencer, drops cached resources and gives BGM control back to the sound
		// player.
		parameter_.init();
		sequencer_.reset();
		destroyLoadedResource();
		ServiceLocator<SoundPlayer>.Instance.CanOperateBgm = true;
	}

	// ====================
	/// <summary>
	/// グループIDが存在するかを返します
	/// </summary>
	/// <param name="groupId">グループID</param>
	public bool containGroupId(EventType type, int groupId) {
		// Returns false before start() or before any conversion has stored that type.
		if ((eventGroupDict_ == null) || (!eventGroupDict_.ContainsKey(type))) {
			return false;
		}

		Dictionary<int, EventGroupData> groupList = eventGroupDict_[type];
		return groupList.ContainsKey(groupId);
	}

	/// <summary>
	/// グループIDからデータ配列にアクセスできる配列をセットする.
	/// </summary>
	/// <param name="dict">Dict.</param>
	void setGroupListToDict(EventType type, Dictionary<int, EventGroupData> dict) {
		// Replaces the whole dictionary for the type, discarding any progress held in the old one.
		if (eventGroupDict_.ContainsKey (type)) {
			eventGroupDict_[type] = dict;
		} else {
			eventGroupDict_.Add (type, dict);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// Advances the running routine by one step per frame and drops it once it reports
		// completion.
		if (currentEnumerator_ != null) {
			if (!currentEnumerator_.MoveNext ()) {
				currentEnumerator_ = null;
			}
		}
	}

	// =============================
	/// <summary>
	/// グループIDリストをAPI読み込みでダウンロードする.
	/// </summary>
	public void loadGroupList(System.Action endCallback) {
		// Queued on the RPC queue, so the request runs in order with the other queued API calls,
		// and endCallback fires only from inside the API reply.
		ServiceLocator<RpcQueue>.Instance
		.sequential((sender) => {
				WebApiClient webApi = sender as WebApiClient;

				webApi.getInsertEventGroupList((result) => {
					Hashtable retHash = result as Hashtable;
					if (retHash.ContainsKey ("list")) {
						var groupListHash = retHash ["list"] as Hashtable;

						Hashtable groupListWithUniqueDataHash;
						// When "sr" is 2, each type's table holds doubles, with a "-1" key whose
						// value is a '|'-joined list of group ids that have nothing read. Example:
						// {"-1":"3|5","7":2.0} becomes {"3":-1,"5":-1,"7":2}. Otherwise the list
						// is used as it came. Numbers are cast through double because parsed JSON
						// numbers arrive as doubles.
						if (retHash.ContainsKey("sr") && (int)((double) retHash["sr"]) == 2) {
							groupListWithUniqueDataHash = new Hashtable ();
							foreach (string eventTypeKey in groupListHash.Keys) {
								Hashtable groupHash = new Hashtable ();
								Hashtable eventData = (Hashtable) groupListHash [eventTypeKey];

								foreach (string key in eventData.Keys) {
									if (key == "-1") { // 0件時の判定
										string[] groupIds = eventData [key].ToString ().Split ('|');
										foreach (string groupId in groupIds) {
											// Hashtable.Add throws if a group id appears twice,
											// for example both in the "-1" list and as its own
											// key.
											groupHash.Add (groupId , -1);
										}
									} else {
										groupHash.Add (key, (int) ((double) eventData [key]));
									}
								}

								groupListWithUniqueDataHash.Add (eventTypeKey, groupHash);
							}
						} else {
							groupListWithUniqueDataHash = groupListHash;
						}

						// Only types present in eventTypeStrDict_ and in the response are cached;
						// other keys in the response are ignored.
						foreach (KeyValuePair<EventType, string> item in eventTypeStrDict_) {
							if (!groupListWithUniqueDataHash.ContainsKey (item.Value)) {
								continue;
							}

							// Dictionary.Add throws if the type is already cached, so a second
							// successful load on the same instance fails here unless start() has
							// rebuilt the cache.
							eventGroupApiResultCache_.Add (item.Key,
								groupListWithUniqueDataHash [item.Value] as System.Collections.Hashtable);
						}
					}

					// Runs whether or not the response contained a "list" entry.
					if (endCallback != null) {
						endCallback ();
					}
				});
		});
	}

	void setloadedGroupList(EventType type, System.Collections.Hashtable resultHash) {
		// インサートイベントグループデータリストを保持しておく
		Dictionary<int, EventGroupData> dict = getGroupDataListFromHash (resultHash);
		setGroupListToDict (type, dict);
	}

	/// <summary>
	/// Each call builds fresh EventGroupData from the cached API values, so it overwrites any
	/// progress or removals that play made in eventGroupDict_.
	/// </summary>
	public void convertApiResultCache() {
		if (eventGroupApiResultCache_ != null && 0 < eventGroupApiResultCache_.Count) {
			foreach (EventType type in eventGroupApiResultCache_.Keys) {
				var hash = eventGroupApiResultCache_ [type];
				setloadedGroupList (type, hash);
			}
		}
	}

	/// <summary>
	/// グループデータを辞書で取得する.
	/// 辞書は完了していないグループのみ.
	/// </summary>
	/// <returns>The group data by hash.</returns>
	/// <param name="hash">Hash.</param>
	Dictionary<int, EventGroupData> getGroupDataListFromHash(Hashtable hash) {
		// インサートイベントグループデータをリストに変換する
		Dictionary<int, EventGroupData> dataList = new Dictionary<int, EventGroupData> ();
		// Keys and values are parsed through ToString, which accepts both the int form and the raw
		// form. The value is the last read event index. For example, "7" → 2 makes group 7 resume
		// at event index 3.
		foreach (object key in hash.Keys) {
			// データを作成
			EventGroupData data = new EventGroupData(int.Parse(key.ToString()), int.Parse(hash[key].ToString()));
			dataList.Add(data.GroupId, data);
		}
		return dataList;
	}

	/// <summary>
	/// デバッグ用
	/// </summary>
	public void makeDebugGroupData() {
		// グループIDデータを作成
		Dictionary<int, EventGroupData> dict = new Dictionary<int, EventGroupData> ();
		// Debug group 1 of type Login, with nothing read, so it plays from its first event.
		dict.Add (1, new EventGroupData (1, -1));
		setGroupListToDict (EventType.Login, dict);
	}

	// =============================
	/// <summary>
	/// イベント再生
	/// </summary>
	/// <param name="type"></param>
	/// <param name="endCallback"></param>
	public void play(EventType type, System.Action<List<int>> endCallback) {
		// Returns without invoking endCallback when the type has no groups.
		if ((eventGroupDict_ == null) || (!eventGroupDict_.ContainsKey(type))) {
			return;
		}
		if ((eventGroupDict_[type] == null) || (eventGroupDict_[type].Count <= 0)) {
			return;
		}
		// 挿入グループを最初から再生
		currentEnumerator_ = eventTypeRoutine(type, endCallback);
		// The first step runs immediately, so the first event starts in this frame rather than at
		// the next Update.
		currentEnumerator_.MoveNext ();
	}

	/// <summary>
	/// グループIDを指定して再生
	/// </summary>
	/// <param name="groupId">Group identifier.</param>
	/// <param name="endCallback">End callback.</param>
	public void play(EventType type, int groupId, System.Action endCallback, bool useCallback = true) {
		// A missing type or group still invokes endCallback at once, so the caller is not left
		// waiting.
		if ((eventGroupDict_ == null) || (!eventGroupDict_.ContainsKey(type)) || (eventGroupDict_[type] == null) || (!eventGroupDict_[type].ContainsKey(groupId))) {
			if ((endCallback != null))
				endCallback();
			return;
		}

		parameter_.isPlaying = true;

		// グループを再生
		EventGroupData data = eventGroupDict_[type][groupId];
		currentGroup_ = data;
		// A group is removed only when it ran to the end and is marked once. A postponed group
		// stays in the dictionary with its advanced LastReadEventKey, so the next play resumes
		// where it stopped.
		currentEnumerator_ = groupRoutine(data, (isGroupFinish) => {
			if(isGroupFinish && data.isOnce) {
				eventGroupDict_[type].Remove(data.GroupId);
			}
			if (endCallback != null) {
				if (useCallback)
					endCallback();
			}

			// clear() runs after the caller's callback, so the callback still sees the loaded
			// resources and parameters.
			clear();
		});

		currentEnumerator_.MoveNext ();
	}

	/// <summary>
	/// コンディションタイプを指定して再生
	/// </summary>
	public void play(EventType type, string conditionType, System.Action<int> endCallback) {
		if ((eventGroupDict_ == null) || (!eventGroupDict_.ContainsKey(type))) {
			return;
		}
		if ((eventGroupDict_[type] == null) || (eventGroupDict_[type].Count <= 0)) {
			return;
		}
		Dictionary<int, EventGroupData> groupList = eventGroupDict_[type];

		// 条件を満たしているかチェック
		foreach (int key in groupList.Keys) {
			EventGroupData groupData = groupList[key];
			// Only the first matching group, in dictionary enumeration order, is played;
			// endCallback receives that group's id. If no group matches, nothing is called.
			if (groupData.PlayCondition == conditionType && isPlayCondition(groupData)) {
				play (type, key, () => {
					if (endCallback != null) {
						endCallback(key);
					}
					}, true);
				// Breaking right away matters. If the group's routine finishes within its first
				// step, its callback has already removed the key from groupList, and continuing
				// this foreach over the changed dictionary would throw.
				break;
			}
		}
	}

	// ====================
	/// <summary>
	/// イベントIDを指定して再生
	/// </summary>
	/// <param name="eventId"></param>
	public void playEvent(int eventId) {
		// Looks up the event in the table and plays only its sequence. There are no condition
		// checks, no already-read report and no clear() afterwards.
		EventData data = new EventData (eventId);
		currentEnumerator_ = sequenceRoutine (data.SequenceId);
		currentEnumerator_.MoveNext ();
	}

	// =============================
	/// <summary>
	/// 途中で終わらせたqueueを再生しない状態にする
	/// </summary>
	/// <param name="type"></param>
	public void skipEventCheck(EventType type) {
		// Like the play overloads, it does nothing when the type is absent or empty.
		if ((eventGroupDict_ == null) || (!eventGroupDict_.ContainsKey(type))) {
			return;
		}
		if ((eventGroupDict_[type] == null) || (eventGroupDict_[type].Count <= 0)) {
			return;
		}
		Dictionary<int, EventGroupData> groupList = eventGroupDict_[type];

		// 条件を満たしているかチェック
		List<EventGroupData> removeGroupList = new List<EventGroupData> ();
		foreach (int key in groupList.Keys) {
			EventGroupData groupData = groupList [key];
			if (isGroupSkip (groupData)) {
				removeGroupList.Add (groupData);
			}
		}

		// スキップすべきグループのデータを消す
		for (var i = 0; i < removeGroupList.Count; i++) {
			var groupData = removeGroupList [i];
			var eventData = groupData.getLastEventData ();
			requestSetAlreadyReadEventId (eventData, groupData);
			groupList.Remove (groupData.GroupId);
		}

	}

	/// <summary>
	/// リソースの取得.
	/// </summary>
	/// <returns>The resource.</returns>
	/// <param name="filename">Path.</param>
	/// <typeparam name="T">The 1st type parameter.</typeparam>
	public T getResource<T>(string filename) where T : Object
	{
		// Loaded assets are cached by filename. A cached entry that was stored under a different
		// type makes the cast throw. Before start(), resourceDict_ is null, so the method returns
		// null without loading anything.
		T resource = null;
		if (resourceDict_ != null) {
			if (resourceDict_.ContainsKey (filename)) {
				resource = (T)resourceDict_ [filename];
			} else {
				resource = SceneResources.load<T> (filename);
				if (null == resource) {
					LogError ("InsertEvent Error : Resource is not found. -> Type:" + typeof(T).ToString () + ", Filename:" + filename);
					return null;
				}

				resourceDict_.Add (filename, resource);
			}
		}
		return resource;
	}


	/// <summary>
	/// アセットバンドルからプレハブを一通りロードして保持しておく.
	/// </summary>
	/// <param name="chrIds">キャラIDリスト.</param>
	void preLoadPrefab(string[] chrIds)
	{
		// キャラクタID→リソース名変換クラス取得
		Insert_event_characterTableAccessor charaResourceTable = Singleton<Insert_event_characterTableAccessor>.Instance;
		// Dictionary.Add throws if two character ids map to the same prefab name, or if that name
		// is already cached.
		for (int i = 0, iMax = chrIds.Length; i < iMax; ++i) {

			// プレハブ名取得
			string prefabName = charaResourceTable.getPrefabName (chrIds [i]);

			// プレハブ読み込み(保持する)
			GameObject obj = SceneResources.load<GameObject> ("politicAssets.unity3d", prefabName);
			resourceDict_.Add (prefabName, obj);
		}
	}

	/// <summary>
	/// 読み込んでいたリソースを破棄する.
	/// </summary>
	public void destroyLoadedResource()
	{
		if (resourceDict_ == null) {
			return;
		}
		resourceDict_.Clear ();
		// Clearing the dictionary drops the references first, so UnloadUnusedAssets can free the
		// assets that nothing else still uses.
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// 再生完了イベントIDをAPIに送信する.
	/// </summary>
	/// <param name="eventData">イベントデータ.</param>
	/// <param name="groupData">グループデータ.</param>
	void requestSetAlreadyReadEventId(EventData eventData, EventGroupData groupData) {
		IsConnecting = true;
		ServiceLocator<RpcQueue>.Instance
			.sequential((sender) => {
				WebApiClient webApi = sender as WebApiClient;
				// Fire-and-forget: the routine does not wait for this reply before moving on to
				// the next event.
				webApi.setInsertEventAlreadyRead(groupData.GroupId, eventData.EventId.ToString(), (result) => {
					IsConnecting = false;
				});
			});
	}

	// ==============================
	/// <summary>
	/// シーケンサーを再生する.
	/// </summary>
	/// <returns>The routine.</returns>
	/// <param name="sequenceId">Sequence identifier.</param>
	IEnumerator sequenceRoutine(string sequenceId) {
		// The sequencer's end callback flips isEnd. Until then the sequencer is updated once per
		// yield, that is, once per frame.
		bool isEnd = false;
		System.Action callback = () => {
			isEnd = true;
		};
		sequencer_.play (sequenceId, callback);
		while (!isEnd) {
			sequencer_.update ();
			yield return null;
		}
	}

	// ==============================
	/// <summary>
	/// イベント再生ルーチン
	/// </summary>
	/// <param name="eventData">Event data.</param>
	/// <param name="groupData">Group data.</param>
	/// <returns>The routine.</returns>
	IEnumerator eventRoutine(EventData eventData, EventGroupData groupData) {
		// PlayEvent runs the sequence. SkipEvent plays nothing but advances startingEventKey_, so
		// isFirstRead keeps tracking. PostponeGroup sets the flag that stops groupRoutine. A
		// skipped event is still reported as read by the caller.
		switch (checkConditionAction(eventData)) {
		case ConditionActionType.PlayEvent: {
				// シーケンサーを再生する
				var eSequence = sequenceRoutine (eventData.SequenceId);
				// The inner enumerator is pumped by hand, so each of its yields becomes one frame
				// of the outer routine.
				while (eSequence.MoveNext ()) {
					yield return null;
				}
			}
			break;
		case ConditionActionType.SkipEvent:
			groupData.forwardStartingEventKey ();
			break;
		case ConditionActionType.PostponeGroup:
			isPostponeGourp_ = true;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// グループ再生ルーチン.
	/// 完了していないデータがある場合のみ通る.
	/// </summary>
	/// <returns>The routine.</returns>
	/// <param name="groupData">Group data.</param>
	IEnumerator groupRoutine(EventGroupData groupData, System.Action<bool> endCallback) {

		// The flag is shared across groups and must be reset, or one postponed group would stop
		// every later group at its first event.
		isPostponeGourp_ = false;

		// イベントを最初から再生する
		EventData eventData = groupData.getPlayEventData ();
		while (eventData != null) {
			var eEvent = eventRoutine (eventData, groupData);
			while (eEvent.MoveNext ()) {
				yield return null;
			}

			// A postponed event is neither reported nor advanced, so the same event is checked
			// again the next time this group plays.
			if (isPostponeGourp_) {
				break;
			}

			// Reporting happens before the key advances; eventData still refers to the event that
			// just ended.
			requestSetAlreadyReadEventId (eventData, groupData);

			// 次のイベントを再生する
			groupData.forwardReadEventId ();
			eventData = groupData.getPlayEventData ();
		}

		if(endCallback != null) {
			// The callback receives true only when every event was processed without a postpone.
			endCallback(!isPostponeGourp_);
		}
	}

	/// <summary>
	/// イベントタイプ再生ルーチン.
	/// </summary>
	/// <returns>The type routine.</returns>
	/// <param name="type">Type.</param>
	/// <param name="endCallback">End callback.</param>
	IEnumerator eventTypeRoutine(EventType type, System.Action<List<int>> endCallback) {

		parameter_.isPlaying = true;

		// グループを最初から再生する
		Dictionary<int, EventGroupData> groupList = eventGroupDict_ [type];
		// Every group of the type plays in dictionary order. Passing a null callback means no
		// isOnce removal happens here; the whole list is cleared afterwards instead.
		foreach (int key in groupList.Keys) {
			EventGroupData groupData = groupList [key];
			currentGroup_ = groupData;
			var eGroup = groupRoutine (groupData, null);
			while (eGroup.MoveNext ()) {
				yield return null;
			}
		}

		// The ids are copied before Clear, so endCallback receives every group id, including
		// postponed ones.
		List<int> keys = new List<int>(groupList.Keys);
		groupList.Clear();
		clear();

		if(endCallback != null) {
			endCallback(keys);
		}
	}
	// =============================
	// 条件チェック.
	// =============================
	// 
	/// <summary>
	/// イベントの再生条件をチェック.
	/// </summary>
	ConditionActionType checkConditionAction (EventData data)
	{
		// Unknown complete types, including "none", default to PlayEvent.
		ConditionActionType actionResultOfAny = ConditionActionType.PlayEvent;

		switch(data.CompleteType)
		{
			case CompleteTypes.building_g :
				actionResultOfAny = actionCheckOfBuilding(data);
				break;
			case CompleteTypes.deck_g :
				actionResultOfAny = actionCheckOfDeck(data);
				break;
			case CompleteTypes.anima_g :
				actionResultOfAny = actionCheckOfDragon (data);
				break;
			case CompleteTypes.animaSkill_g :
				actionResultOfAny = actionCheckOfDragonSkill(data);
				break;
			case CompleteTypes.character_g :
				actionResultOfAny = actionCheckOfChara(data, true);
				break;
			case CompleteTypes.not_character_g :
				actionResultOfAny = actionCheckOfChara(data, false);
				break;
			case CompleteTypes.upgrade_g :
				actionResultOfAny = actionCheckOfUpgrade (data);
				break;
			default:
				break;
		}
		return actionResultOfAny;
	}

	/// <summary>
	/// グループが完了条件を満たしているか.
	/// 条件を満たしていいない場合は華麗にスキップして次のグループへ
	/// </summary>
	/// <returns><c>true</c>, if play condition was ised, <c>false</c> otherwise.</returns>
	/// <param name="groupData">Group data.</param>
	bool isPlayCondition(EventGroupData groupData) {
		// Only PlayEvent allows playing; SkipEvent cannot come from checkGroupCondition, because
		// it counts as play there.
		switch (checkGroupCondition (groupData)) {
		case ConditionActionType.PlayEvent:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// グループの完了条件を一括でチェック
	/// </summary>
	/// <returns><c>true</c>, if group condition was checked, <c>false</c> otherwise.</returns>
	ConditionActionType checkGroupCondition(EventGroupData groupData) {
		// 未消化のイベントのデータリストを取得
		List<EventData> eventDataList = groupData.getNotYetPlayEventDataList ();
		// QuitGroup when no events remain after LastReadEventKey.
		if (eventDataList == null || eventDataList.Count == 0) {
			return ConditionActionType.QuitGroup;
		}

		// 完了条件を満たしているかチェックする
		ConditionActionType actionResultOfAll = ConditionActionType.PlayEvent;
		// The first PostponeGroup or QuitGroup wins; SkipEvent counts as playable. Example: [Skip,
		// Play] gives PlayEvent, while [Play, Postpone, Play] gives PostponeGroup.
		for (int i = 0; i < eventDataList.Count; i++) {
			var actionResult = checkConditionAction (eventDataList [i]);
			if (actionResult == ConditionActionType.PostponeGroup || actionResult == ConditionActionType.QuitGroup) {
				actionResultOfAll = actionResult;
				break;
			} else {
				actionResultOfAll = ConditionActionType.PlayEvent;
			}
		}
		return actionResultOfAll;
	}

	/// <summary>
	/// 建物状態による完了判定.
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of building, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	ConditionActionType actionCheckOfBuilding(EventData data) {
		// A missing parameter 1, no map or no matching building each make the event play. Beyond
		// that point, PlayEvent results only when parameter 2 is true and at least one matching
		// building is upgrading; every other path returns SkipEvent.
		if (!data.ContainCompleteParam (1)) {
			return ConditionActionType.PlayEvent;
		}
		// 建物IDを取得
		var buildingId = data.getStringCompleteParam (1);
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null == map) {
			return ConditionActionType.PlayEvent;
		}
		// 対応している建物を取得
		var manager = map.BuildingManager;
		var buildingList = manager.getByBuildingId(buildingId);
		if (0 >= buildingList.Count) {
			return ConditionActionType.PlayEvent;
		}

		if (!data.ContainCompleteParam (2)) {
			return ConditionActionType.SkipEvent;
		} else {
			var targetValue = data.getBoolCompleteParam (2);
			for (var i = 0; i < buildingList.Count; i++) {
				var building = buildingList [i];
				if (building.IsNowUpgrading) {
					return targetValue ? ConditionActionType.PlayEvent : ConditionActionType.SkipEvent;
				}
			}

			// 1つでもtrueを満たしていないならスキップ
			return ConditionActionType.SkipEvent;
		}
	}

	/// <summary>
	/// 建物のアップグレードによる完了判定.
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of upgrade, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	ConditionActionType actionCheckOfUpgrade(EventData data) {
		if (!data.ContainCompleteParam (1)) {
			return ConditionActionType.PlayEvent;
		}


		// 対応している建物IDと条件グレードを取得
		var buildingAndGradeId = data.getStringCompleteParam (1);

		// _でバラしてグレードをとる (breeding_1_9)
		string[] ids = buildingAndGradeId.Split('_');
		// Example: "farm_2_3" gives building id "farm_2" and grade 3. Parts after the third are
		// ignored, and a non-numeric third part makes int.Parse throw.
		if (ids.Length < 3) {
			return ConditionActionType.PlayEvent;
		}
		string buildingId = StringUtil.format ("{0}_{1}", ids [0], ids [1]);
		int targetGrade = int.Parse (ids [2]);

		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null == map) {
			return ConditionActionType.PlayEvent;
		}
		// 対応している建物を取得
		var manager = map.BuildingManager;
		var buildingList = manager.getByBuildingId(buildingId);
		if (0 >= buildingList.Count) {
			// Unlike the building check, a missing building here postpones the whole group instead
			// of playing.
			return ConditionActionType.PostponeGroup;
		}

		if (!data.ContainCompleteParam (2)) {
			return ConditionActionType.SkipEvent;
		} else {
			var targetValue = data.getBoolCompleteParam (2);

			var actionResult = ConditionActionType.PlayEvent;
			if (targetValue) {
				// trueだった場合
				actionResult = actionCheckOfUpgrading (buildingList, targetGrade);
			} else {
				// falseだった場合
				actionResult = actionCheckOfNotUpgrade (buildingList, targetGrade);
			}
			return actionResult;
		}
	}

	/// <summary>
	/// 建物がアップグレード中かをチェック
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of upgrading, <c>false</c> otherwise.</returns>
	/// <param name="buildingList">Building list.</param>
	/// <param name="targetGrade">Target grade.</param>
	ConditionActionType actionCheckOfUpgrading(IList<PoliticBuilding> buildingList, int targetGrade) {
		// 対象グレードの建物があったかどうか
		int hitCount = 0;
		for (var i = 0; i < buildingList.Count; i++) {
			var building = buildingList [i];
			// 対象グレードの建物があるかどうか
			if (building.CurGrade == targetGrade) {
				hitCount++;
			}

			// 目的より高いグレードのものがあったらスキップ
			if (building.CurGrade > targetGrade) {
				return ConditionActionType.SkipEvent;
			}

			// トリガーとした値よりも高い、もしくはトリガーとした値のものが条件を満たしていなかった場合 (どれかの建物がアップグレード中の時)
			if (building.CurGrade == targetGrade && building.IsNowUpgrading) {
				return ConditionActionType.SkipEvent;
			}
		}

		// 対象グレードの建物がない == 条件を満たしていない
		if (hitCount == 0) {
			return ConditionActionType.SkipEvent;
		}

		// ここまで到達した場合は「現在アップグレード中ではないがグレードはトリガーと同じか大きい」ということになる
		// もしそのグレードにいる建物が今空いている作業者で足りる場合は発動が確定
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null == map) {
			return ConditionActionType.PostponeGroup;
		}
		// 対応している空き作業者がいるかを確認する
		var manager = map.BuildingManager;
		int freeHouseCost = manager.FreeLaborHouses.Count;
		if (freeHouseCost == 0) {
			return ConditionActionType.PostponeGroup;
		}
			
		// アップグレードに必要なリソースが足りているかを確認する
		if (!hasCost(buildingList[0].UpgradeInfo.Cost)) {
			return ConditionActionType.PostponeGroup;
		}

		return ConditionActionType.PlayEvent;
	}

	/// <summary>
	/// 建物がアップグレード中ではないかをチェック
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of not upgrade, <c>false</c> otherwise.</returns>
	/// <param name="buildingList">Building list.</param>
	/// <param name="targetGrade">Target grade.</param>
	ConditionActionType actionCheckOfNotUpgrade(IList<PoliticBuilding> buildingList, int targetGrade) {
		// 対象グレードの建物があったかどうか
		int hitCount = 0;
		// Returns PlayEvent only if a building at the target grade that is upgrading appears
		// before any building above the target, in list order. Example, target 2: [2 upgrading, 3]
		// plays, while [3, 2 upgrading] skips.
		for (var i = 0; i < buildingList.Count; i++) {
			var building = buildingList [i];
			// 対象グレードの建物があるかどうか
			if (building.CurGrade == targetGrade) {
				hitCount++;
			}

			// トリガーとした値よりも大きい、もしくはトリガーとした値のものが条件を満たしていなかった場合 (どれかの建物がアップグレード中の時)
			if (building.CurGrade > targetGrade) {
				return ConditionActionType.SkipEvent;
			}

			if (building.CurGrade == targetGrade && building.IsNowUpgrading) {
				return ConditionActionType.PlayEvent;
			}
		}

		// 対象グレードの建物がない == 条件を満たしていない
		if (hitCount == 0) {
			return ConditionActionType.SkipEvent;
		}

		return ConditionActionType.SkipEvent;
	}


	/// <summary>
	/// デッキの装備
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of deck, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	ConditionActionType actionCheckOfDeck(EventData data) {
		// With parameter 1, only that deck is checked, and an index outside DeckList throws.
		// Without it, every deck is checked. Any non-null slot means the condition is already met,
		// so the event is skipped; it plays only while the checked decks are empty.
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;

		// 特定番号のデッキチェック
		if (data.ContainCompleteParam (1)) {
			int deckNum = data.getIntCompleteParam (1);
			var deck = cache.getDeckStatues (cache.DeckList[deckNum]);
			for (int i = 0; i < deck.Count; i++) {
				if (deck [i] != null) {
					return ConditionActionType.SkipEvent;
				}
			}
			return ConditionActionType.PlayEvent;
		}

		var deckList = cache.DeckList;
		for (int dIndex = 0; dIndex < deckList.Count; dIndex++) {
			var deck = cache.getDeckStatues (deckList[dIndex]);
			for (int i = 0; i < deck.Count; i++) {
				if (deck [i] != null) {
					return ConditionActionType.SkipEvent;
				}
			}
		}

		return ConditionActionType.PlayEvent;
	}

	/// <summary>
	/// ドラゴンの所持判定.
	/// ドラゴンは1匹しか所持できないため、その作戦で行く.
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of dragon, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	ConditionActionType actionCheckOfDragon(EventData data) {
		// Holding a dragon skips the event, unless parameter 1 names a different dragon than the
		// one in use. Example: parameter "d2" while "d1" is in use makes it play.
		var holder = Singleton<DragonDataContainer>.Instance;
		var dragonData = holder.getCurrentData ();
		bool isHave = false;
		// ドラゴンを1匹でも持っている場合は判定OK
		if (dragonData != null && string.Empty != holder.nowUseDragonId) {
			if (data.ContainCompleteParam (1)) {
				// ドラゴンIDのチェック (変えた時のフラグ回収のため)
				string dragonId = data.getStringCompleteParam (1);
				if (dragonId != holder.nowUseDragonId) {
					return ConditionActionType.PlayEvent;
				}
			}
			isHave = true;
		}

		return isHave ? ConditionActionType.SkipEvent : ConditionActionType.PlayEvent;
	}

	/// <summary>
	/// ドラゴンスキルの所持判定
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of dragon skill, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	ConditionActionType actionCheckOfDragonSkill(EventData data) {
		// Only the first skill set is examined. Without a skill id, any set skill causes a skip;
		// with one, only a matching skill does.
		var holder = Singleton<DragonDataContainer>.Instance;
		var dragonData = holder.getCurrentData ();
		bool isHave = false;
		// ドラゴンを1匹でも持っている場合は判定OK
		if (dragonData != null && string.Empty != holder.nowUseDragonId) {
			isHave = true;
		}

		if (isHave) {
			// スキルIDのチェック
			string skillId = string.Empty;
			if (data.ContainCompleteParam (1)) {
				skillId = data.getStringCompleteParam (1);
			}

			// スキル配置データから目的のスキルを持っているかをチェック
			var dragonSkillList = dragonData.skillSetDatas [0].GetAllSkills ();
			for (int i = 0; i < dragonSkillList.Count; i++) {
				var setSkill = dragonSkillList [i];
				if (setSkill != null) {
					if (!string.IsNullOrEmpty (skillId)) {
						if (skillId != setSkill.skillId_) {
							continue;
						}
					}
					return ConditionActionType.SkipEvent;
				}
			}
		}

		return ConditionActionType.PlayEvent;
	}

	/// <summary>
	/// キャラの所持判定
	/// </summary>
	/// <returns><c>true</c>, if complete was actioned of chara, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	ConditionActionType actionCheckOfChara(EventData data, bool isHave) {
		// With isHave true (character), owning the character skips the event; with false
		// (not_character), owning it plays the event. Example: id "m10" and level 5 do not match
		// an owned m10 at level 4.
		if (!data.ContainCompleteParam (1)) {
			return ConditionActionType.PlayEvent;
		}

		// キャラIDの取得
		string monsterId = data.getStringCompleteParam (1);
		// The level must match exactly when given; an id-only check matches any level.
		int level = 0;
		if (data.ContainCompleteParam (2)) {
			level = data.getIntCompleteParam (2);
		}

		// キャラがいるかを全探索判定
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
		var monsterList = cache.MonstersList;
		for (int i = 0; i < monsterList.Count; i++) {
			var monster = monsterList [i];
			if (monsterId == monster.MonsterId && (!data.ContainCompleteParam (2) || level == monster.Level)) {
				return isHave ? ConditionActionType.SkipEvent : ConditionActionType.PlayEvent;
			}
		}

		return isHave ? ConditionActionType.PlayEvent : ConditionActionType.SkipEvent;
	}

	/// <summary>
	/// グループがスキップ対象かどうか判定
	/// </summary>
	/// <returns><c>true</c>, if group skip was ised, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	bool isGroupSkip(EventGroupData data) {
		// 見ていないキーがあった場合はスキップしない
		if (data.LastReadEventKey >= 0) {
			return false;
		}

		bool isSkip = false;
		switch (data.PlayCondition) {
			case ConditionType.upgrade_g :
			isSkip = skipCheckOfUpgrade (data);
			break;
		default :
			isSkip = false;
			break;
		}

		return isSkip;
	}

	/// <summary>
	/// スキップ判定 - upgrade
	/// </summary>
	/// <returns><c>true</c>, if check of upgrade was skiped, <c>false</c> otherwise.</returns>
	/// <param name="data">Data.</param>
	bool skipCheckOfUpgrade(EventGroupData data) {
		// Building ids are checked in list order. The first building above the target grade, or at
		// it and upgrading, returns true; the first id with no buildings on the map returns false.
		// Example, target 2 and ids [a,b]: a at grade 3 returns true without checking b.
		if (!data.containConditionParam1() || !data.containConditionParam2()) {
			LogError ("InsertEvent Error : Condition Param Error");
			return false;
		}
		var buildingIdList = data.ConditionParam1;
		int targetGrade = int.Parse(data.ConditionParam2);

		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null == map) {
			return false;
		}

		// ターゲットグレードに存在するかを2つの項目でチェック
		var manager = map.BuildingManager;
		for (int bIndex = 0; bIndex <  buildingIdList.Count; ++bIndex) {
			string buildingId = buildingIdList [bIndex];
			var buildingList = manager.getByBuildingId (buildingId);
			if (0 >= buildingList.Count) {
				return false;
			}
			for (var bListIndex = 0; bListIndex < buildingList.Count; bListIndex++) {
				var building = buildingList [bListIndex];
				// 建物が見つかって、グレードが以上の場合は見ている判定したい
				if (building.CurGrade > targetGrade) {
					return true;
				}
				// もしくは同じでも、アップグレード中ならば見ている判定
				if (building.CurGrade == targetGrade && building.IsNowUpgrading) {
					return true;
				}
			}
		}

		// ターゲットグレード以下の場合はアウト
		return false;
	}

	/// <summary>
	/// リソースが足りているかをチェック
	/// </summary>
	/// <returns><c>true</c>, if the cost can be paid, <c>false</c> otherwise.</returns>
	/// <param name="cost">Cost.</param>
	private bool hasCost ( PoliticMoney cost )
	{
		// 足りているかを判定する
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet (cost .moneyType_);
		// The cost can be paid when its amount does not exceed the wallet of the same money type;
		// an equal amount passes.
		return cost.amount_ <= wallet.Value;
	}

	public void setShowTutorialFinishWindow(bool isShow) {
		IsShowTutorialFinishWindow = isShow;

		if (isShow) {
			// Inside this branch isShow is true, so the stored value is always 1.
			PlayerPrefs.SetInt (showTutorialFinishWindowKey, isShow ? 1 : 0);
		} else if (PlayerPrefs.HasKey (showTutorialFinishWindowKey)) {
			PlayerPrefs.DeleteKey (showTutorialFinishWindowKey);
		}
	}

	public void loadShowTutorialFinishWindowFlag() {
		// Defaults to false when no value was ever saved.
		IsShowTutorialFinishWindow = false;
		if (PlayerPrefs.HasKey (showTutorialFinishWindowKey)) {
			IsShowTutorialFinishWindow = PlayerPrefs.GetInt (showTutorialFinishWindowKey, 0) == 1;
		}
	}

	public bool IsFinishedFirstTutorial() {
		// タマゴにタップする前までのチュートリアルが終わっているか調べる
		bool isFinish = true;
		// Counts as finished when the cached Login groups do not include tutorialGroupId_, or when
		// no Login data was cached at all. It needs start() first, because the cache is null
		// before that.
		if (eventGroupApiResultCache_.ContainsKey (EventType.Login)) {
			var eventGroupData = eventGroupApiResultCache_ [EventType.Login];
			foreach (object key in eventGroupData.Keys) {
				int groupId = int.Parse (key.ToString ());
				if (groupId == tutorialGroupId_) {
					isFinish = false;
					break;
				}
			}
		}
		return isFinish;
	}

	public void LogError(string text) {
	}

	// ================================================
	// 内部クラス
	// ================================================
	/// <summary>
	/// インサートイベント再生データクラス.
	/// </summary>
	private class EventData {

		/// <summary>
		/// Only the id, sequence and complete type are read at construction; each
		/// complete-parameter getter queries the table again on every call, keyed by the event id
		/// string.
		/// </summary>
		public int EventId { get; private set; }
		public string SequenceId { get; private set; }
		public string CompleteType { get; private set; }

		// ====================
		public EventData(int eventId) {
			setup(eventId);
		}

		// ====================
		/// <summary>
		/// イベントIDに紐づくセットアップをして再生できる状態にしておく.
		/// </summary>
		/// <param name="eventId">Event identifier.</param>
		public void setup(int eventId) {
			Insert_event_listTableAccessor table = Singleton<Insert_event_listTableAccessor>.Instance;
			// イベントIDをセットしておく
			this.EventId = eventId;
			// テーブルからシーケンスIDを取得しておく
			SequenceId = table.getSequenceId(eventId.ToString());
			// 完了条件タイプを取得しておく
			CompleteType = table.getCompleteType(eventId.ToString());
		}

		public int getIntCompleteParam(int id) {
			Insert_event_listTableAccessor table = Singleton<Insert_event_listTableAccessor>.Instance;
			return table.getIntCompleteParam (id, EventId.ToString ());
		}

		public float getFloatCompleteParam(int id) {
			Insert_event_listTableAccessor table = Singleton<Insert_event_listTableAccessor>.Instance;
			return table.getFloatCompleteParam (id, EventId.ToString ());
		}

		public string getStringCompleteParam(int id) {
			Insert_event_listTableAccessor table = Singleton<Insert_event_listTableAccessor>.Instance;
			return table.getStringCompleteParam (id, EventId.ToString ());
		}

		public bool getBoolCompleteParam(int id) {
			Insert_event_listTableAccessor table = Singleton<Insert_event_listTableAccessor>.Instance;
			return table.getBoolCompleteParam (id, EventId.ToString ());
		}

		/// <summary>
		/// コンプリートパラメータのIDが存在するかをチェック
		/// </summary>
		/// <returns><c>true</c>, if complete parameter was containsed, <c>false</c> otherwise.</returns>
		/// <param name="id">Identifier.</param>
		public bool ContainCompleteParam(int id) {
			Insert_event_listTableAccessor table = Singleton<Insert_event_listTableAccessor>.Instance;
			return table.ContainCompleteParam (id, EventId.ToString ());
		}
	}

	private class EventGroupData {
		public int GroupId { get; private set; }
		/// <summary>
		/// Index into eventDataList_ of the last processed event; -1 means nothing has been read
		/// yet.
		/// </summary>
		public int LastReadEventKey { get; set; }
		public bool isOnce { get; private set; }
		public string PlayCondition { get; private set; }
		public List<string> ConditionParam1 { get; private set; }
		public string ConditionParam2 { get; private set; }

		/// <summary>
		/// このグループのイベントが最初から終わりまで再生するかを判定する用のプロパティ
		/// </summary>
		public bool isFirstRead { get
			{
				// startingEventKey_ starts equal to the loaded key and moves with each skipped
				// event, while LastReadEventKey moves with every event. So this stays true until
				// the first event that actually played has finished. Example: from -1, skipping
				// event 0 gives 0 and 0, which is still true while event 1 plays.
				return LastReadEventKey == startingEventKey_;
			}
		}

		int startingEventKey_;
		// グループIDに対応したイベントデータリスト
		List<EventData> eventDataList_;

		// ====================
		public EventGroupData(int groupId, int lastReadEventKey) {
			setup (groupId, lastReadEventKey);
			// The starting key is assigned after setup, so it matches the loaded LastReadEventKey.
			this.startingEventKey_ = lastReadEventKey;
		}

		/// <summary>
		/// グループIDに紐づくイベントデータを取得しておく.
		/// </summary>
		/// <param name="groupId">Group identifier.</param>
		public void setup(int groupId, int lastReadEventKey) {
			Insert_event_groupTableAccessor table = Singleton<Insert_event_groupTableAccessor>.Instance;
			// グループIDをセットしておく
			GroupId = groupId;
			// 読み終わったイベントキーを保持する
			LastReadEventKey = lastReadEventKey;
			// 再生条件を展開しておく
			isOnce = table.getIsOnce (groupId.ToString ());
			PlayCondition = table.getPlayCondition (groupId.ToString ());
			ConditionParam1 = table.getConditionParam1 (groupId.ToString ());
			ConditionParam2 = table.getConditionParam2 (groupId.ToString ());
			// グループのイベントリストを取得して、順番にデータに格納して保持しておく
			eventDataList_ = getEventDataList(table.getEventIds(groupId.ToString()));
		}

		/// <summary>
		/// 再生すべきイベントデータを返す
		/// </summary>
		/// <returns>The play index.</returns>
		public EventData getPlayEventData() {
			// 最後まで到達していたら終了のためにnullを返す
			if (LastReadEventKey + 1 >= eventDataList_.Count) {
				return null;
			}

			// LastReadEventKeyは0から始まるが、0未満ならば0として扱うためにコードしている
			var key = LastReadEventKey >= 0 ? LastReadEventKey + 1 : 0;
			return eventDataList_ [key];
		}

		/// <summary>
		/// 再生し終わったイベントキーをインクリメント
		/// </summary>
		public void forwardReadEventId() {
			++LastReadEventKey;
		}

		/// <summary>
		/// 再生し始めるべきイベントキーをインクリメント
		/// </summary>
		public void forwardStartingEventKey() {
			// Called only for skipped events; it lets isFirstRead ignore skips.
			++startingEventKey_;
		}

		/// <summary>
		/// コンディションのパラメータ1が存在するかのチェック
		/// </summary>
		/// <returns><c>true</c>, if condition param1 was containsed, <c>false</c> otherwise.</returns>
		public bool containConditionParam1() {
			return ConditionParam1 != null && ConditionParam1.Count > 0;
		}

		/// <summary>
		/// コンディションのパラメータ2が存在するかのチェック
		/// </summary>
		/// <returns><c>true</c>, if condition param2 was containsed, <c>false</c> otherwise.</returns>
		public bool containConditionParam2() {
			return !string.IsNullOrEmpty (ConditionParam2);
		}

		/// <summary>
		/// 最後に再生すべきイベントデータを取得
		/// </summary>
		/// <returns>The last event data.</returns>
		public EventData getLastEventData() {
			EventData data = null;
			if ((eventDataList_ != null) && (eventDataList_.Count > 0)) {
				// Returns null when the group has no events.
				data = eventDataList_ [eventDataList_.Count - 1];
			}
			return data;
		}

		/// <summary>
		/// 未再生のイベントデータリストを取得
		/// </summary>
		/// <returns>The not yet event data list.</returns>
		public List<EventData> getNotYetPlayEventDataList() {
			// Returns null, not an empty list, when nothing remains. A key of -1 returns the whole
			// list.
			if (eventDataList_ == null || eventDataList_.Count == 0
				|| LastReadEventKey +1 >= eventDataList_.Count) {
				return null;
			}

			var dataList = new List<EventData> ();
				for (var i = LastReadEventKey + 1; i < eventDataList_.Count; i++) {
				dataList.Add (eventDataList_ [i]);
			}
			return dataList;
		}

		private List<EventData> getEventDataList(List<int> eventIdList) {
			// Events keep the order in which the table lists their ids, and that order is the play
			// order.
			List<EventData> eventDataList = new List<EventData> ();
			for (int i = 0; i < eventIdList.Count; i++) {
				EventData eventData = new EventData(eventIdList[i]);
				eventDataList.Add (eventData);
			}
			return eventDataList;
		}
	}

	/// <summary>
	/// Matched against each event's table complete type in checkConditionAction; "none" and
	/// unlisted values fall to the default, which plays the event.
	/// </summary>
	private class CompleteTypes {
		public const string building_g = "building";
		public const string deck_g = "deck";
		public const string anima_g = "anima";
		public const string animaSkill_g = "animaSkill";
		public const string character_g = "character";
		public const string not_character_g = "not_character";
		public const string upgrade_g = "upgrade";
		public const string none_g = "none";
	}

	/// <summary>
	/// Compared with a group's PlayCondition: play by condition type matches these strings, and
	/// isGroupSkip acts only on upgrade_g.
	/// </summary>
	public class ConditionType {
		public const string none_g = "";		// 指定なし
		public const string upgrade_g = "upgrade";	// アップグレード時
	}

	/// <summary>
	/// QuitGroup is produced only by checkGroupCondition, when a group has no events left to play.
	/// </summary>
	private enum ConditionActionType {
		PlayEvent = 0,
		SkipEvent,
		PostponeGroup,
		QuitGroup,
	}
}
