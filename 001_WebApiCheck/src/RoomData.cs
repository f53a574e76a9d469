using System;
using System.Collections.Generic;

/// <summary>
/// データを保持するだけのクラス
/// </summary>
public class RoomData {
	public static readonly string FrameKeyMaster = "master";
	public static readonly string FrameKeyBroadcastMessage = "message";

	public static readonly string UnknownUserName = "Unknown";

	#region Property

	/// <summary>
	/// ルーム名（ルームID）
	/// </summary>
	public string RoomName { get; private set; }
	
	/// <summary>
	/// 入室したサーバー時刻
	/// </summary>
	/// <value>The enter UTC.</value>
	public double EnterUtc { get; set; }
	
	/// <summary>
	/// ボス戦開始サーバー時刻
	/// </summary>
	public double BossStartAtUtc { get; set; }

	/// <summary>
	/// ボス戦終了サーバー時刻
	/// EX戦、強敵戦の場合マイナス値が入る場合があるので注意
	/// </summary>
	public double BossEndAtUtc { get; set; }
	
	/// <summary>
	/// サーバーから渡されるフレーム番号
	/// </summary>
	/// <value>The frame.</value>
	public int Frame { get; set; }

	/// <summary>
	/// USER_ID と NAME の辞書
	/// </summary>
	public Dictionary<int, string> UserDataDict { get; private set; }
	
	/// <summary>
	/// 最新のフレーム番号辞書 最初に Master が入る
	/// </summary>
	/// <value>The frame dict.</value>
	Dictionary<string, int> ServerFrameDict { get; set; }
	
	#endregion
	
	public RoomData ()
	{
		ServerFrameDict = new Dictionary<string, int> ();
		UserDataDict = new Dictionary<int, string> ();
	}

	public void init (string roomName)
	{
		clear ();
		
		RoomName = roomName;
	}
	
	public virtual void clear ()
	{
		RoomName = string.Empty;
		EnterUtc = 0d;
		BossStartAtUtc = 0d;
		BossEndAtUtc = 0d;
		
		// ルーム毎にリセットする
		Frame = -1;
		ServerFrameDict.Clear ();
		UserDataDict.Clear ();
	}

	/// <summary>
	/// 名前を取得
	/// </summary>
	/// <returns>The user data.</returns>
	/// <param name="userId">User identifier.</param>
	public string getUserName (int userId)
	{
		string name;
		// Never returns null for a missing id; unnamed members read as UnknownUserName.
		if (!UserDataDict.TryGetValue (userId, out name)) {
			return UnknownUserName;
		}
		return name;
	}

	/// <summary>
	/// UserData Dict に複数ユーザーを追加
	/// </summary>
	/// <param name="userIdList">User identifier list.</param>
	/// <param name="userNameList">User name list.</param>
	public void addUsers (int[] userIdList, string[] userNameList)
	{
		// userNameList must be at least as long as userIdList or this throws; ids already present
		// keep their old name unless it is still the placeholder.
		for (int i = 0; i < userIdList.Length; i++) {
			int userId = userIdList [i];
			string userName = userNameList [i];

			addUser (userId, userName);
		}
	}

	/// <summary>
	/// user を入室させ、整合性をとる
	/// マスターのみが呼ぶことを想定している
	/// </summary>
	/// <param name="userId">User identifier.</param>
	/// <param name="userName">User name.</param>
	/// <param name="actorList">Actor list.</param>
	public void addUserWithValidate (int userId, string userName, ref int[] actorList)
	{
		// ユーザー検索用の辞書に追加
		addUser (userId, userName);

		// 整合性をとる
		uniformUserDatas (ref actorList);
	}

	/// <summary>
	/// user を退出させ、整合性をとる
	/// マスターのみが呼ぶことを想定している
	/// </summary>
	/// <param name="userId">User identifier.</param>
	/// <param name="actorList">Actor list.</param>
	public void removeUserWithValidate (int userId, ref int[] actorList)
	{
		// ユーザー検索用の辞書から削除
		UserDataDict.Remove (userId);
		
		// 整合性をとる
		uniformUserDatas (ref actorList);
	}
	
	#region frame

	/// <summary>
	/// key+master の両方に frame をセットしようと試みます
	/// </summary>
	/// <returns><c>true</c>, key にセットが成功したら true, master かつ 失敗は false</returns>
	/// <param name="key">Key.</param>
	/// <param name="frame">Frame.</param>
	public bool setServerFrame (string key, int frame)
	{
		// The master key is updated even when the per-key set is rejected, so master tracks the
		// newest frame seen from any sender; the return value reflects only the key.
		setFrameInDict (FrameKeyMaster, frame);
		return setFrameInDict (key, frame);
	}

	public bool setServerFrame (int frame)
	{
		return setFrameInDict (FrameKeyMaster, frame);
	}

	public bool setFrameInDict (string key, int frame)
	{
		if (!ServerFrameDict.ContainsKey (key)) {
			// key が無い
			ServerFrameDict.Add (key, -1);
		}
		
		// より最新であれば代入する
		if (frame >= ServerFrameDict [key]) {
			ServerFrameDict [key] = frame;
			return true;
		}
		
		return false;
	}

	public int getFrame (string key)
	{
		// An unknown key reads as 0, not -1, so a caller cannot tell a missing key from frame 0.
		int frame = 0;
		if (ServerFrameDict.ContainsKey (key)) {
			frame = ServerFrameDict [key];
		}
		
		return frame;
	}
	#endregion
	
	/// <summary>
	/// UserDataDict の内容が actorList と同一であることを保証する。
	/// userId は名が確定していないときは UNKNOWN 状態になる
	/// </summary>
	/// <param name="actorList">Actor list.</param>
	protected void uniformUserDatas (ref int[] actorList)
	{
		// 一時的格納場所を用意する
		int[] uniformIds = new int[UserDataDict.Keys.Count];
		UserDataDict.Keys.CopyTo (uniformIds, 0);
		
		for (int i = 0; i < uniformIds.Length; i++) {
			int id = uniformIds [i];
			
			// actorList が更新されていて userId が退室させられていたら内容を削除する
			if (Array.IndexOf (actorList, id) < 0) {
				UserDataDict.Remove (id);
			}
		}

		for (int i = 0; i < actorList.Length; i++) {
			int id = actorList [i];
			
			// dict に無ければ追加する
			if (!UserDataDict.ContainsKey (id)) {
				UserDataDict.Add (id, UnknownUserName);
			}
		}
	}
	
	/// <summary>
	/// Dictionary に登録する
	/// </summary>
	/// <param name="userId">User identifier.</param>
	/// <param name="name">User name.</param>
	protected void addUser (int userId, string name)
	{
		// A duplicate id is ignored unless it holds the placeholder name; otherwise the first name registered wins until the user is removed.
		if (!UserDataDict.ContainsKey (userId)) {
			UserDataDict.Add (userId, name);
		} else if (UserDataDict [userId] == UnknownUserName) {
			UserDataDict [userId] = name;
		}
	}
	
	/// <summary>
	/// Dictionary から削除する
	/// </summary>
	/// <param name="userId">User identifier.</param>
	protected void removeUser (int userId)
	{
		UserDataDict.Remove (userId);
	}
}
