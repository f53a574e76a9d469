/*
 * Coordinates the battle command HUD. It owns the deck cards, the dragon command and the rental
 * monster card, forwards start, update, mode change and free to each of them, and tracks which
 * command is currently selected. Setup comes either from CommandListData, where the selection
 * callback is wired in, or from replay hashtables. Slot ids from battle events are mapped through
 * CommandSlotId to the part that owns them, and gem-continue totals are read from the shared
 * BattleHudContinueManager.
 */
using System.Collections;
using System.Collections.Generic;

public class BattleHudCommandList : UnityEngine.MonoBehaviour {

	public BattleHudCommandBase CurCommand { get; private set; }
	
	[UnityEngine.SerializeField]
	private BattleHudDeckCardList deck_;
	public BattleHudDeckCardList UserDeck {
		get { return deck_; }
	}
	
	[UnityEngine.SerializeField]
	private BattleHudCommandDrogon dragon_;
	public BattleHudCommandDrogon Anima {
		get { return dragon_; }
	}
	
	[UnityEngine.SerializeField]
	private BattleHudCommandCard rentalMonster_;
	/// <summary>
	/// Equals (int)CommandSlotId.Rental: deck slots take 0 to 5, so the rental card is slot 6.
	/// </summary>
	private readonly int rentalSlotId_ = 6;
	public BattleHudCommandCard RentMonster {
		get { return rentalMonster_; }
	}
	
	/// <summary>
	/// Flat slot numbering shared by all command parts: 0-5 are deck cards, 6 is rental, 7 is the
	/// dragon and 8-12 are dragon skills.
	/// </summary>
	public enum CommandSlotId {
		DeckSlot1,
		DeckSlot2,
		DeckSlot3,
		DeckSlot4,
		DeckSlot5,
		DeckSlot6,
		Rental,
		Dragon,
		DragonSkill1,
		DragonSkill2,
		DragonSkill3,
		DragonSkill4,
		DragonSkill5,
	}
	
	
	
	public void start() {
		deck_.start();
		dragon_.start();
		rentalMonster_.start();
	}
	
	public void update( float deltaTime ) {
		deck_.update( deltaTime );
		rentalMonster_.update( deltaTime );
		dragon_.update( deltaTime );
	}
	
	public void setup() {
		rentalMonster_.setEmpty( false );
		BattleHudContinueManager.Instance.clear();
	}
	/* リプレイ用モンスターデッキ情報のセットアップ */
	public void setupReplayDeck( Hashtable playerHash ) {//デッキ
		var player_hash = new HashAccessor( playerHash );
		deck_.createReplayDeck( player_hash.getHash( "deck_monsters" ) );
		
		var amh = player_hash.getHashAccessor( "assist_monster" );
		// A missing user_id reads as -1, meaning the replay had no assist monster, so the rental
		// card is shown empty.
		if( amh.getInt( "user_id", -1 ) != -1 ) {
			summonMonsterStatus status = new summonMonsterStatus( amh.Hashtable );
			rentalMonster_.setupReplayMonster( status, rentalSlotId_ );
		}else{
			rentalMonster_.setEmpty( true );
		}
		dragon_.setupReplay( player_hash.getHashAccessor( "dragon" ) );
	}
	
	public void clear() {
		CurCommand = null;
	}
	
	public void setupFromCommandListData( CommandListData data ) {
		deck_.createFromMonsters( data.MonsterStatusList, onSelectCallback );
		dragon_.setupFromData( data.AnimaData, data.AnimaSkillSetId, data.IsDefeatedAnima, onSelectCallback );
		BattleHudContinueManager.Instance.clear();	// CoopRestart、CoopLastContinue以外は無条件にContinueGemクリア
	}
	
	public void setupRental( summonMonsterStatus status ) {
		rentalMonster_.setupMonster( status, rentalSlotId_, onSelectCallback );
	}
	
	/// <summary>
	/// Keeps at most one command highlighted. The previous one is deselected only when a different
	/// card is picked, so reselecting the current card just re-applies its selection.
	/// </summary>
	private void onSelectCallback( BattleHudCommandBase cmdCard ) {
		if( null != CurCommand && CurCommand != cmdCard ) {
			CurCommand.selectAction( false );
		}
		cmdCard.selectAction( true );
		CurCommand = cmdCard;
	}
	
	public bool canSummon() {
		bool isDeck     = 0 < deck_.LeewayUnitMonsterNum;
		bool isDragon   = dragon_.canUse();
		bool isRentMonster = rentalMonster_.canUse();
		return isDeck || isDragon || isRentMonster;
	}
	
	public bool canContinue() {
		bool isDeck   = deck_.CanContinue;
		bool isDragon = dragon_.CanDragonContinue;
		return isDeck || isDragon;
	}
	
	public bool canContinueDragon() {
		return dragon_.CanDragonContinue;
	}
	
	public bool isCurSelectUse() {
		// No selection counts as usable.
		return null == CurCommand || CurCommand.canUse();
	}
	
	public void informUse() {
		if( null != CurCommand ) {
			CurCommand.informUse();
		}
	}
	
	public void informUse( int slotId ) {
		// The int is cast without a range check; a value outside 0-12 matches no case and is
		// ignored. Deck and dragon slot numbers are passed on unchanged, e.g. slot 3 reaches deck
		// card index 3.
		CommandSlotId slot_id = ( CommandSlotId )slotId;
		switch( slot_id ) {
		case CommandSlotId.DeckSlot1:
		case CommandSlotId.DeckSlot2:
		case CommandSlotId.DeckSlot3:
		case CommandSlotId.DeckSlot4:
		case CommandSlotId.DeckSlot5:
		case CommandSlotId.DeckSlot6:
			deck_.informUse( slotId );
			break;
		case CommandSlotId.Rental:
			rentalMonster_.informUse();
			break;
		case CommandSlotId.Dragon:
		case CommandSlotId.DragonSkill1:
		case CommandSlotId.DragonSkill2:
		case CommandSlotId.DragonSkill3:
		case CommandSlotId.DragonSkill4:
		case CommandSlotId.DragonSkill5:
			dragon_.informUse( slotId );
			break;
		}
	}
	
	/// <summary>
	/// Only deck slots react; rental and dragon slot ids are ignored here.
	/// </summary>
	public void informDoActiveAct( int slotId ) {
		CommandSlotId slot_id = ( CommandSlotId )slotId;
		switch( slot_id ) {
		case CommandSlotId.DeckSlot1:
		case CommandSlotId.DeckSlot2:
		case CommandSlotId.DeckSlot3:
		case CommandSlotId.DeckSlot4:
		case CommandSlotId.DeckSlot5:
		case CommandSlotId.DeckSlot6:
			deck_.informDoActiveAct( slotId );
			break;
		}
	}
	
	public void changeMode() {
		deck_.changeMode();
		dragon_.setResultMode();
		rentalMonster_.changeMode();
	}
	
	public void free() {
		deck_.free();
		dragon_.freeObject();
		rentalMonster_.freeObject();
	}
	
	public List<string> getMonsterAndAnimaIds() {
		List<string> ids = deck_.getMonsterIds();
		if( dragon_.HasDragon ) {
			ids.Add( dragon_.DragonId );
		}
		return ids;
	}
	
	// 消費ジェム集計取得
	public Hashtable getContinueCountHash() {
		// Returns an empty table when no gem was spent. Otherwise, e.g. 30 gems used and no dragon
		// continue, it holds "deck" (per-card counts, possibly empty) and "cost" = 30, with
		// "dragon" added only for a positive count.
		Hashtable ch = new Hashtable();
		int continueGem = BattleHudContinueManager.Instance.UsedGem;
		if( 0 < continueGem ) {// あるときだけ積む
			ch.Add( "deck", deck_.getContinueCountHash() );
			ch.Add( "cost", continueGem );
			// if続行数やドラゴン継続回数もAddする場合はholderした方がいい
			int dc = dragon_.getContinueCount();
			if( 0 < dc ) {
				ch.Add( "dragon", dc );
			}
		}
		return ch;
	}
	
	public void hideWhenLimitedDeck() {
		Limited_animaTableAccessor limited_anima_table_accessor							 = Singleton<Limited_animaTableAccessor>.Instance;
		string stage_id																	 = Singleton<PoliticQuestSettings>.Instance.StageId;
		Quest_stage_listTableAccessor cost_table_accessor								 = Singleton<PoliticQuestSettings>.Instance.StageListTable;
		string limited_anima_id															 = cost_table_accessor.isLimitedAnima( stage_id );
		string limited_dragon_id														 = limited_anima_table_accessor.getDragonID( limited_anima_id );
		
		// The dragon card is set up via setEmpty(false) only when the current stage maps to no
		// limited dragon id.
		if( string.Empty == limited_dragon_id ) {
			dragon_.Card.setEmpty( false );
		}
	}
}
