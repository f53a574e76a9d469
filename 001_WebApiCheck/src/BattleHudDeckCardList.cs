/*
 * Manages the deck's command cards, where card i is deck slot i, and counts how many cards still
 * have units to summon. createFromMonsters sets the count and gives each card callbacks that lower
 * it when the card runs out and raise it when the card is continued. Replay decks are built from
 * hashtables without those callbacks. Slot-based calls index cards_ directly.
 */
using System.Collections.Generic;
using System.Collections;

public class BattleHudDeckCardList : UnityEngine.MonoBehaviour {
	
	[UnityEngine.SerializeField]
	private BattleHudCommandCard[] cards_;
	
	public void start() {
		var length = cards_.Length;
		for( int i = 0; i < length; i++ ) {
			cards_[ i ].start();
		}
	}
	
	public bool checkCardsContinue() {
		foreach( var card in cards_ ) {
			// True when every card is waiting for a continue or is empty, including when there are
			// no cards.
			if( card.State_ != BattleHudCommandBase.State.Continue && card.State_ != BattleHudCommandBase.State.Empty ) {
				return false;
			}
		}
		return true;
	}
	
	public bool checkCardsDead() {
		foreach( var card in cards_ ) {
			// Stricter check: every non-empty card must be in Continue with ContinueCount exactly
			// 1, so a Continue card with count 2 returns false.
			if( ( card.State_ != BattleHudCommandBase.State.Empty && card.State_ != BattleHudCommandBase.State.Continue ) || ( card.State_ != BattleHudCommandBase.State.Empty && card.ContinueCount != 1 ) ) {
				return false;
			}
		}
		return true;
	}
	
	public int LeewayUnitMonsterNum { get; private set; }
	
	public bool CanContinue {
		get {
			var length = cards_.Length;
			for( int i = 0; i < length; i++ ) {
				if( cards_[ i ].CanContinue ) {
					return true;
				}
			}
			return false;
		}
	}
	
	private void callUnitZero( BattleHudCommandCard cmd ) {
		LeewayUnitMonsterNum--;
	}
	
	private void callUnitContinue() {
		LeewayUnitMonsterNum++;
	}
	
	public void createFromMonsters( List<summonMonsterStatus> monsters, System.Action<BattleHudCommandBase> selectCB ) {
		var monsterCount = monsters.Count;
		var first = true;
		int set_num = 0;// 表示したデッキ内のモンスター数
		for( int i = 0; i < monsterCount; i++ ) {
			// cards_ must be at least as long as monsters. The first non-null monster is selected,
			// e.g. [null, A, B] leaves card 0 empty and selects card 1.
			var card   = cards_[ i ];
			var status = monsters[ i ];
			
			if( null != status ) {
				status.recreateDamageParameter();
				card.setupListMonster( status, i, selectCB, callUnitZero, callUnitContinue );
				if( first ) {
					card.SelectCB( card );
					first = false;
				}
				// Only cards with uses left start in the count.
				if( 0 < card.UseNum ) {
					set_num++;
				}
			}else{
				card.setEmpty( false );
			}
		}
		LeewayUnitMonsterNum = set_num;
	}
	
	public void createReplayDeck( Hashtable monstersHash ) {
		// Each replay card gets its slot index as list id, as in createFromMonsters.
		int setId = 0;
		var deckHash = new HashAccessor( monstersHash );
		for( int i = 0; i < summonMonsterCache.deckSlotMax; i++ ) {
			var card = cards_[ i ];
			// Keys are slot indices as decimal strings, "0" up to deckSlotMax - 1; a missing key
			// shows an empty card.
			string n = i.ToString();
			if( monstersHash.ContainsKey( n ) ) {
				var ha = deckHash.getHashAccessor( n );
				summonMonsterStatus status = new summonMonsterStatus();
				status.MonsterId = ha.getString( "monster_id" ); // id
				status.Level     = ha.getInt(    "level" );
				status.Unit     = ha.getInt(    "unit" );
				card.setupReplayMonster( status, i );
			}else{
				card.setEmpty( true );
			}
		}
	}
	
	public Hashtable getContinueCountHash() {
		var h = new Hashtable();
		for( int i = 0; i < cards_.Length; i++ ) {
			var cd = cards_[ i ];
			// Keys are int card indices and only continued cards appear, e.g. {2: 1} after one
			// continue on slot 2.
			if( 0 < cd.ContinueCount ) {
				h.Add( i, cd.ContinueCount );
			}
		}
		return h;
	}
	
	public List<string> getMonsterIds() {
		List<string> list = new List<string>();
		for( int i = 0; i < cards_.Length; i++ ) {
			BattleCmdData bcd = cards_[ i ].CommandData;
			// Only cards holding a monster command contribute, so empty slots add nothing.
			if( null != bcd && bcd.Type == BattleCmdData.CommandType.Monster ) {
				list.Add( bcd.MonsterStatus.MonsterId );
			}
		}
		return list;
	}
	
	public void free() {
		var length = cards_.Length;
		for( int i = 0; i < length; i++ ) {
			cards_[ i ].freeObject();
		}
	}
	
	public void changeMode() {
		var length = cards_.Length;
		for( int i = 0; i < length; i++ ) {
			cards_[ i ].changeMode();
		}
	}
	
	public void clear() {
		LeewayUnitMonsterNum = 0;
	}
	
	public void informSummonMonster( int listId ) {
		cards_[ listId ].decUseNum();
	}
	
	public void informUse( int slotId ) {
		cards_[ slotId ].informUse();
	}
	
	public void informDoActiveAct( int slotId ) {
		cards_[ slotId ].informDoActiveAct();
	}
	
	
	public void update( float deltaTime ) {
		var length = cards_.Length;
		for( int i = 0; i < length; i++ ) {
			cards_[ i ].update( deltaTime );
		}
	}
}
