/*
 * Shows a guild tournament bracket, either the latest one or the one before it, inside a scroll
 * list drawn by its own camera. Init hides the header and table, clears the no-data text and
 * creates the header banner. Setup then starts a coroutine that first undoes any earlier camera
 * switch, then either shows a message or fills the banner and table and adds both to the list. A
 * frame later it moves the list to its own layer, hides that layer from the main camera and lets
 * the scroll camera render it inside the collider's screen area. isChangingCamera records that
 * switch so resetCamera and OnDestroy can undo it.
 */
using System.Collections;
using UnityEngine;


public class GuildTournamentTableRoot : MonoBehaviour
{
	// 「トーナメント結果ヘッダー」画像
	[SerializeField]
	private Transform		headerBannerPos_				= null;
	// トーナメント表画像
	[SerializeField]
	private GuildTournamentTable		guildTournamentTable_				= null;
	// トーナメント表リスト
	[SerializeField]
	private UIScrollList		scrollList_				= null;
	// リストスライダー
	[SerializeField]
	private ScrollListSlider	slider_					= null;
	// リストスクロールをする為のカメラ
	[SerializeField]
	private Camera		scrollCamera					= null;
	// UIを表示する為にカメラを切り替える範囲
	[SerializeField]
	private BoxCollider	scrollSizeCollider				= null;
	// トーナメント表示データがない時のテキスト
	[SerializeField]
	private SpriteText	noDataText_						= null;

	// トーナメント結果ヘッダーのBannerクラス
	private GvGRankingBanner	headerBanner_	= null;
	// スクロールリストのレイヤ
	private int		scrollLayer						= 0;
	// カメラを切り替えたか
	private bool	isChangingCamera				= false;

	/// <summary>
	/// Init must run before Setup, because setBanner uses the banner that createBanner makes here.
	/// </summary>
	public void Init ()
	{
		// 最初は非表示
		headerBannerPos_.gameObject.SetActive( false );
		// 最初は非表示
		guildTournamentTable_.gameObject.SetActive( false );
		// 最初はブランク領域
		noDataText_.Text = string.Empty;

		// バナー作成
		createBanner();

		guildTournamentTable_.Init();
	}

	public void Setup ( bool isLatest = true )
	{
		// 非表示の時は何もしない(画面を移動してきて前にアクティブだったものが非活性になるため）	
		if ( !gameObject.activeSelf )
		{
			// A coroutine cannot be started on an inactive object, so an inactive root skips the
			// refresh entirely.
			return;
		}
		StartCoroutine( setup( isLatest ) );
	}

	private IEnumerator setup ( bool isLatest )
	{
		yield return null;

		// カメラOFFにする前に戻しておく
		resetCamera();
		
		GuildTournamentDataHolder.TableData data = null;
		if ( isLatest )
		{
			data = GuildTournamentDataHolder.Instance.LatestTableData;
			// 今回
			if ( null == data )
			{
				guildTournamentTable_.gameObject.SetActive( false );
				headerBannerPos_.gameObject.SetActive( false );
				// メッセージ表示
				noDataText_.Text = MessageTableAccessor.Instance.getMessage("GuildBattleMsg_TournamentWait");
				yield break;
			}
		}
		else
		{
			data = GuildTournamentDataHolder.Instance.SecondLastTableData;
			// 前回
			if ( null == data )
			{
				guildTournamentTable_.gameObject.SetActive( false );
				headerBannerPos_.gameObject.SetActive( false );
				// メッセージ表示
				noDataText_.Text = MessageTableAccessor.Instance.getMessage("GuildBattleMsg_TournamentTableSecondLastEmpty");
				yield break;
			}
		}
		// The watched tournament id is set before the guild-count check, so it changes even when
		// the table is then hidden.
		GuildTournamentDataHolder.Instance.WatchingBattle.TournamentId = data.TournamentId;
		if ( !data.IsValidTournamentGuildCnt() )
		{
			guildTournamentTable_.gameObject.SetActive( false );
			headerBannerPos_.gameObject.SetActive( false );
			// メッセージ表示
			noDataText_.Text = MessageTableAccessor.Instance.getMessage( "GuildBattleMsg_TournamentTableNonDisplay" );
			yield break;
		}

		// バナーのセットアップ
		setBanner( data );

		// トーナメント表のセットアップ
		guildTournamentTable_.gameObject.SetActive( true );
		guildTournamentTable_.Setup( data, isLatest );
		
		// スクロールリスト
		scrollList_.AddItem( headerBannerPos_.gameObject );
		scrollList_.AddItem( guildTournamentTable_.gameObject );

		// 位置を補正してposを0に戻す
		scrollList_.UpdateCamera();
		scrollList_.RepositionItems();
		slider_.calcSize();
		scrollList_.ScrollToItem( 0, 0.1f );
		// The list is turned off for one frame and back on after the yield, then scrolled to 0
		// again.
		scrollList_.gameObject.SetActive( false );

		yield return null;

		scrollList_.gameObject.SetActive( true );
		scrollList_.ScrollListTo( 0 );

		scrollLayer = LayerMask.NameToLayer( "DropedRayer" );
		setScrollCameraSize();
	}

	// バナー作成
	private void createBanner ()
	{
		GameObject prefab = SceneResources.load<GameObject>( "gvgRankingBanner" );
		GameObject obj = (GameObject)Instantiate( prefab );
		obj.transform.parent = headerBannerPos_;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		headerBanner_ = obj.gameObject.GetComponent<GvGRankingBanner>();
	}

	private void setBanner ( GuildTournamentDataHolder.TableData data )
	{
		headerBannerPos_.gameObject.SetActive( true );

		RankingStateMng.GuildBattleRankingState state;
		// Entry, matching, standby and battle states show Open, WaitJudge shows Calc, and any
		// state not listed shows NotOpen.
		switch( data.BattleState )
		{
			case GuildBattleDataHolder.BattleState.EntryNow:
			case GuildBattleDataHolder.BattleState.EntryYet:
			case GuildBattleDataHolder.BattleState.AutoMatching:
			case GuildBattleDataHolder.BattleState.StandBy:
			case GuildBattleDataHolder.BattleState.Battle:
				state = RankingStateMng.GuildBattleRankingState.Open;
				break;
			case GuildBattleDataHolder.BattleState.WaitJudge:
				state = RankingStateMng.GuildBattleRankingState.Calc;
				break;
			case GuildBattleDataHolder.BattleState.Result:
				// A Result state shows Result only once the tournament has finished, and Open
				// until then.
				if ( data.HasFinishedTournament() )
				{
					state = RankingStateMng.GuildBattleRankingState.Result;
				}
				else
				{
					state = RankingStateMng.GuildBattleRankingState.Open;
				}
				break;
			default:
				state = RankingStateMng.GuildBattleRankingState.NotOpen;
				break;
		}

		headerBanner_.setup(data.TournamentId, data.StartTime, data.EndTime, state, GvGRankingBanner.BannerBg.Final);
	}

	/// <summary>
	/// Must be run as a coroutine, and it waits two frames in total: one here and one more at the
	/// start of setup.
	/// </summary>
	public IEnumerator DisplayOtherTournament ( bool isLatest )
	{
		guildTournamentTable_.gameObject.SetActive( false );
		headerBannerPos_.gameObject.SetActive( false );

		guildTournamentTable_.DisplayOtherTournament();

		yield return null;

		Setup(isLatest);
	}

	///<summary>
	///スクロールカメラを設定
	///</summary>
	void setScrollCameraSize ()
	{
		// Puts the scroll camera over the list, moved back along z by the same distance the main
		// camera is from this root.
		scrollCamera.transform.position = scrollList_.transform.position + Vector3.back * ( transform.position.z - Camera.main.transform.position.z );
		// An orthographic size of half the collider height makes the camera's view exactly as tall
		// as the scroll area.
		scrollCamera.orthographicSize = scrollSizeCollider.size.y / 2;

		scrollCamera.depth = Camera.main.depth + 1;

		// The viewport rect is the collider's screen box: min (0.1, 0.2) and max (0.9, 0.7) give x
		// 0.1, y 0.2, width 0.8 and height 0.5.
		Vector3 scrollSizeMin = Camera.main.WorldToViewportPoint( scrollSizeCollider.bounds.min );
		Vector3 scrollSizeMax = Camera.main.WorldToViewportPoint( scrollSizeCollider.bounds.max );
		
		//指定された場所にく切り抜く
		Rect rct = new Rect(
							scrollSizeMin.x,
							scrollSizeMin.y,
							scrollSizeMax.x - scrollSizeMin.x,
							scrollSizeMax.y - scrollSizeMin.y
							);
		scrollCamera.rect = rct;

		float rayDepth = UIManager.instance.uiCameras[0].rayDepth;
		// Uses the ray depth of the first UI camera.
		UIManager.instance.AddCamera( scrollCamera, (LayerMask)scrollCamera.cullingMask, rayDepth, 0 );

		// Masking with 0x1F keeps the shift in 0–31; for layer 8, bit 256 is cleared so the main
		// camera no longer draws the list.
		Camera.main.cullingMask &= ~( 1 << ( scrollLayer & 0x1F ) );

		NestUtil.setLayerWithChildren( scrollList_.transform, scrollLayer );

		//デバック用Cameraを設定したカメラに戻しておく
		UIManager.instance.ReplaceCamera( 0, scrollCamera );

		isChangingCamera = true;
	}

	private void OnDestroy ()
	{
		// The camera is only restored if setScrollCameraSize ran, so a list that never finished
		// setup leaves the main camera as it is.
		if ( isChangingCamera )
		{
			resetCam();
		}
		clearScrollList( true );
	}

	private void resetCam ()
	{
		// UIManager may already be gone during teardown.
		if ( null != UIManager.instance )
		{
			UIManager.instance.RemoveCamera( 0 );
		}
		Camera.main.cullingMask |= 1 << ( scrollLayer & 0x1F );
	}

	private void clearScrollList ( bool destroy )
	{
		scrollList_.ClearList( destroy );
	}

	private void resetCamera ()
	{
		// 画面の描画をUI専用にカメラに切り替えたので元に戻しておく
		if ( isChangingCamera )
		{
			resetCam();
			// Passes false, unlike OnDestroy, because the banner and table objects are added to
			// the list again by the next setup.
			clearScrollList( false );
			isChangingCamera = false;
		}
	}
}
