/*
 * A modal window that shows a stage's fixed (limited) deck and asks the player to confirm. setup
 * sizes the mask to the screen, starts the scale-in animation and wires OK, cancel, mask tap, back
 * button and the Android back key. It then reads the deck row for the stage from the current
 * area's stage list table, builds up to six monster statuses and caches the deck name and status
 * list in PoliticQuestSettings. After that it lays out icons in a centred row and sets the texts.
 * Every way of closing goes through exit, which scales the window to zero and then frees the
 * icons, destroys the object and pops the back key action.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class QuestSelectEventDeckView : MonoBehaviour
{
	private const int monsterNum = 6;
	
	[SerializeField]
	private UIButton mask_;
	
	[SerializeField]
	private UIButton backButton_;
	
	[SerializeField]
	protected UIButton yes_;
	
	[SerializeField]
	protected UIButton no_;
	
	[SerializeField]
	private Transform iconRoot_;
	
	[SerializeField]
	protected SpriteText upper_;
	
	[SerializeField]
	private SpriteText bottom_;
	
	[SerializeField]
	protected SpriteText head_;
	
	[SerializeField]
	private SpriteText partyName_;
	
	/// <summary>
	/// Runs on OK, before the window closes.
	/// </summary>
	private System.Action                yesCallback_;
	private List< monsterIcon >          icons_;
	/// <summary>
	/// Duration in seconds of the open and close scale animation, measured with Time.deltaTime.
	/// </summary>
	public const float scaleTime_ = 0.1f;
	/// <summary>
	/// Handle returned by pushAndroidBackKeyAction; it is popped only in exit's close callback.
	/// </summary>
	private int                          androidBackKeyActionId_;
	/// <summary>
	/// Remembers the mask's parent while the mask is detached during the scale animation.
	/// </summary>
	private Transform                    maskParent_;
	
	protected virtual void setupText()
	{
		MessageTableAccessor table = Singleton< MessageTableAccessor >.Instance;
		
		head_ .Text = table.getMessage( "WindowMsg_440_Title" );
		upper_.Text = table.getMessage( "WindowMsg_440_Body1" );
		bottom_.Text = table.getMessage( "WindowMsg_440_Body2" );
		yes_.spriteText.Text = table.getMessage( "SystemMsg_OK"     );
		no_ .spriteText.Text = table.getMessage( "SystemMsg_Cancel" );
	}
	
	public virtual void setup( string stageId, System.Action yesCallback )
	{
		HudRoot hRoot = ServiceLocator<HudRoot>.Instance;
		// The mask covers the whole screen: half width and half height, each times two.
		mask_.SetSize( hRoot.ScreenWidthHalf * 2f, hRoot.ScreenHeightHalf * 2f );
		mask_.CalcSize();
		
		// The window starts growing before its contents are filled in; input stays locked until
		// the animation ends.
		StartCoroutine( windowScale( 0f, 1f  ) );
		
		yesCallback_ = yesCallback;
		
		// YESコールバック
		HudUtil.setButtonDelegate( yes_, "ny_sys_000", delegate(){
			// When no OK callback was given, OK does nothing and the window stays open.
			if( null != yesCallback_ )
			{
				yesCallback_();
				
				exit();
			}
			
		}, false );
		
		// NOコールバック
		HudUtil.setButtonDelegate( no_, "ny_sys_001", delegate(){
			exit();
			
		}, false );
		
		// マスクコールバック
		HudUtil.setButtonDelegate( mask_, "ny_sys_001", delegate(){
			exit();
			
		}, false );
		
		// バックボタンコールバック
		HudUtil.setButtonDelegate( backButton_, "ny_sys_001", delegate(){
			exit();
			
		}, false );
		
		// バックキー
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( exit );
		
		// パーティーデータをビューの表現にセットアップする
		List< summonMonsterStatus > list = new List< summonMonsterStatus >();
		
		//-----------------------------------------------------------------------
		// エリアＩＤに応じたマスタデータの取得
		//-----------------------------------------------------------------------
		// 限定デッキ情報の取得準備
		LimiteddeckTableAccessor deckTable = Singleton< LimiteddeckTableAccessor >.Instance;
		
		// 攻略対象のエリアIDを取得
		string areaId = Singleton< PoliticQuestSettings >.Instance.AreaId;
		
		// エリアに対応したリストに切り替える
		string listTableHashName = StringUtil.format( "quest_{0}_list", areaId );
		// The table name is built from the area, so for area "3" the rows come from
		// "quest_3_list".
		Quest_stage_listTableAccessor listTable = new Quest_stage_listTableAccessor( listTableHashName );
		
		//-----------------------------------------------------------------------
		// 限定デッキデータのビューへのセットアップ
		//-----------------------------------------------------------------------
		string limitedData = listTable.isLimitedDeck( stageId );
		string limitedDeckName = string.Empty;		// 限定デッキ名（編成上限チェック時に使用）
		int    monsterCount    = 0;
		
		MessageTableAccessor table = Singleton< MessageTableAccessor >.Instance;
		
		// Any exception from the table lookups lands in the catch, which starts exit. The list
		// keeps only the slots added before the failure, the Monsters cache is not updated, and
		// the icon and text code below still runs.
		try
		{
			limitedDeckName = table.getMessage( deckTable.getName( limitedData ) );
			partyName_.Text = limitedDeckName;
			
			// 限定デッキ名をキャッシュ
			Singleton< PoliticQuestSettings >.Instance.LimitedDeckName = limitedDeckName;
			
			summonMonsterStatus status;
			
			// Every slot is added to the list even when getStatus returns null, so a complete read
			// gives six entries with null gaps. monsterCount counts only the filled slots and is
			// used to centre the icons.
			status = getStatus( deckTable.getMonsterId1( limitedData ), (int) deckTable.getMonsterLevel1( limitedData ), (int) deckTable.getMonsterUnit1( limitedData ) );
			list.Add( status );
			if( null != status )
			{
				monsterCount++;
			}
			
			status = getStatus( deckTable.getMonsterId2( limitedData ), (int) deckTable.getMonsterLevel2( limitedData ), (int) deckTable.getMonsterUnit2( limitedData ) );
			list.Add( status );
			if( null != status )
			{
				monsterCount++;
			}
			
			status = getStatus( deckTable.getMonsterId3( limitedData ), (int) deckTable.getMonsterLevel3( limitedData ), (int) deckTable.getMonsterUnit3( limitedData ) );
			list.Add( status );
			if( null != status )
			{
				monsterCount++;
			}
			
			status = getStatus( deckTable.getMonsterId4( limitedData ), (int) deckTable.getMonsterLevel4( limitedData ), (int) deckTable.getMonsterUnit4( limitedData ) );
			list.Add( status );
			if( null != status )
			{
				monsterCount++;
			}
			
			status = getStatus( deckTable.getMonsterId5( limitedData ), (int) deckTable.getMonsterLevel5( limitedData ), (int) deckTable.getMonsterUnit5( limitedData ) );
			list.Add( status );
			if( null != status )
			{
				monsterCount++;
			}
			
			status = getStatus( deckTable.getMonsterId6( limitedData ), (int) deckTable.getMonsterLevel6( limitedData ), (int) deckTable.getMonsterUnit6( limitedData ) );
			list.Add( status );
			if( null != status )
			{
				monsterCount++;
			}
			
			// 情報キャッシュ
			Singleton< PoliticQuestSettings >.Instance.Monsters = list;
		}
		catch
		{
			// テーブルキーが存在しない場合はウインドウを表示せずに処理を抜ける
			exit();
		}
		
		//-----------------------------------------------------------------------
		// 限定デッキデータのビューへのセットアップ影響処理
		//-----------------------------------------------------------------------
		// アイコン生成準備
		summonMonsterCache cache = ServiceLocator< summonMonsterCache >.Instance;
		icons_ = new List< monsterIcon >();
		
		int k = 0;
		// Null slots are skipped, and k counts only the icons actually placed.
		for( int i = 0; i < list.Count; ++i )
		{
			if( null == list[ i ] )
			{
				continue;
			}
			
			// アイコン生成
			monsterIcon icon = cache.MonsterIconPool.alloc();
			icon.setup( list[ i ], monsterIcon.ParameterView.Level );
			icon.SetLocalScaleStatusText( Vector3.one );
			icon.transform.parent = iconRoot_;
			// The x position centres the row with 60 units between icons: 3 monsters give k = 0,
			// 1, 2 and x = -60, 0, 60; 4 give -90, -30, 30, 90.
			icon.transform.localPosition = new Vector3( 60f * ((float) k - ((float) (monsterCount - 1) / 2f) ), 0f, -1f );
			icon.transform.localScale = Vector3.one * 0.6f;
			icons_.Add( icon );
			++k;
		}
		
		// テキストセットアップ
		setupText();
	}
	
	protected summonMonsterStatus getStatus( string monsterId, int level, int unit )
	{
		// A missing id or a level or unit of zero marks an empty slot, and it is returned as null.
		if( null == monsterId || string.Empty == monsterId || 0 == level || 0 == unit )
		{
			return null;
		}
		
		summonMonsterStatus result = new summonMonsterStatus();
		result.setupInitMonster( 0, monsterId, null );
		// Level and unit are set after setupInitMonster, so they override whatever it set for
		// them.
		result.Level = level;
		result.Unit  = unit;
		
		return result;
	}
	
	private IEnumerator windowScale( float start, float end, System.Action callback = null )
	{
		// Input is locked for the whole animation and unlocked before the callback runs.
		UIManager.instance.LockInput();
		
		// The mask is sized to the main camera's view: orthographicSize times two is the height,
		// and times aspect it gives the width.
		float cameraSize = Camera.main.orthographicSize * 2f;
		mask_.SetSize( cameraSize * Camera.main.aspect, cameraSize );
		// マスクの親
		if( null != mask_.gameObject.transform.parent )
		{
			maskParent_ = mask_.gameObject.transform.parent;
		}
		// The mask is detached so it is not scaled with the window; it is reattached at local
		// position zero once the animation ends.
		mask_.gameObject.transform.parent = null;
		
		transform.localScale = start * Vector3.one;
		
		float time = 0f;
		while( time < scaleTime_ )
		{
			time += Time.deltaTime;
			// Mathf.Lerp clamps t to 1, so a last frame that overshoots scaleTime_ does not
			// overshoot the scale; the line after the loop then sets the exact end value.
			transform.localScale = Mathf.Lerp( start, end, time / scaleTime_ ) * Vector3.one;
			
			yield return null;
		}
		transform.localScale = end * Vector3.one;
		
		// マスクを復元
		mask_.gameObject.transform.parent = maskParent_;
		mask_.gameObject.transform.localPosition = Vector3.zero;
		
		UIManager.instance.UnlockInput();
		
		if( null != callback )
		{
			callback();
		}
	}
	
	private void exit()
	{
		// Closing scales from 1 to 0; free, destruction and the back key pop run only after the
		// animation finishes.
		StartCoroutine( windowScale( 1f, 0f, delegate(){
			
			free();
			
			transform.parent = null;
			Destroy( gameObject );
			
			HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
		} ) );
	}
	
	protected virtual void free()
	{
		// The icons are freed and returned to MonsterIconPool; icons_ is created in setup, so free
		// relies on setup having run.
		int iconCount = icons_.Count;
		
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
		
		for( int i = 0; i < iconCount; ++i )
		{
			icons_[ i ].free();
			cache.MonsterIconPool.free( icons_[ i ] );
		}
		icons_.Clear();
	}
}
