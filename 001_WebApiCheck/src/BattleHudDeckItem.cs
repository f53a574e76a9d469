/*
 * Shows one deck as monster icons with unit counts plus its anima, and answers questions about the
 * cached CommandListData. Icons are taken from the shared pool on create and kept in iconList_
 * until freeObject frees them and hands them back. Whether the deck counts as empty depends on the
 * current battle type read from HudMain.
 */
using System.Collections.Generic;

public class BattleHudDeckItem : UnityEngine.MonoBehaviour {
	
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject[] emptyIcons_;
	
	[UnityEngine.SerializeField]
	private UIButton[] unitCountPanels_;
	
	[UnityEngine.SerializeField]
	private BattleHudAnimaObject animaObj_;
	
	private List<monsterIcon> iconList_;
	
	private int deckId_;
	public int DeckId {
		get { return deckId_; }
	}
	
	private CommandListData commandListDataCache_;
	
	/// <summary>
	/// isEmpty, getDeckMonsterIds and getSkillSetId read the cached data, so they need create to
	/// have run; only getSkillSetId handles the earlier case, returning 0.
	/// </summary>
	public void create( CommandListData data ) {
		deckId_ = data.DeckId;
		commandListDataCache_ = data;
		setupMonsters( data.MonsterStatusList );
		
		DragonDataContainer.Data anima = data.AnimaData;
		if( null == anima ) {
			animaObj_.hide();
		}else{
			animaObj_.setup( anima, data.AnimaNowHp, data.IsDefeatedAnima );
		}
	}

	/**
	 * デッキにモンスターをセットする。
	 */
	private void setupMonsters( List<summonMonsterStatus> monsters ) {
		if( null == iconList_ ) {
			iconList_ = new List<monsterIcon>();
		}
		string unit_text = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_DotValue" );
		for( int i = 0 ; i < monsters.Count ; i++ ) {
			// Monster index i uses the i-th empty icon and unit panel, so both arrays must cover
			// the whole list.
			UnityEngine.GameObject empty_icon = emptyIcons_[ i ];
			UIButton unit_count_panel = unitCountPanels_[ i ];
			summonMonsterStatus status = monsters[i];
			if( status != null ) {
				empty_icon.gameObject.SetActive( false );
				unit_count_panel.gameObject.SetActive( true );
				
				// モンスターをプールから呼び出して親を設定し、見えるようにする
				var monster_icon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				monster_icon.gameObject.SetActive( true );
				// The icon is parented next to the slot's empty icon at the local origin, so it
				// takes that slot's place.
				monster_icon.transform.parent = empty_icon.transform.parent;
				monster_icon.transform.localPosition = UnityEngine.Vector3.zero;
				
				// モンスターのアイコンを使用準備状態にしてリストへ追加
				monster_icon.setup( status.MonsterId );
				iconList_.Add( monster_icon );
				
				//アンリミ勇者でunit増加がある時はMockに
				HudBattle.BattleType battle_type = HudMain.Instance.Battle.getBattleType();
				int show_unit = 0;
				// A legend with Unit 2 and MaxUnit 5 shows 5 in black in a Mock battle but 2 in
				// orange elsewhere; when the shown count is 0 or less, the icon is also grayed.
				if( status.isLegend() && battle_type == HudBattle.BattleType.Mock){
					show_unit = status.MaxUnit;
				}else{
					show_unit = status.Unit;
				}
				
				unit_count_panel.Text = StringUtil.format( unit_text, show_unit );
				if( status.isLegend() && show_unit < status.MaxUnit ) {
					unit_count_panel.spriteText.SetColor( ColorTmp.Orange_ );
					if( show_unit <= 0 ) {
						monster_icon.IconColor = ColorTmp.Gray;
					}
				} else {
					unit_count_panel.spriteText.SetColor( ColorTmp.Black_ );
				}
			}else{
				empty_icon.gameObject.SetActive( true );
				unit_count_panel.gameObject.SetActive( false );
			}
		}
	}
	
	// デッキが空かどうか
	public bool isEmpty {
		get {
			var bt = HudMain.Instance.Battle.getBattleType();
			// In a Mock battle the deck is empty only when every slot is null. Otherwise it is
			// empty unless some slot holds a non-legend monster or a legend with Unit above 0.
			bool isEmpty = ( bt == HudBattle.BattleType.Mock ) ? isEmptyMonsters() : !isCanUseDeck();
			return isEmpty;
		}
	}
	
	// モンスターが何もデッキに居ない時(入れるモンスターを持っていない時)はtrueを返す
	private bool isEmptyMonsters() {
		bool isEmpty = true;
		for( int i = 0, c = commandListDataCache_.MonsterStatusList.Count ; i < c ; ++i ) {
			summonMonsterStatus msm = commandListDataCache_.MonsterStatusList[i];
			if( msm == null ) continue;

			isEmpty = false;
			break;
		}
		return isEmpty;
	}

	// 使えるユニットを持っているか
	private bool isCanUseDeck() {
		bool can_use = false;
		for( int i = 0, c = commandListDataCache_.MonsterStatusList.Count ; i < c ; ++i ) {
			summonMonsterStatus msm = commandListDataCache_.MonsterStatusList[i];
			if( msm == null ) continue;
			if( msm.isLegend() ){
				if( msm.Unit > 0){
					can_use = true;
					break;
				}
			}else{
				can_use = true;
				break;
			}
		}
		return can_use;
	}

	/* デッキに登録されている召喚獣のmeta_monster_stone_id一覧取得 */
	public List<int> getDeckMonsterIds() {
		List<int> monster_ids = new List<int>();
		for( int i = 0, c = commandListDataCache_.MonsterStatusList.Count ; i < c ; ++i ) {
			summonMonsterStatus msm = commandListDataCache_.MonsterStatusList[i];
			if( msm == null ) continue;
			// Null slots are skipped, so the list can be shorter than the deck.
			monster_ids.Add( msm.Id );
		}
		return monster_ids;
	}
	
	/* デッキのスキルセットID取得 */
	public int getSkillSetId() {
		var id = 0;
		if( null != commandListDataCache_ ) {
			id = commandListDataCache_.AnimaSkillSetId;
		}
		return id;
	}
	
	/**
	 * このクラスが管理しているオブジェクトをすべて開放する
	 */
	public void freeObject() {
		// The anima is freed first, even when no icons were ever created.
		animaObj_.free();
		if( null == iconList_ ) return;
		GameObjectPool<monsterIcon> pool = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
		for( int i = 0, c = iconList_.Count ; i < c ; ++i ) {
			monsterIcon icon = iconList_[i];
			icon.free();
			pool.free( icon );
		}
		iconList_.Clear();
	}
}
