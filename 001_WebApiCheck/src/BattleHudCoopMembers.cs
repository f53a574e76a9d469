/*
 * Keeps co-op members keyed by user id and mirrors them onto a fixed array of panels. setMembers
 * rebuilds the data, giving each member a 1-based CoopPlayerId from list order, and setView
 * assigns panel indices. A removal clears and redraws all panels, while a death redraws only that
 * member's panel. deadMemberUserIdList_ holds each dead member once, which lets IsDeadAll compare
 * counts.
 */
using System;
using System.Collections.Generic;

public class BattleHudCoopMembers : UnityEngine.MonoBehaviour {
	
	[UnityEngine.SerializeField]
	private BattleHudCoopMemberPanel[] panelList_;
	private Dictionary<int, MemberData> memberDataDict_;
	private List<int> deadMemberUserIdList_;
	
	public bool IsDeadSalf {
		get {
			bool result = true;
			int self_user_id = 0;
			// An unparsable own id, or one not among the members, counts as dead. setMembers must
			// have run so that the dictionary exists.
			if( !Int32.TryParse( UserDataHolder.Own.UserId, out self_user_id ) ) {// 解析不可
				return result;
			}
			if( memberDataDict_.ContainsKey( self_user_id ) ) {
				result = memberDataDict_[ self_user_id ].IsDead;
			}
			return result;
		}
	}
	
	/* 総員死亡ならtrueを返す */
	public bool IsDeadAll {
		get {
			if( null == memberDataDict_ || null == deadMemberUserIdList_ ) {
				return true;
			}
			return memberDataDict_.Count == deadMemberUserIdList_.Count;
		}
	}
	
	/* 参加者情報を登録する */
	public void setMembers( List<PoliticQuestSettings.CoopMember> memberList ) {
		// 前のバトルからの残り消す
		clearView();
		
		memberDataDict_ = null;
		memberDataDict_ = new Dictionary<int, MemberData>();
		deadMemberUserIdList_ = new List<int>();
		for( int i = 0 ; i < memberList.Count ; i++ ) {
			PoliticQuestSettings.CoopMember member = memberList[ i ];
			// A duplicate userId makes Dictionary.Add throw.
			memberDataDict_.Add( member.userId, new MemberData( member.userName, member.userLv, i + 1 ) );
		}
		
		// 設定
		setView();
	}
	
	private void setMemberView( MemberData memberData ) {
		// Members beyond the panel count keep their data but get no panel.
		if( panelList_.Length <= memberData.ListId ) {
			return;
		}
		var panel = panelList_[ memberData.ListId ];
		panel.gameObject.SetActive( true );
		panel.Name = memberData.Name;
		if( memberData.IsDead ) {
			panel.TextColor = UnityEngine.Color.gray;
		}else{
			panel.TextColor = UnityEngine.Color.white;
		}
		panel.PlayerId = memberData.CoopPlayerId;
		panel.SignalLevel = memberData.SignalLevel;
	}
	
	private void setView() {
		if( 0 >= memberDataDict_.Count ) {
			return;
		}
		int i = 0;
		// ListId follows dictionary enumeration order, so after a removal the remaining members
		// are packed into the first panels while their CoopPlayerId stays unchanged.
		foreach( var id in memberDataDict_.Keys ) {
			memberDataDict_[ id ].ListId = i;
			setMemberView( memberDataDict_[ id ] );
			i++;
		}
	}
	
	/* 参加者情報を削除する */
	public void removeMember( int userId ) {
		if( !memberDataDict_.ContainsKey( userId ) ) {
			return;
		}
		memberDataDict_.Remove( userId );
		deadMemberUserIdList_.Remove( userId );
		
		// 設定し直し
		clearView();
		setView();
	}
	
	// 参加者を死亡させる
	public void deadMember( int userId ) {
		// Unknown or already dead users are ignored, which keeps the dead list free of duplicates.
		if( !memberDataDict_.ContainsKey( userId ) || deadMemberUserIdList_.Contains( userId ) ) {
			return;
		}
		MemberData memberData = memberDataDict_[ userId ];
		memberData.dead();
		deadMemberUserIdList_.Add( userId );
		
		// 表示更新
		setMemberView( memberData );
	}
	
	/* 登録情報をクリアする */
	public void clearMembers() {
		// The dead list and the panels are left as they are, and IsDeadAll reports true
		// afterwards.
		if( null != memberDataDict_ ) {
			memberDataDict_.Clear();
			memberDataDict_ = null;
		}
	}
	
	/*
	 * パネル表示をクリアする
	 */
	public void clearView() {
		for( int i = 0; i < panelList_.Length; i++ ) {
			panelList_[ i ].gameObject.SetActive( false );
		}
	}
	
	/* 参加者のゲーム内表示位置取得 */
	public int getCoopPlayerId( int userId ) {
		if( null == memberDataDict_ || !memberDataDict_.ContainsKey( userId ) ) {
			// 0 means not registered, since assigned ids start at 1.
			return 0;
		}
		return memberDataDict_[ userId ].CoopPlayerId;
	}
	
	public void signalLevelUpdate( Dictionary<int, int> signalDict ) {
		if( null == signalDict || 0 >= signalDict.Count  ) {
			return;
		}
		// Members missing from signalDict keep their previous level; before the first update it is
		// -1, which keeps the icon hidden.
		foreach( int userId in memberDataDict_.Keys ) {
			int signalLevel = 0;
			if( signalDict.TryGetValue( userId, out signalLevel ) ) {
				var memberdata = memberDataDict_[ userId ];
				memberdata.SignalLevel = signalLevel;
				panelList_[ memberdata.ListId ].SignalLevel = signalLevel;
			}
		}
	}
	
	private class MemberData {
		public MemberData( string name, int level, int coopPlayerId ) {
			setup( name, level, coopPlayerId );
		}
		
		public string Name { get; private set; }
		public int    Level { get; private set; }
		public int    CoopPlayerId { get; private set; }
		public bool   IsDead { get; private set; }
		public int    ListId { get; set; }
		public int SignalLevel { get; set; }
		
		// setup
		public void setup( string name, int level, int coopPlayerId ) {
			Name         = name;
			Level        = level;
			CoopPlayerId = coopPlayerId;
			IsDead       = false;
			ListId = -1;
			SignalLevel = -1;
		}
		
		// 死亡させる
		public void dead() {
			IsDead = true;
		}
	}
}
