/*
 * Abstract base for chat list rows. createChatItem picks a prefab name by the statement's type,
 * instantiates it, takes its ChatItem subclass, sets the tap flag, calls setup and then wires
 * input. setup fills the name, the relative post time and the guild role; subclasses extend setup
 * and updateTimeText. Action callbacks are stored by the set methods and fired with the current
 * statement by the protected request helpers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Unity adds a UIListItemContainer wherever this component is attached.
/// </summary>
[RequireComponent(typeof(UIListItemContainer))]
public abstract class ChatItem : MonoBehaviour {
		
	[SerializeField] protected TextMesh player_;		//プレイヤー
	[SerializeField] protected SpriteText time_;		//投稿時間
	[SerializeField] protected SpriteText guildAuthority_;		//投稿者の役職
	[SerializeField] protected PackedSprite guildAuthBg_;	//投稿者の役職の背景
	[SerializeField] protected TextMesh msg_;			//メッセージ
	[SerializeField] protected UIButton bg_;			//ボタンの処理
	
	public GameObject bar_;
	
	/// <summary>
	/// 基底クラスでのプレハブの共有クラス
	/// </summary>
	public static readonly Dictionary<ChatStatement.ChatType, string> chatItemPrefabDic = new Dictionary<ChatStatement.ChatType, string>()
	{
		{ChatStatement.ChatType.Normal, "chatItem_Normal"},
		{ChatStatement.ChatType.Replay, "chatItem_Replay"},
		{ChatStatement.ChatType.Request, "chatItem_Request"},
		{ChatStatement.ChatType.System, "chatItem_System"},
		{ChatStatement.ChatType.RaidBoss, "chatItem_RaidBoss"},
		{ChatStatement.ChatType.Coop, "chatItem_Coop"}
	};
	
	/// <summary>
	/// Read when a tap arrives, and by subclasses when they set their button states.
	/// </summary>
	protected bool isTapEnable_ { get; set; }
	protected ChatStatement statement_;
	
	private Action<ChatStatement> replayCallback_;
	private Action<ChatStatement> yellCallback_;
	private Action<ChatStatement> toRaidBossCallback_;
	private Action<ChatStatement> toCoopBattleCallback_;
	
	public virtual void setTapEventEnable(bool in_enable) {
		isTapEnable_ = in_enable;
	}
	
	public static ChatItem createChatItem(bool isTapEnable, ChatStatement statement, Action<GameObject, ChatStatement> tapCallback, Action closeSubMenuCall)
	{
		string prefabName = string.Empty;
		// Indexing throws KeyNotFoundException for a type with no entry in chatItemPrefabDic.
		prefabName = chatItemPrefabDic[statement.Type];
		

		GameObject obj = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", prefabName)) as GameObject;
		
		// The prefab must carry a ChatItem subclass. The tap flag is set before setup because
		// subclass setup reads it when enabling buttons.
		ChatItem item = obj.GetComponent<ChatItem>();
		item.isTapEnable_ = isTapEnable;
		
		item.setup(statement);
		item.setInputCall(tapCallback, closeSubMenuCall);
		return item;
	}
	
	public virtual void setup(ChatStatement statement) {
		var msgTable           = Singleton<MessageTableAccessor>.Instance;
		
		statement_ = statement;
		player_.text = statement_.Name;
		
		// The post's age is server time minus chat time.
		var relativeTime = ServiceLocator<ClockTimer>.Instance.ServerSec - statement_.ChatTime;
		
		// クライアントとサーバのタイムラグで-になることがある
		if(relativeTime < 0) relativeTime = 0;
		
		time_.Text = string.Format(msgTable.getMessage("SystemMsg_Before"), Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(relativeTime));
		
		if(guildAuthBg_ != null && guildAuthority_ != null)
		{
			// Leader and sub-leader get their label and background animation, and the literal 8
			// gets the member label. Any other value clears the label and stops the animation.
			switch (statement_.GuildAuthority)
			{
				case (int)GuildDataHolder.AuthorityId.LEADER: //ギルド長
					guildAuthority_.Text = msgTable.getMessage("SystemMsg_GuildLeader");
					guildAuthBg_.PlayAnim("leader");
					break;
				case (int)GuildDataHolder.AuthorityId.SUB_LEADER: //副ギルド長
					guildAuthority_.Text = msgTable.getMessage("SystemMsg_GuildSubLeader");
					guildAuthBg_.PlayAnim("subleader");
					break;
				case 8: //ギルド一般
					guildAuthority_.Text = msgTable.getMessage("SystemMsg_Member");
					guildAuthBg_.StopAnim();
					break;
				default:
					guildAuthority_.Text = string.Empty;
					guildAuthBg_.StopAnim();
					break;	
			}
		}
	}
	
	/// <summary>
	/// Recomputes the age label with the same clamp as setup; subclasses add their limit checks
	/// after it.
	/// </summary>
	public virtual void updateTimeText() {
		var relativeTime = ServiceLocator<ClockTimer>.Instance.ServerSec - statement_.ChatTime;
			
		// クライアントとサーバのタイムラグで-になることがある
		if(relativeTime < 0) relativeTime = 0;
		
		time_.Text = string.Format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Before"), Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(relativeTime));	
	}
		
	protected void setInputCall(Action<GameObject, ChatStatement> tapCallback, Action closeCall) {
		// The tap flag is read at tap time, so later setTapEventEnable calls take effect. A drag
		// always calls closeCall.
		bg_.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			switch (ptr.evt) {
				case POINTER_INFO.INPUT_EVENT.TAP:
					if(isTapEnable_) {
						tapCallback(gameObject, statement_);
					}
					break;
				case POINTER_INFO.INPUT_EVENT.DRAG:
					closeCall();
					break;
			}
		});
	}
	
	/// <summary>
	/// チャット文章の表示
	/// </summary>
	/// <param name="msg">指定文章</param>
	protected void setMessage(string msg)
	{
		msg_.text = StringUtil.autoAddLineBerak(msg, 20, 3, false);
	}	
	
	/// <summary>
	/// リプレイのコールバックを登録する
	/// </summary>
	/// <param name="callback">登録するコールバック</param>
	public void setReplayCallback(Action<ChatStatement> callback){
		replayCallback_ = callback;
	}
	
	/// <summary>
	/// 叫びをリクエストするコールバックを登録する
	/// </summary>
	/// <param name="callback">登録するコールバック</param>
	public void setYellCallback(Action<ChatStatement> callback){
		yellCallback_ = callback;
	}
	
	/// <summary>
	/// 怒りのコンブを突撃をリクエストするコールバックを登録する
	/// </summary>
	/// <param name="callback">登録するコールバック</param>
	public void setToRaidBossCallback(Action<ChatStatement> callback){
		toRaidBossCallback_ = callback;
	}
	
	/// <summary>
	/// 協力バトルへの誘いをリクエストするコールバックを登録する
	/// </summary>
	/// <param name="callback">登録するコールバック</param>
	public void setToCoopBattleCallback(Action<ChatStatement> callback){
		toCoopBattleCallback_ = callback;
	}
	
	/// <summary>
	/// リプレイのリクエスト
	/// </summary>
	protected void replay(){
		// Each request helper passes the row's statement and does nothing when no callback is
		// registered.
		if(replayCallback_ != null) replayCallback_(statement_);
	}
	
	/// <summary>
	/// 叫びのリクエスト
	/// </summary>
	protected void yell(){
		if(yellCallback_ != null) yellCallback_(statement_);
	}
	
	/// <summary>
	/// 怒りのコンブ突撃リクエスト
	/// </summary>
	protected void toRaidBoss() {
		if(toRaidBossCallback_ != null) toRaidBossCallback_(statement_);
	}
	
	/// <summary>
	/// 協力バトルへの誘いリクエスト
	/// </summary>
	protected void toCoopBattle() {
		if(toCoopBattleCallback_ != null) toCoopBattleCallback_(statement_);
	}
}
