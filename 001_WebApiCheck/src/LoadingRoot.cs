/*
 * Builds and runs a loading screen: a background camera (depth 98) and a UI camera (depth 99), a
 * background sprite with an optional title logo, a tips parts prefab, a lazily created progress
 * gauge, and a page-flipping book shown while downloading. setup must run first, because every
 * layout, book and window method positions objects from camera_ or uiCamera_. setupMsgTable should
 * run before createBook or the window helpers, since getMessage returns an empty string until the
 * table exists. changeState switches between the book view (Donwload) and the panel view (Start).
 * Update drives the paging state machine that inputDelegate starts from drags. hidePanel(true)
 * tears everything down through close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ロード画面を管理するクラス.
/// </summary>
public class LoadingRoot : MonoBehaviour
{
	/// <summary>
	/// Set only by createBgPanel; close calls Delete on it and resetDefaultLayout destroys it
	/// before building a replacement.
	/// </summary>
	private SimpleSprite loadingPanel_ = null; // 背景を表示.
	/// <summary>
	/// Stays null until start() instantiates it, so stop, setProgressRatio, changeState and the
	/// hide or show methods all skip the gauge until then.
	/// </summary>
	private LoadingProgressBar gauge_ = null;  // ゲージ表示.
	/// <summary>
	/// Built by either layout method; resetDefaultLayout reuses it rather than creating a new one,
	/// so a layout method must have run first.
	/// </summary>
	private LoadingPanelParts loadingPanelParts_ = null; // TIPSのメッセージなどを表示.
	/// <summary>
	/// Holds either the Resources prefab made by createBgPanel or the language-bundle prefab made
	/// by createTitlePanel. On the loaded-layout path it stays null when that prefab is missing.
	/// </summary>
	private GameObject loadingPanelTitle_ = null;

	/// <summary>
	/// Released with Resources.UnloadAsset by both resetDefaultLayout and close.
	/// </summary>
	private Material loadingPanelMat_ = null; // 背景に使用する一意のマテリアル.

	private Camera camera_ = null;   // 背景.
	private Camera uiCamera_ = null; // ボタンなど座標を使用する物.

	/// <summary>
	/// Passed to the gauge on every update so it can render per state.
	/// </summary>
	private State state_ = State.None;

	/// <summary>
	/// メッセージテーブルアクセサ.
	/// </summary>
	private LoadingMessageTableAccessor msgTable_ = null;

	//
	// ページをめくるUIに必要なメンバー.
	//
	private GameObject book_ = null;
	/// <summary>
	/// pageMat1_ carries the outgoing page and pageMat2_ the incoming one; pageForward and pagePrev
	/// rewrite both textures on every step.
	/// </summary>
	private Material pageMat1_ = null;
	private Material pageMat2_ = null;
	/// <summary>
	/// Both lists get exactly pageLimit_ entries in createBook and are indexed by curPageIndex_.
	/// </summary>
	private List<Texture> pageTextures_ = new List<Texture>();
	private List<string> pageTexts_ = new List<string>();
	/// <summary>
	/// Always kept within 0..pageLimit_-1 by wrap-around in pageForward and pagePrev.
	/// </summary>
	private int curPageIndex_ = 0;
	/// <summary>
	/// Sets how many textures, texts and page marks createBook makes; the asset names are numbered
	/// from 01 upward.
	/// </summary>
	private int pageLimit_ = 10;
	/// <summary>
	/// Set by fadeBookTextFade when the unclamped alpha fell below zero, which lets the page text
	/// be swapped while a flip is still running.
	/// </summary>
	private bool isTextAlphaZero_ = false;
	/// <summary>
	/// Raised whenever curPageIndex_ moves for a visible flip; fadeBookTextFade clears it after
	/// copying the new text.
	/// </summary>
	private bool isTextUpdate_ = false;
	private SpriteText bookText_ = null;
	private UIButton bookButton_ = null;
	// 以下でページめくりの制御をしている.
	private Vector3	dragBeginPos_ = new Vector3();
	/// <summary>
	/// Drag progress from 0 to 1 across 70% of the screen width; on release, a value above 0.44
	/// lets the flip finish.
	/// </summary>
	private float pageRatio_ = 0.0f; // ページめくれが終わってるかどうかを判定するための定数.
	private Animation curAnim_ = null;
	private string curAnimName_ = animNameIdle_g; // 現在のアニメーション名.
	private PagingState pageState_ = PagingState.Idle; // ページ内状態.
	/// <summary>
	/// In pixels per second. For example, a release at 1300 px/s exceeds 650 and gets speed min(3,
	/// 2*1300/650 = 4) = 3.
	/// </summary>
	private float autoPageSpeed_ = 650.0f; // この値を超えた値で放した場合に自然にページがめくれる.
	/// <summary>
	/// Drag distance divided by the seconds elapsed since the drag started, recomputed on each drag
	/// event.
	/// </summary>
	private float flickSpeed_ = 0.0f; // ページめくりした時の速度.
	private float pageSpeedMax_ = 3.0f; // ページめくり時の速度の最大値.
	private float dragBeginTime_ = 0.0f;
	/// <summary>
	/// DateTime ticks recorded when the Stop state was entered; Update compares it against
	/// stopTickSec_g.
	/// </summary>
	private long lastTime_ = 0;
	/// <summary>
	/// Starts at long.MaxValue, so now minus this value is negative and the idle auto-flip cannot
	/// fire until changeState(Donwload), PreIdle or Stop stores a real time.
	/// </summary>
	private long lastTimeIdle_ = long.MaxValue;
	/// <summary>
	/// Set after Stop advanced curPageIndex_ one page ahead of the visible page; the next flip
	/// calls pagePrev first to step it back.
	/// </summary>
	private bool pageMismatched = false; // ページめくりはじめたが終りきらなかった場合の判定.
	private GameObject pageMarkRoot_ = null;
	private List<PackedSprite> pageMarks_ = new List<PackedSprite>();
	/// <summary>
	/// Page marks are spread across this width, centred on pageMarkRoot_.
	/// </summary>
	private float markAreaWidth_ = 200.0f; // マークを表示するエリアの幅.
	/// <summary>
	/// Loaded from Resources under a folder named by Configs.Language.
	/// </summary>
	private static readonly string flipSeName_g          = "object/audio/pageTurn";
	private AudioClip flipSe_ = null;

	// 背景情報周りの値.
	public static readonly int defaultHeight = 1536;
	public static readonly int defaultWidth  = 2048;
	/// <summary>
	/// Used for the default layout, for resetDefaultLayout, and as the fallback when the bundle
	/// texture is missing.
	/// </summary>
	private static readonly string defaultBgTextureName    = "loginMaterial"; // デフォルト背景のテクスチャ名.

	// ログイン画面の画像関連の値.
	private static readonly string layoutSettingTableFileName = "login_bg_setting.json";
	private static readonly string tipsTableFileName = "tips.json";
	private static readonly string tipsMsgTableFileName = "tipsMessage.json";

	// BGM.
	private static readonly string bgmFileName_g2		= "object/audio/nt_bgm_mas_002";
	private static readonly string animNamePageR_g		= "resource_dl_1_anim";
	private static readonly string animNamePageL_g		= "resource_dl_2_anim";
	private static readonly string animNameIdle_g		= "resource_dl_3_anim";
	/// <summary>
	/// DateTime ticks are 100 ns, so this is 3 seconds of waiting in Stop before the book resets.
	/// </summary>
	private static readonly long stopTickSec_g			= 30000000L; // 0.1秒 * 3000.
	/// <summary>
	/// 10 seconds in ticks; Idle auto-flips a page right once this much time has passed.
	/// </summary>
	private static readonly long idleTickSec_g			= 100000000L; // 0.1秒 * 10000.
	/// <summary>
	/// Cleared when DispLanguage is not "jp"; reactivate and changeState(Start) re-show the title
	/// only while it is true.
	/// </summary>
	private bool displayTitle = true;

	private static readonly string titelePanelPrefabName = "loginPanelTitle"; // ロゴ画像をファイルから読み込む場合のプレハブ名.

	/// <summary>
	/// Kept so close can call unload(true) on it.
	/// </summary>
	private LoginSceneResources resources_ = null; // リソース.

	/// <summary>
	/// UIカメラ取得.
	/// </summary>
	public Camera MyCamera { get { return this.camera_; } }

	/// <summary>
	/// 背景カメラ取得.
	/// </summary>
	public Camera UICamera { get { return this.uiCamera_; } }

	/// <summary>
	/// ロード画面の各種パーツを管理するクラスの取得.
	/// </summary>
	public LoadingPanelParts LoadingPanelParts { get { return loadingPanelParts_; } }
	
	/// <summary>
	/// セットアップ.
	/// </summary>
	public void setup()
	{
		// Both cameras start at half the base screen height; the layout methods later resize the
		// background camera to fit its texture.
		this.uiCamera_ = this.createUiCamera();
		this.camera_ = this.createBgCamera( Configs.baseScreenHeight_g * 0.5f );
	}
	
	/// <summary>
	/// メッセージテーブル取得処理（メインスレッドで処理を止めないよう、ローディング処理を一時的にLoadingAssetsBundleスクリプトからLoadingRootへ移しています）
	/// </summary>
	public void setupMsgTable()
	{
		// The message table must exist before createBook, because the page texts are read through
		// getMessage and become empty strings without it.
		PrimarySceneResources res = Singleton<PrimarySceneResources>.Instance;
		
		// メッセージテーブルを取得.
		string filepath = "loadingMessageTable.json";
		TextAsset src = res.loadFromAssetBundle<TextAsset>( filepath );
		this.msgTable_ = new LoadingMessageTableAccessor( src );

		// エラーメッセージ初期化処理とエラーメッセージ読み込みをこちらに移動
		TextAsset src_err = res.loadFromAssetBundle<TextAsset>("errorMessage.json");
				 
		// The cast uses as, so anything other than a JSON object reaches setup as null.
		Hashtable errorMessages = MiniJSON.JsonDecode( src_err.text ) as Hashtable;
		ErrorMessageTableAccessor eMT = Singleton<ErrorMessageTableAccessor>.Instance;
		eMT.setup( errorMessages );
				 
	}

	/// <summary>
	/// カメラ削除.
	/// </summary>
	public void removeCameras()
	{
		if( null != this.uiCamera_ )
		{
			Destroy( this.uiCamera_.gameObject );
		}
		
		if( null != this.camera_ )
		{
			Destroy( this.camera_.gameObject );
		}
	}

	/// <summary>
	/// デフォルトレイアウトでの設定.
	/// </summary>
	/// <param name="resources"></param>
	public void setDefaultLayout( LoginSceneResources resources )
	{
		// Kept so close can unload these resources later.
		this.resources_ = resources;

		// ログインBGと同じBGを読み込む
		Texture2D bgTexture = resources.loadFromResources<Texture2D>( defaultBgTextureName );
		
		// 背景画像の大きさに合わせる.
		Vector2 screenSize = this.getBgScreenSize( bgTexture.width );
		// The texture width fills the screen width. For example, a 2048-wide texture on a
		// 1920x1080 screen gives height 2048/1.778 = 1152, so the orthographic size is 576.
		this.setBgCameraOrthographicSize( screenSize.y * 0.5f );
		
		// 背景画像でパネル作成.
		this.createBgPanel( resources, camera_.transform.localPosition, screenSize, bgTexture , "tr" , new Vector2( -470.0f , -140.0f ) );
		
		// 各パーツのデフォルトのレイアウトを設定する.
		this.loadingPanelParts_ = this.createUiParts( resources , uiCamera_.transform.localPosition );
		this.loadingPanelParts_.setupDefaultLayout( this.uiCamera_ );

		// タイトルのデフォルト.
		if( ServiceLocator<Configs>.Instance.DispLanguage != "jp" )
		{
			this.loadingPanelTitle_.gameObject.SetActive( false );
			displayTitle = false;
		}
	}
	
	/// <summary>
	/// ロードした素材でレイアウトを設定する.
	/// </summary>
	/// <returns>設定に成功したかどうか(失敗した場合はデフォルトで代用.)</returns>
	public bool setLoadedLayout( LoginSceneResources resources )
	{
		// Returns false before anything is built when no layout table is found in either bundle,
		// which leaves the default layout free to be applied instead.
		this.resources_ = resources;
		
		// ログインパネルのレイアウト設定テーブルをロードする.
		TextAsset layoutSettingAsset = resources.loadFromLanguageAssetBundle<TextAsset>( LoadingRoot.layoutSettingTableFileName );

		// 多言語なかったらそのままロード.
		if( null == layoutSettingAsset )
		{
			// Falls back to the common bundle when the language bundle has no table.
			layoutSettingAsset = resources.loadFromAssetBundle<TextAsset>( LoadingRoot.layoutSettingTableFileName );
		}

		if( null == layoutSettingAsset )
		{
			return false;
		}
		
		// Supplies the background file name and the anchors and offsets for both the title and the
		// tips.
		LoginLayoutSettingTableAccessor table = new LoginLayoutSettingTableAccessor( layoutSettingAsset );
		
		// 背景画像をファイルから読み込む.
		Texture2D bgTexture = this.loadBgTextureFromAssetBundle( resources , table.Filename );
		
		// 背景画像の大きさに合わせる.
		Vector2 screenSize = this.getBgScreenSize( bgTexture.width );
		this.setBgCameraOrthographicSize( screenSize.y * 0.5f );
		
		// 背景画像でパネル作成.
		this.createBgPanel( resources, camera_.transform.localPosition, screenSize , bgTexture , table.TitleAnchor  , table.TitlePosition , false );
		this.createTitlePanel( resources , camera_.transform.localPosition , screenSize , table.TitleAnchor , table.TitlePosition );
		
		// 各パーツのデフォルトのレイアウトを設定する.

		TextAsset pointerTable = resources.loadFromAssetBundle<TextAsset>( LoadingRoot.tipsTableFileName );
		TextAsset pointerMessageTable = resources.loadFromAssetBundle<TextAsset>( LoadingRoot.tipsMsgTableFileName );
		
		// Both tips tables are passed through unchecked to setupLoadedLayout.
		this.loadingPanelParts_ = this.createUiParts( resources , uiCamera_.transform.localPosition );
		this.loadingPanelParts_.setupLoadedLayout( this.uiCamera_ , pointerTable , pointerMessageTable, table.TipsAnchor , table.TipsPosition );
		
		return true;
	}
	
	/// <summary>
	/// 背景カメラ作成.
	/// </summary>
	/// <returns></returns>
	private Camera createBgCamera( float orthographicSize )
	{
		GameObject	Obj = new GameObject("BGCamera");
		// AddComponent then GetComponent returns the same Camera that was just added.
		Obj.AddComponent<Camera>();
		Camera	cam = Obj.GetComponent<Camera>();
		
		cam.clearFlags			= CameraClearFlags.SolidColor;
		cam.renderingPath		= RenderingPath.VertexLit;
		// A depth lower than the UI camera's 99 means this camera renders first and the UI draws
		// over it.
		cam.depth				= 98;// 背景がカメラから遠い場合に表示されないバグを回避するため、少しUIカメラとの深度を設ける
		cam.nearClipPlane		= 0.0f;
		cam.farClipPlane		= 1500.0f;
		cam.orthographic		= true;
		cam.orthographicSize	= orthographicSize;
		cam.backgroundColor		= new Color(0.0f, 0.0f, 0.0f, 0.0f );
		cam.ResetAspect();

		// The camera is parented first, then given a world position far from the UI camera; the
		// background panel and the book are placed relative to this position.
		cam.transform.parent	= this.transform;
		// 左半分ぐらいに表示.
		cam.transform.position = new Vector3(
			0.0f,
			10000.0f, // これ本来なくてもOKのはず
			-10000.0f );
		
		// UIカメラのレンダリングが終わった後にしたいので.
		cam.renderingPath				= RenderingPath.UsePlayerSettings;
		cam.backgroundColor				= ColorTmp.White;
		
		return cam;
	}

	/// <summary>
	/// 背景カメラの大きさを変更する.
	/// </summary>
	/// <param name="orthographicSize"></param>
	public void setBgCameraOrthographicSize( float orthographicSize )
	{
		// Only the background camera is resized; the UI camera keeps the size chosen in
		// createUiCamera.
		this.camera_.orthographicSize = orthographicSize;
	}

	/// <summary>
	/// UIカメラ作成.
	/// </summary>
	/// <returns></returns>
	private Camera createUiCamera( )
	{
		float orthographicSize = Configs.baseScreenHeight_g * 0.5f;

		float aspect			= 0.0f;
		aspect = (float)Screen.width/(float)Screen.height;
		float orthographic_size = 0.0f;
		float aspect_of_scale	= 0.0f;
		
		// On screens narrower than the base aspect, the size grows by baseAspect/aspect so the
		// base width still fits. For example, with a base of 1.5 and a screen aspect of 1.0, the
		// size is multiplied by 1.5.
		if( aspect <Configs.baseAspect_g )
		{
			aspect_of_scale = Configs.baseAspect_g / aspect;
			orthographic_size = orthographicSize * aspect_of_scale;
		}
		else
		{
			orthographic_size = orthographicSize;
		}
		
		GameObject	Obj = new GameObject("UICamera");
		Obj.AddComponent<Camera>();
		Camera	cam = Obj.GetComponent<Camera>();
		
		// Clearing only depth keeps the background camera's image underneath the UI.
		cam.clearFlags			= CameraClearFlags.Depth;
		cam.renderingPath				= RenderingPath.UsePlayerSettings;
		cam.depth				= 99;
		cam.nearClipPlane		= 0.0f;
		cam.farClipPlane		= 1500.0f;
		cam.orthographic		= true;
		cam.orthographicSize	= orthographic_size;
		cam.backgroundColor		= new Color(0.0f, 0.0f, 0.0f, 0.0f );
		cam.ResetAspect();
		cam.transform.parent	= this.transform;
		// Keeps this object's x and y and sits at z -10000; the windows and the gauge are offset
		// from this position.
		cam.transform.position			= new Vector3(
			 this.transform.localPosition.x,
			 this.transform.localPosition.y,
			-10000.0f );
		
		return cam;
	}

	/// <summary>
	/// 背景パネル作成.
	/// </summary>
	/// <param name="resources"></param>
	/// <param name="screenSize">レイアウト上での画面全体のサイズ.</param>
	/// <param name="bgTexture"></param>
	private void createBgPanel( LoginSceneResources resources , Vector3 parentPos , Vector2 screenSize , Texture2D bgTexture , string titleAnchorName , Vector2 titleLogoPosOffset , bool createTitle = true )
	{
		// The panel is parented to this object and placed 200 units along +z from the background
		// camera, which is the direction the unrotated camera faces.
		var loadingPanel = new GameObject("LoginBg").AddComponent<SimpleSprite>();
		loadingPanel.gameObject.transform.parent = this.transform;
		// 少し後ろへずらす.
		loadingPanel.gameObject.transform.localPosition = new Vector3( parentPos.x , parentPos.y , parentPos.z + 200.0f );

		var renderer = loadingPanel.GetComponent<MeshRenderer>();
		// Without a MeshRenderer, loadingPanel_ and the title are left unchanged.
		if (renderer == null)
		{
			return;
		}
		
		// 以前のデフォルト背景マテリアルが共有したままだった.
		this.loadingPanelMat_ = resources.loadFromResources<Material>( "loginBgMaterial" );
		this.loadingPanelMat_.SetColor( "_Color" , ColorTmp.White );
		renderer.material = this.loadingPanelMat_;
		
		// テクスチャを差し替える.
		this.loadingPanelMat_.mainTexture = bgTexture;
		renderer.sharedMaterial = this.loadingPanelMat_;
		
		loadingPanel.pixelPerfect	= false;
		loadingPanel.autoResize		= false;
		loadingPanel.anchor			= SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;
		
		// テクスチャから大きさを決める.
		Vector2 textureSize = new Vector2( bgTexture.width , bgTexture.height );
		
		// 画像そのまま.
		Vector2 tex_size = textureSize;
		// UIは最初から作成されているUIと同じ大きさ.
		Vector2 ui_size = textureSize;
		
		// The full texture is used one to one: its own size serves as both the pixel size and the
		// UI size, starting from its top-left corner (0, height).
		loadingPanel.supposedTextureSize = tex_size;
		loadingPanel.Setup(
			textureSize.x ,
			textureSize.y ,
			new Vector2( 0.0f , textureSize.y ),
			ui_size  ,
			renderer.material
			);
		
		this.loadingPanel_ = loadingPanel;

		// タイトル画像作成.
		if( createTitle == true )
		{
			// The anchor is the corner of the texture-sized screen; z +198 puts the title two
			// units nearer the camera than the panel at +200.
			Vector3 anchor_pos = this.getBgAnchorPos( titleAnchorName , screenSize );
			GameObject prefab = resources.loadFromResources<GameObject>("loadingPanelTitle");
			this.loadingPanelTitle_ = (GameObject)Instantiate( prefab );
			this.loadingPanelTitle_.transform.parent = this.transform;
			this.loadingPanelTitle_.transform.localPosition = new Vector3( parentPos.x + anchor_pos.x + titleLogoPosOffset.x , parentPos.y + anchor_pos.y + titleLogoPosOffset.y , parentPos.z + 198.0f );
		}
	}

	/// <summary>
	/// タイトル画像作成.
	/// </summary>
	/// <param name="resources">Resources.</param>
	/// <param name="parentPos">Parent position.</param>
	/// <param name="screenSize">Screen size.</param>
	/// <param name="titleAnchorName">Title anchor name.</param>
	/// <param name="titleLogoPosOffset">Title logo position offset.</param>
	private void createTitlePanel( LoginSceneResources resources , Vector3 parentPos , Vector2 screenSize , string titleAnchorName , Vector2 titleLogoPosOffset )
	{
		// アンカー座標取得.
		Vector3 anchor_pos = this.getBgAnchorPos( titleAnchorName , screenSize );
		
		GameObject titlePanelPrefab = resources.loadFromLanguageAssetBundle<GameObject>( titelePanelPrefabName );
		// A missing language prefab leaves any existing title in place.
		if( titlePanelPrefab != null )
		{
			GameObject panelObj = (GameObject)Instantiate( titlePanelPrefab );
			panelObj.name = "TitlePanel";
			panelObj.transform.parent = this.transform;
			panelObj.transform.localPosition = new Vector3( parentPos.x + anchor_pos.x + titleLogoPosOffset.x , parentPos.y + anchor_pos.y + titleLogoPosOffset.y , parentPos.z + 198.0f );
			// The previous title is destroyed only after the replacement exists, so exactly one
			// title object remains.
			if( null != this.loadingPanelTitle_ )
			{
				Destroy( this.loadingPanelTitle_ );
			}
			
			this.loadingPanelTitle_ = panelObj;
		}
	}

	/// <summary>
	/// 各種パーツ類作成.
	/// </summary>
	/// <returns></returns>
	private LoadingPanelParts createUiParts( LoginSceneResources resources , Vector3 parentPos )
	{
		GameObject prefab = resources.loadFromResources<GameObject>("loadingPanelParts");
		GameObject uiPartsObj = (GameObject)Instantiate( prefab );
		uiPartsObj.transform.parent = this.transform;
		// Uses a world position 200 units in front of the UI camera position.
		uiPartsObj.transform.position = parentPos + Vector3.forward * 200.0f;
		
		LoadingPanelParts parts = uiPartsObj.GetComponent<LoadingPanelParts>();
		
		return parts;
	}

	/// <summary>
	/// 背景アンカー座標取得.
	/// </summary>
	/// <param name="anchorName"></param>
	/// <param name="width"></param>
	/// <param name="height"></param>
	/// <returns></returns>
	private Vector3 getBgAnchorPos( string anchorName , Vector2 screenSize )
	{
		Vector3 pos = Vector3.zero;
		
		// 半分.
		Vector2 half = screenSize * 0.5f;

		// An unknown name falls through to zero, the same as "c". Example: a 2048x1152 screen size
		// with "tr" gives (1024, 576).
		switch( anchorName )
		{
			case "t":
			pos.y = half.y;
			break;
			case "b":
			pos.y = -half.y;
			break;
			case "r":
			pos.x = half.x;
			break;
			case "l":
			pos.x = -half.x;
			break;
			case "tr":
			pos.y = half.y;
			pos.x = half.x;
			break;
			case "tl":
			pos.y = half.y;
			pos.x = -half.x;
			break;
			case "br":
			pos.y = -half.y;
			pos.x = half.x;
			break;
			case "bl":
			pos.y = -half.y;
			pos.x = -half.x;
			break;
			case "c":
			break;
		}
		
		return pos;
	}

	/// <summary>
	/// ログイン画像をロード.
	/// </summary>
	/// <returns></returns>
	private Texture2D loadBgTextureFromAssetBundle( LoginSceneResources resources , string textureName  )
	{
		// データが取得できていない場合はとりあえずデフォルトの画像を使用しておく.
		Texture2D bg = resources.loadFromAssetBundle<Texture2D>( textureName );
		// When the named texture is absent from the bundle, the built-in default is used so layout
		// can continue.
		if( null == bg )
		{
			bg = resources.loadFromResources<Texture2D>( LoadingRoot.defaultBgTextureName );
		}
		
		return bg;
	}
	
	/// <summary>
	/// 背景画像の大きさに合わせた画面の大きさを取得.
	/// </summary>
	/// <param name="BgTexWidth"></param>
	/// <returns></returns>
	public Vector2 getBgScreenSize( float BgTexWidth )
	{
		// ロゴからスクリーンサイズを割り出す.
		float aspect = (float)UnityEngine.Screen.width / (float)UnityEngine.Screen.height;

		// とりあえず幅を基準に.
		float height = BgTexWidth / aspect;
		
		// サイズは assetBundle の画像の大きさに合わせる.
		Vector2 screen_size = new Vector2( BgTexWidth , height );
		
		// The width stays the texture width and the height follows the screen aspect; for example
		// 2048 on 4:3 gives 1536.
		return screen_size;
	}

	/// <summary>
	/// スプラッシュのデフォルトレイアウトへ切り替える.
	/// </summary>
	/// <param name="resources"></param>
	public void resetDefaultLayout( LoginSceneResources resources )
	{
		// The destroyed panel is not nulled here, because createBgPanel below assigns a new one.
		if( null != this.loadingPanel_ )
		{
			// 削除不要なものを破棄してデフォルトをロードしなおす.
			Destroy( this.loadingPanel_.gameObject );
		}

		if( null != this.loadingPanelTitle_ )
		{
			// 削除不要なものを破棄してデフォルトをロードしなおす.
			Destroy( this.loadingPanelTitle_ );
			this.loadingPanelTitle_ = null;
		}

		if( null != this.loadingPanelMat_ )
		{
			// The material is unloaded before createBgPanel loads and assigns loadingPanelMat_
			// again.
			Resources.UnloadAsset( this.loadingPanelMat_ );
			this.loadingPanelMat_ = null;
		}

		// デフォルトの背景をロードしなおし.
		Texture2D bgTexture = resources.loadFromResources<Texture2D>( defaultBgTextureName );
		
		// 背景画像の大きさに合わせる.
		Vector2 screenSize = this.getBgScreenSize( bgTexture.width );
		this.setBgCameraOrthographicSize( screenSize.y * 0.5f );
		
		// 背景画像でパネル作成.
		this.createBgPanel( resources, camera_.transform.localPosition, screenSize, bgTexture, "tr", new Vector2( -470.0f, -140.0f ), true );

		// デフォルトに戻すものは位置を戻しておく.
		this.loadingPanelParts_.setupDefaultLayout( this.uiCamera_ );

		// タイトルのデフォルト.
		if( ServiceLocator<Configs>.Instance.DispLanguage != "jp" )
		{
			// Same language rule as setDefaultLayout, applied to the freshly created title.
			this.loadingPanelTitle_.gameObject.SetActive( false );
			this.displayTitle = false;
		}
	}

	/// <summary>
	/// 本を作成.
	/// </summary>
	public void createBook()
	{
		PrimarySceneResources resources = Singleton<PrimarySceneResources>.Instance;
		// The sound clip path is prefixed with the language folder.
		this.flipSe_			= (AudioClip)Resources.Load( ServiceLocator<Configs>.Instance.Language + "/" + flipSeName_g );
		this.pageMat1_			= resources.loadFromAssetBundle<Material>( "resource_dl_texB_01" );
		this.pageMat2_			= resources.loadFromAssetBundle<Material>( "resource_dl_texB_02" );
		
		// Texture names run from _01 to _10 and message keys from 1 to 10 when pageLimit_ is 10.
		for( int ii = 0 ; ii < this.pageLimit_ ; ++ii )
		{
			this.pageTextures_.Add( resources.loadFromAssetBundle<Texture>( "resource_dl_texB_" + (ii + 1).ToString("D2") ) );
			this.pageTexts_.Add( this.getMessage( "loading_book_Message" + (ii+1).ToString() ) );
		}
		
		// The book starts with page 0 outgoing and page 1 incoming, matching curPageIndex_ 0.
		pageMat1_.SetTexture("_MainTex", pageTextures_[0] );
		pageMat2_.SetTexture("_MainTex", pageTextures_[1] );
		
		this.book_ = (GameObject)GameObject.Instantiate( resources.loadFromAssetBundle<GameObject>( "resource_dl" ) );
		book_.transform.parent = this.transform;
		// Placed relative to the background camera, so the book renders through it like the
		// background panel.
		book_.transform.position = camera_.transform.position + Vector3.forward * 500.0f;// 本はデフォルトBGより手前に表示させる.
		// The idle clip is started explicitly at normal speed, since automatic play is turned off.
		book_.GetComponent<Animation>().playAutomatically = false;
		this.curAnim_ = book_.GetComponent<Animation>().GetComponent<Animation>();
		this.curAnimName_ = LoadingRoot.animNameIdle_g;
		curAnim_.Play( curAnimName_ );
		curAnim_[curAnimName_].speed = 1.0f;

		// Multi-touch stays off until close turns it back on.
		HudMain.MultiTouchEnable = false;
		// ボタン生成.
		bookButton_ = ((GameObject)UnityEngine.Object.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d" , "loadingBookButton" ) )).GetComponent<UIButton>();
		// Parented to the book so the text button moves with the page animation.
		bookButton_.transform.parent = book_.transform;// ページめくりに追従させる.
		bookButton_.transform.position = uiCamera_.transform.position + Vector3.forward * 50.0f;
		// All dragging and releasing on the book arrives through inputDelegate.
		bookButton_.GetComponent<UIButton>().SetInputDelegate( this.inputDelegate );
		this.bookText_ = bookButton_.spriteText;
		this.bookText_.Text = this.pageTexts_[0];
		this.bookText_.characterSize = 24.0f;

		// ページマーク.
		this.pageMarkRoot_ = new GameObject( "pageMarkRoot" );
		this.pageMarkRoot_.transform.parent = this.transform;
		// The -155 offset is scaled by the camera aspect relative to 2048/1536. For example, on
		// 16:9 the factor is 1.778/1.333 = 1.333, giving y of about -206.7.
		this.pageMarkRoot_.transform.position = UICamera.transform.position + new Vector3( 0.0f , -155.0f * ( camera_.aspect / ((float)defaultWidth / (float)defaultHeight) ) , 190.0f );
		GameObject mark = SceneResources.load<GameObject>( "globalAssets.unity3d" , "loadingPageMark" );
		for( int ii = 0 ; ii < this.pageLimit_ ; ++ii )
		{
			GameObject obj = (GameObject)GameObject.Instantiate( mark );
			obj.transform.parent = this.pageMarkRoot_.transform;
			// With a width of 200 and 10 marks, x runs from -100 to 80 in steps of 20; the marks
			// are left-aligned, not centred per slot.
			obj.transform.localPosition = new Vector3( -( this.markAreaWidth_ * 0.5f ) + ii * ( this.markAreaWidth_ / this.pageLimit_ ) , 0.0f , -1.0f );
			this.pageMarks_.Add( obj.GetComponent<PackedSprite>() );
			if( ii == 0 )
			{
				this.pageMarks_[ii].PlayAnim( "active" );
			}
			else
			{
				this.pageMarks_[ii].PlayAnim( "negative" );
			}
		}

		// The marks and the book stay hidden until changeState(Donwload) shows them.
		this.pageMarkRoot_.SetActive( false );
		// デフォルトでは非アクティブ化しておく.
		book_.SetActive( false );
	}

	/// <summary>
	/// 入力コールバック.
	/// </summary>
	/// <param name="ptr"></param>
	private void inputDelegate( ref POINTER_INFO ptr )
	{
		// A new flip can start only from Idle or Stop, so drags during an automatic flip are
		// ignored.
		if( ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG )
		{
			if( this.pageState_ == PagingState.Idle ||
			    this.pageState_ == PagingState.Stop )
			{
				// The sign tells which screen half the finger is on. A leftward drag on the right
				// half turns forward; a rightward drag on the left half turns back; anything else
				// is ignored.
				float dir = ptr.devicePos.x - ( UnityEngine.Screen.width * 0.5f );
				if( dir > 0 && 
				    ptr.inputDelta.x < 0 )
				{
					this.pageState_ = PagingState.PagingR;
					this.curAnimName_ = LoadingRoot.animNamePageR_g;
					// Undoes the extra advance made in Stop before applying this flip's own page
					// step.
					if( pageMismatched == true )
					{
						this.pagePrev();
						pageMismatched = false;
					}
					this.pageForward();
					this.isTextUpdate_ = true;
					this.flipSePlay();
				}
				else if( dir < 0 && 
				         ptr.inputDelta.x > 0 )
				{
					this.pageState_ = PagingState.PagingL;
					this.curAnimName_ = LoadingRoot.animNamePageL_g;
					if( pageMismatched == true )
					{
						this.pagePrev();
						pageMismatched = false;
					}
					this.pagePrev();
					this.isTextUpdate_ = true;
					this.flipSePlay();
				}
				else
				{
					return;
				}
				// The clip starts at speed 0, so the drag branch below scrubs its time by hand.
				this.curAnim_.Play( this.curAnimName_ );
				this.pageRatio_ = 0.0f;
				this.dragBeginPos_ = ptr.origPos;
				this.curAnim_[this.curAnimName_].speed = 0.0f;
				this.dragBeginTime_ = Time.time;
			}
			else if( this.pageState_ == PagingState.PagingL ||
			         this.pageState_ == PagingState.PagingR )
			{
				// ここでドラッグ中の処理.
				float paging_length = this.dragBeginPos_.x - ptr.devicePos.x;
				// マイナスにはしない.
				if( this.pageState_ == PagingState.PagingL &&
				    paging_length > 0.0f )
				{
					paging_length = 0.0f;
				}
				else if( this.pageState_ == PagingState.PagingR &&
				         paging_length < 0.0f )
				{
					paging_length = 0.0f; 
				}
				
				// スー、と滑らかに動かしたいので毎Frame算出.
				this.flickSpeed_ = paging_length / ( Time.time - dragBeginTime_ );
				// For example, on a 1000-pixel-wide screen a 350-pixel drag gives a ratio of 0.5,
				// and the abs and clamps keep it within 0..1.
				this.pageRatio_ = paging_length / ( UnityEngine.Screen.width * 0.7f );
				this.pageRatio_ = Mathf.Abs( pageRatio_ );
				if( 1.0f < this.pageRatio_ )
				{
					this.pageRatio_ = 1.0f;
				}
				else if( 0.0f > this.pageRatio_ )
				{
					this.pageRatio_ = 0.0f;
				}
				this.curAnim_[this.curAnimName_].time = curAnim_[curAnimName_].length * pageRatio_;
			}
		}

		// ページめくり時のアニメーション再生.
		if( ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
		    ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF )
		{
			// A release during an automatic flip changes nothing.
			if( pageState_ != PagingState.AutoPagingL &&
			    pageState_ != PagingState.AutoPagingR )
			{
				if( autoPageSpeed_ < Mathf.Abs( this.flickSpeed_ ) )
				{
					// A fast flick finishes the page with speed proportional to the flick, capped
					// at pageSpeedMax_; for example 975 px/s gives 2*975/650 = 3.0.
					this.curAnim_[this.curAnimName_].speed = Mathf.Min( pageSpeedMax_ , 2.0f * Mathf.Abs( this.flickSpeed_ ) / autoPageSpeed_ );
				}
				else if( this.pageRatio_ > 0.44f )
				{
					this.curAnim_[this.curAnimName_].speed = 1.5f;
				}
				else
				{
					// A negative speed plays the clip back to its start, which Update treats as a
					// cancelled flip.
					this.curAnim_[this.curAnimName_].speed = -1.5f;
				}
				
				if( pageState_ == PagingState.PagingL )
				{
					this.pageState_ = PagingState.AutoPagingL;
				}
				else if( pageState_ == PagingState.PagingR )
				{
					this.pageState_ = PagingState.AutoPagingR;
				}
			}
		}
	}

	/// <summary>
	/// Wraps below zero. For example, at index 0 the outgoing page becomes page 9 and the incoming
	/// page 0, and the index becomes 9.
	/// </summary>
	private void pagePrev()
	{
		int prevIndex = curPageIndex_ - 1 ;
		if( prevIndex < 0 )
		{
			prevIndex = this.pageLimit_ - 1;
		}
		pageMat1_.SetTexture("_MainTex", pageTextures_[prevIndex] );
		pageMat2_.SetTexture("_MainTex", pageTextures_[curPageIndex_] );
		curPageIndex_--;
		if( curPageIndex_ < 0 )
		{
			curPageIndex_ = this.pageLimit_ - 1;
		}
	}

	/// <summary>
	/// Wraps at pageLimit_. For example, at index 9 the outgoing page becomes page 9, the incoming
	/// page 0, and the index becomes 0.
	/// </summary>
	private void pageForward()
	{
		int nextIndex = curPageIndex_ + 1;
		if( nextIndex >= this.pageLimit_ )
		{
			nextIndex = 0;
		}
		pageMat1_.SetTexture("_MainTex", pageTextures_[curPageIndex_] );
		pageMat2_.SetTexture("_MainTex", pageTextures_[nextIndex] );
		curPageIndex_ ++ ;
		if( curPageIndex_ >= this.pageLimit_ )
		{
			curPageIndex_ = 0;
		}
	}

	/// <summary>
	/// ページマークの更新.
	/// </summary>
	private void updatePageMarks()
	{
		// Exactly one mark plays "active"; the rest play "negative".
		for( int ii = 0 ; ii < this.pageLimit_ ; ii++ )
		{
			if( this.curPageIndex_ == ii )
			{
				this.pageMarks_[ii].PlayAnim( "active" );
			}
			else
			{
				this.pageMarks_[ii].PlayAnim( "negative" );
			}
		}
	}
	
	/// <summary>
	/// 停止.
	/// </summary>
	public void stop()
	{
		// ゲージを非表示.
		if( null != this.gauge_ )
		{
			// Only the gauge is hidden; the panel and parts stay visible.
			this.gauge_.gameObject.SetActive( false );
		}
	}
	
	/// <summary>
	/// パネルを隠す.
	/// </summary>
	/// <param name="destroy"></param>
	public void hidePanel( bool destroy )
	{
		if( null != this.loadingPanelParts_ )
		{
			this.loadingPanelParts_.gameObject.SetActive( false );
		}
		
		// Destroy mode releases everything through close; otherwise the objects are only
		// deactivated so reactivate can show them again.
		if( true == destroy )
		{
			this.close();
			
		}else{
			if( null != this.loadingPanel_ )
			{
				this.loadingPanel_.gameObject.SetActive( false );
			}
			
			// ゲージ非表示.
			if( null != this.gauge_ )
			{
				this.gauge_.gameObject.SetActive( false );
			}
			
			// タイトルの非表示.
			if( null != this.loadingPanelTitle_ )
			{
				this.loadingPanelTitle_.SetActive( false );
			}
		}
	}

	/// <summary>
	/// ローディング画面を再度アクティブ化する
	/// </summary>
	public void reactivate()
	{
		if( null != this.loadingPanel_ )
		{
			this.loadingPanel_.gameObject.SetActive( true );
		}
		
		// ゲージ表示.
		if( null != this.gauge_ )
		{
			this.gauge_.gameObject.SetActive( true );
		}

		// パーツの表示.
		if( null != this.loadingPanelParts_ )
		{
			this.loadingPanelParts_.gameObject.SetActive( true );
		}

		// Titles hidden for non-"jp" languages stay hidden.
		if( null != this.loadingPanelTitle_ && displayTitle )
		{
			this.loadingPanelTitle_.SetActive( true );
		}
	}
	
	/// <summary>
	/// 終了.
	/// </summary>
	private void close()
	{
		// Restores the multi-touch setting that createBook turned off.
		HudMain.MultiTouchEnable = true;
		if( null != this.loadingPanel_ )
		{
			this.loadingPanel_.Delete();
			this.loadingPanel_ = null;
		}
		
		// ゲージは共通.
		if( null != this.gauge_ )
		{
			UnityEngine.Object.Destroy( this.gauge_.gameObject );
			this.gauge_ = null;
		}

		if( null != this.loadingPanelTitle_ )
		{
			Destroy( this.loadingPanelTitle_ );
			this.loadingPanelTitle_ = null;
		}

		// メッセージテーブルは保持しないように変更.
		this.msgTable_ = null;

		if( this.book_ != null )
		{
			UnityEngine.Object.Destroy( this.book_.gameObject );
			this.book_ = null;
		}

		if( this.pageMat1_ != null )
		{
			Resources.UnloadAsset( this.pageMat1_ );
			this.pageMat1_ = null;
		}

		if( this.pageMat2_ != null )
		{
			Resources.UnloadAsset( this.pageMat2_ );
			this.pageMat2_ = null;
		}

		// Each page texture is unloaded, and the list is then dropped entirely.
		if( null != this.pageTextures_ )
		{
			for( var ii = 0 ; ii < this.pageTextures_.Count ; ii++ )
			{
				Resources.UnloadAsset( this.pageTextures_[ ii ] );
				this.pageTextures_[ ii ] = null;
			}
			this.pageTextures_ = null;
		}

		if( null != this.loadingPanelMat_ )
		{
			Resources.UnloadAsset( this.loadingPanelMat_ );
			this.loadingPanelMat_ = null;
		}

		if( null != this.resources_ )
		{
			// The layout resources are unloaded with the true flag before the reference is
			// dropped.
			this.resources_.unload( true );
			this.resources_ = null;
		}
		
		// Clears the LoadingRoot entry in the service locator, which start and the window helpers
		// look up.
		ServiceLocator<LoadingRoot>.clear();
		
	}
	
	/// <summary>
	/// 進捗率をセット.
	/// </summary>
	/// <param name="ratio"></param>
	public void setProgressRatio( float ratio )
	{
		// Ignored until start() has created the gauge.
		if( null != this.gauge_ )
		{
			this.gauge_.update( ratio , this.state_ );
		}
	}
	
	/// <summary>
	/// 繰り返し用に停止状態から再開.
	/// </summary>
	public void start()
	{
		// The first call builds the gauge; later calls only re-show it.
		if( null == this.gauge_ )
		{
			GameObject obj = (GameObject)UnityEngine.Object.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d" , "loadingProgressBar" ) );
			obj.transform.parent = this.transform;
			this.gauge_ = obj.GetComponent<LoadingProgressBar>();
			
			// Reads the UI camera through the service locator, so this instance must be registered
			// there.
			Camera uiCamera = ServiceLocator<LoadingRoot>.Instance.UICamera;
			// Placed 80% of the orthographic size below the camera centre; for example, a size of
			// 768 gives y -614.4, and z +190 puts it in view.
			obj.transform.position = uiCamera.transform.position + new Vector3( 0.0f , -uiCamera.orthographicSize * 0.8f, 190.0f );
		}
		else
		{
			this.gauge_.gameObject.SetActive( true );
		}
	}
	
	/// <summary>
	/// UIカメラをUIManagerに追加.
	/// </summary>
	public void addUiCameraToUiManager()
	{
		// Registers the UI camera at slot 0, which is the slot removeUiCameraToUiManager clears.
		UIManager.instance.AddCamera( this.uiCamera_ , uiCamera_.cullingMask , uiCamera_.depth , 0 );
	}

	/// <summary>
	/// UIカメラをUIManagerから削除.
	/// </summary>
	public void removeUiCameraToUiManager()
	{
		UIManager.instance.RemoveCamera( 0 );
	}
	

	/// <summary>
	/// ローディング状態.
	/// </summary>
	public enum State
	{
		None = 0 ,
		/// <summary>
		/// ダウンロード.
		/// </summary>
		Donwload = 1 ,
		
		/// <summary>
		/// ダウンロード完了.
		/// </summary>
		Donwloaded = 2 ,

		/// <summary>
		/// 開始.
		/// </summary>
		Start = 3 ,
	}

	/// <summary>
	/// ページを戻すのに必要なステート.
	/// </summary>
	private enum PagingState
	{
		/// <summary>
		/// PreIdle restarts the idle clip; Idle waits 10 s to auto-flip; PagingL/R scrub by drag;
		/// AutoPagingL/R wait for the clip to end; Stop waits 3 s before resetting.
		/// </summary>
		PreIdle = 0 ,
		Idle,
		PagingL,
		PagingR,
		AutoPagingL,
		AutoPagingR,
		Stop,
	}
	
	/// <summary>
	/// 状態を変更する.
	/// </summary>
	/// <param name="state"></param>
	public void changeState( State state )
	{
		this.state_ = state;
		if( null != this.gauge_ )
		{
			// Each state change restarts the gauge at ratio 0.
			this.gauge_.update( 0.0f , state_ );
		}

		// ダウンロードの準備が何者か原因で出来て無い場合はとりあえずそのまま.
		// 先に非表示してたりする.
		if( null != this.loadingPanel_ &&
			null != this.gauge_ )
		{
			this.gauge_.changeState();
		}

		switch( this.state_ )
		{
			// Switches to the book view only when the book, panel, parts and marks all exist; the
			// BGM below plays either way.
			case LoadingRoot.State.Donwload:
				// ダウンロード画面.
				if( null != this.book_ &&
					null != this.loadingPanel_ &&
					null != this.loadingPanelParts_ &&
					null != this.pageMarkRoot_ )
				{
					this.book_.SetActive( true );
					this.pageMarkRoot_.SetActive( true );
					this.loadingPanel_.gameObject.SetActive( false );
					this.loadingPanelParts_.gameObject.SetActive( false );
					if( null != this.loadingPanelTitle_ )
					{
						this.loadingPanelTitle_.SetActive( false );
					}
					// Starts the 10-second idle timer from the moment the book appears.
					this.lastTimeIdle_ = System.DateTime.Now.Ticks;
					this.curAnim_.Play( this.curAnimName_ );
				}

				Configs configs = ServiceLocator<Configs>.Instance;
				AudioClip bgmClip = (AudioClip)Resources.Load( configs.Language + "/" + bgmFileName_g2 );

				// 再生.
				SoundPlayer player = ServiceLocator<SoundPlayer>.Instance;
				// Looped BGM with an empty completion callback.
				player.bgmPlay( bgmClip , 3.0f , 0.7f ,true , (() => {  }) );
				break;

			// ローディング開始.
			case LoadingRoot.State.Start:
				// Returns to the panel view and hides the book and marks.
				if( null != this.book_ &&
					null != this.loadingPanel_ &&
					null != this.loadingPanelParts_ &&
					null != this.pageMarkRoot_ )
				{
					this.book_.SetActive( false );
					this.pageMarkRoot_.SetActive( false );
					
					this.loadingPanel_.gameObject.SetActive( true );
					this.loadingPanelParts_.gameObject.SetActive( true );
					if( this.displayTitle == true )
					{
						this.loadingPanelTitle_.SetActive( true );
					}
				}
				break;
		}
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		// 本がアクティブでない場合はスキップ.
		if( null == this.book_ ||
		    ( null != this.book_ &&
			 this.book_.activeSelf == false ) )
		{
			return;
		}
		//　ページをめくるアニメーションの処理.
		switch( this.pageState_ )
		{
			// Reached after a Stop reset; it restarts the idle clip and the idle timer.
			case PagingState.PreIdle:
				this.curAnimName_ = LoadingRoot.animNameIdle_g;
				this.curAnim_.Play( this.curAnimName_ );
				this.curAnim_[curAnimName_].speed = 1.0f;
				this.pageState_ = PagingState.Idle;
				this.lastTimeIdle_ = System.DateTime.Now.Ticks;
				break;
				
			// 手離し状態.
			case PagingState.Idle:
				{
					System.DateTime now = System.DateTime.Now;
					long idleSpan = now.Ticks - this.lastTimeIdle_;

					// After 10 idle seconds, a forward flip starts automatically, using the same
					// steps as a manual right flip but at speed 1 with no drag.
					if( LoadingRoot.idleTickSec_g <= idleSpan )
					{
						// ロード画面のスーは自動で行う.
						this.pageState_ = PagingState.AutoPagingR;
						this.curAnimName_ = LoadingRoot.animNamePageR_g;
						if( this.pageMismatched == true )
						{
							this.pagePrev();
							this.pageMismatched = false;
						}
					this.pageForward();
					this.isTextUpdate_ = true;
					this.flipSePlay();
					this.curAnim_.Play( this.curAnimName_ );
					this.pageRatio_ = 0.0f;
					this.curAnim_[this.curAnimName_].speed = 1.0f;
					this.lastTime_ = System.DateTime.Now.Ticks;
					}
				}
				break;
				
			// 移動中.
			case PagingState.PagingL:
				break;
			case PagingState.PagingR:
				break;
				
			// 自動アニメーション再生中.
			case PagingState.AutoPagingL:
				// When the clip has ended, a negative speed means the flip was cancelled, so
				// pageForward undoes the pagePrev done when the drag began.
				if( false == curAnim_.isPlaying )
				{
					// 逆再生でアニメーションが終了し停止してる場合は終わりの状態になってる.
					if( 0.0f > curAnim_[curAnimName_].speed )
					{
						this.pageForward();
						this.isTextUpdate_ = true;
					}
					this.pageState_ = PagingState.Stop;
					this.lastTime_ = System.DateTime.Now.Ticks;

					this.updatePageMarks();
				}
				break;
			case PagingState.AutoPagingR:
				//アニメーションが再生されているときは、タップ判定OFFに.
				if( false == curAnim_.isPlaying )
				{
					// 逆再生でアニメーションが終了し停止してる場合は終わりの状態になってる.
					if( 0.0f > curAnim_[curAnimName_].speed )
					{
						// A cancelled right flip is undone with pagePrev.
						this.pagePrev();
						this.isTextUpdate_ = true;						
					}
					// In both the finished and cancelled cases, the marks are refreshed and the
					// 3-second Stop timer starts.
					this.pageState_ = PagingState.Stop;
					this.lastTime_ = System.DateTime.Now.Ticks;

					this.updatePageMarks();
				}
				break;
			case PagingState.Stop:
				{
					long nowTime = System.DateTime.Now.Ticks;
					long stopSpan = nowTime - this.lastTime_;
					if( LoadingRoot.stopTickSec_g <= stopSpan )
					{
						// 状態を戻す.
						string curAnimName = curAnimName_;
						float curAnimSpeed = curAnim_[curAnimName_].speed;
						// Covers a finished right flip or a cancelled left flip.
						if( ( LoadingRoot.animNamePageR_g == curAnimName && curAnimSpeed > 0.0f ) ||
						    ( LoadingRoot.animNamePageL_g == curAnimName && curAnimSpeed < 0.0f )
						   )
						{
							this.curAnimName_ = LoadingRoot.animNamePageR_g;
							this.curAnim_.Play( this.curAnimName_ );
							// Holds the right-flip clip at frame 0, then advances the index so the
							// outgoing material shows the page now on display; pageMismatched
							// records that the index is one ahead.
							this.curAnim_[this.curAnimName_].speed = 0.0f;
							this.curAnim_[this.curAnimName_].time = 0.0f;
							this.pageState_ = PagingState.PreIdle;
							// 先に進めておく.
							this.pageForward();
							this.pageMismatched = true;
						}
						else
						{
							// Other outcomes simply return to the looping idle clip.
							this.curAnimName_ = LoadingRoot.animNameIdle_g;
							this.curAnim_.Play( this.curAnimName_ );
							this.curAnim_[this.curAnimName_].speed = 1.0f;
							this.pageState_ = PagingState.Idle;
							this.lastTimeIdle_ = nowTime;
						}
					}
				}
				break;
		}
		this.fadeBookTextFade();
	}

	/// <summary>
	/// テキストのフェード.
	/// </summary>
	private void fadeBookTextFade()
	{
		Color col = this.bookText_.Color;

		// PreIdle and Stop count as idle, so the text fades back in once a flip ends.
		bool idle = this.pageState_ == PagingState.Idle ||
				this.pageState_ == PagingState.PreIdle ||
				this.pageState_ == PagingState.Stop;

		// While paging, alpha falls 0.1 per frame, so going from 1 to 0 takes 10 frames; while
		// idle it rises 0.02 per frame, so fading back in takes 50 frames.
		float fadeOffset = ( idle == false ) ? ( -0.1f ) : ( 0.02f );
		// The new page text is copied only once the text has faded out or paging has stopped,
		// which hides the swap.
		if( true == this.isTextAlphaZero_ || idle == true )
		{
			if( true == this.isTextUpdate_ )
			{
				bookText_.Text = this.pageTexts_[ curPageIndex_ ];
				this.isTextUpdate_ = false;
			}
		}

		float fadeAlpha = col.a + fadeOffset;
		// Uses the unclamped value, so the flag is set only on the frame that would go below zero.
		this.isTextAlphaZero_ = ( fadeAlpha < 0.0f ) ? true : false;
		if( fadeAlpha > 1.0f )
		{
			fadeAlpha = 1.0f;
		}
		else if( fadeAlpha < 0.0f )
		{
			fadeAlpha = 0.0f;
		}
		col.a = fadeAlpha;

		this.bookText_.SetColor( col );
	}


	/// <summary>
	/// メッセージを取得.
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public string getMessage( string key  )
	{
		// Returns an empty string when there is no table, for example before setupMsgTable or
		// after close.
		string ret = string.Empty;
		
		if( this.msgTable_ != null )
		{
			ret = this.msgTable_.getMessage( key );
		}
		
		return ret;
	}
		
	/// <summary>
	/// 画面サイズ取得.
	/// </summary>
	/// <returns></returns>
	public Vector2 getScreenSize()
	{
		// 画面サイズ計算.
		float	height = LoadingRoot.defaultHeight;
		// The width is fixed at 2048 and the height follows the screen aspect; for example, 16:9
		// gives 1152.
		float	width = LoadingRoot.defaultWidth;
		float		aspect = (float)UnityEngine.Screen.width/(float)UnityEngine.Screen.height;
		height = width / aspect ;
		Vector2 screenSize = new Vector2( width , height );

		return screenSize;
	}

	/// <summary>
	/// 説明ウィンドウ作成
	/// </summary>
	public GameObject createMessageWindow(string titleId, string bodyId, string btnId,
										  int type, Action<Hashtable> callback)
	{
		// Messages are looked up on the registered instance, not necessarily on this object.
		LoadingRoot lr = ServiceLocator<LoadingRoot>.Instance;
		string titleMsg = lr.getMessage(titleId);
		string bodyMsg = lr.getMessage(bodyId);
		string btnMsg = lr.getMessage(btnId);
		return createMessageWindowDirect(titleMsg, bodyMsg, btnMsg, type, callback);
	}

	/// <summary>
	/// 説明ウィンドウ作成(utf8表記に変更)
	/// </summary>
	public GameObject createMessageWindowDirect(string titleUtf8, string bodyUtf8, string btnUtf8,
										  int type, Action<Hashtable> callback)
	{
		LoadingRoot lr = ServiceLocator<LoadingRoot>.Instance;
		GameObject ret;
		// Type 0 uses the boot-up window from the global bundle; any other value uses the
		// maintenance window from the language's Resources folder.
		switch (type) {
		case 0:
			// アップデート確認とかに使用される説明ウィンドウ
			ret = (GameObject)GameObject.Instantiate(SceneResources.load <GameObject>("globalAssets.unity3d", "bootUpMessageWindow"));
			break;
		case 1: // fall through.
		default:
			// メンテ情報とか汎用的に使用する説明ウィンドウ
			Configs cfg = ServiceLocator<Configs>.Instance;
			ret = GameObject.Instantiate(Resources.Load( cfg.Language + "/ErrorDialog/mainteMessageWindow")) as GameObject;
			break;
		}
		ret.transform.parent = lr.transform;
		// Placed 15 units along +z from the UI camera.
		ret.transform.position = lr.UICamera.transform.position + new Vector3(0, 0, 15);
		// Must mirror the first switch so each branch asks for the component its prefab carries.
		switch (type) {
		case 0:
			var bootUpMessageWindow = ret.GetComponent<BootUpMessageWindow>();
			bootUpMessageWindow.setup(titleUtf8, bodyUtf8, btnUtf8, callback);
			break;
		case 1: // fall through.
		default:
			var mainteMessageWindow = ret.GetComponent<MainteMessageWindow>();
			mainteMessageWindow.setup(titleUtf8, bodyUtf8, btnUtf8, callback, string.Empty, string.Empty );
			break;
		}

		return ret;
	}

	/// <summary>
	/// YES,NOウィンドウ作成
	/// </summary>
	public GameObject createYesNoWindow(string title, string text, string yesBtnText, string noBtnText,
										Action<Hashtable> callback, bool closeEnable = true, bool maskEnable = true)
	{
		// Keys are shared with commonWindow and LoadingYesNoWindow; setup reads the window's text
		// and options from this table.
		Hashtable parameter = new Hashtable()
		{
			{ commonWindow.titleKey_g              , title        },
			{ commonWindow.textKey_g               , text         },
			{ LoadingYesNoWindow.yesButtonTextKey_g, yesBtnText   },
			{ LoadingYesNoWindow.noButtonTextKey_g , noBtnText    },
			{ commonWindow.backButtonEnableKey_g   , closeEnable  },
			{ LoadingYesNoWindow.maskEnableKey_g   , maskEnable   },
		};
		
		GameObject ret = (GameObject)GameObject.Instantiate(SceneResources.load <GameObject>("loadingYesNoWindow"));
		ret.transform.parent = this.transform;
		ret.transform.position = this.uiCamera_.transform.position + new Vector3(0, 0, 15);
		var yesnoWindow = ret.GetComponent<LoadingYesNoWindow>();
		yesnoWindow.setup(parameter, callback);
		
		// ユニークIDに関する拡張パラメータが後で指定できるようにYesNoWindowのポインタを返す
		return ret;
	}
	
	/// <summary>
	/// 一つだけのボタンでウィンドウ作成
	/// </summary>
	/// <param name="title">ウィンドウのタイトルバー表示</param>
	/// <param name="text">ウィンドウの説明テキスト</param>
	/// <param name="yesBtnText">Yesボタンのテキスト</param>
	/// <param name="callback">[OK]ボタンを押したときに実行する処理</param>
	/// <param name="closeEnable">バックキー、タッチで閉じられるかどうか</param>
	/// <param name="maskEnable">マスク（影）をつけるかどうか</param>
	/// <returns>作成したゲームオブジェクト。ユニークIDに関する拡張パラメータが後で指定できるようにYesNoWindowのポインタを返す</returns>
	public GameObject createOneButtonWindow(string title, string text, string yesBtnText,
										Action<Hashtable> callback, bool closeEnable = true, bool maskEnable = true, bool isUseTextMesh = false)
	{
		// Same as the yes/no window, but with no "no" text and oneButtonKey_g set to true.
		Hashtable parameter = new Hashtable()
		{
			{ commonWindow.titleKey_g              , title        },
			{ commonWindow.textKey_g               , text         },
			{ LoadingYesNoWindow.yesButtonTextKey_g, yesBtnText   },
			{ commonWindow.backButtonEnableKey_g   , closeEnable  },
			{ LoadingYesNoWindow.maskEnableKey_g   , maskEnable   },
			{ LoadingYesNoWindow.oneButtonKey_g    , true		  },
		};
		
		// The prefab choice and the component type at the branch below are tied to the same flag.
		string path = isUseTextMesh ? "loadingYesNoWindowUseTextMesh" : "loadingYesNoWindow";
		
		GameObject ret = (GameObject)GameObject.Instantiate(SceneResources.load <GameObject>(path));
		ret.transform.parent = this.transform;
		
		ret.transform.position = this.uiCamera_.transform.position + new Vector3(0, 0, 15);
		
		
		if( !isUseTextMesh )
		{
			var yesnoWindow = ret.GetComponent<LoadingYesNoWindow>();
			yesnoWindow.setup(parameter, callback);
		}else{
			var yesnoWindow = ret.GetComponent<LoadingYesNoWindowTextMesh>();
			yesnoWindow.setup(parameter, callback);
		}
		
		return ret;
	}
	
	/// <summary>
	/// 言語選択ウィンドウ作成
	/// </summary>
	public GameObject createLanguageSelectWindow(string title, string btnText, string type,
										Action<Hashtable> callback, bool closeEnable = true, bool maskEnable = true)
	{
		Hashtable parameter = new Hashtable()
		{
			{ commonWindow.titleKey_g             , title       },
			{ LanguageSelectWindow.buttonTextKey_g, btnText     },
			{ commonWindow.backButtonEnableKey_g  , closeEnable },
			{ LanguageSelectWindow.maskEnableKey_g, maskEnable  },
			{ LanguageSelectWindow.listTypeKey_g, type },
		};
		
		GameObject ret = (GameObject)GameObject.Instantiate(SceneResources.load <GameObject>("languageSelectWindow"));
		ret.transform.parent = this.transform;
		ret.transform.position = this.uiCamera_.transform.position + new Vector3(0, 0, 15);
		var languagelangs = ret.GetComponent<LanguageSelectWindow>();
		languagelangs.setup(parameter, callback);
		
		return ret;
	}
	
	/// <summary>
	/// 初回の言語選択ウィンドウ作成
	/// </summary>
	public GameObject createFirstLanguageSelectWindow(Action<Hashtable> callback)
	{
		// Sits 30 units from the UI camera, farther than the other windows at 15.
		GameObject ret = (GameObject)GameObject.Instantiate(SceneResources.load <GameObject>("loadingFirstLanguageSettingWindow"));
		ret.transform.parent = this.transform;
		ret.transform.position = this.uiCamera_.transform.position + new Vector3(0, 0, 30);
		var windowObject = ret.GetComponent<loadingFirstLanguageSettingWindow>();
		windowObject.setup(callback);
		
		return ret;
	}

	public GameObject createTOSWindow(Action<Hashtable> callback)
	{
		// All texts come from the message table, and the page address is formatted by Configs from
		// a message key.
		Hashtable parameters = new Hashtable()
		{
			{ commonWindow.titleKey_g , getMessage( "tosWindowTitle" ) },
			{ commonWindow.textKey_g  , getMessage( "tosWindowBody" ) },
			{ LoadingTOSWindow.acceptKey_, getMessage( "tosWindowButtonAccept" ) },
			{ LoadingTOSWindow.refuseKey_, getMessage( "tosWindowButtonRefuse" ) },
			{ LoadingTOSWindow.openWebViewKey_, getMessage( "tosWindowButtonTOS" ) },
			{ LoadingTOSWindow.urlKey_, ServiceLocator<Configs>.Instance.getFormattedWebViewPlace(getMessage("tosHtmlPlace"))},
			{ LoadingTOSWindow.webViewTitleKey_ , getMessage( "tosWindowTitle" ) },
		};

		// PlayerPrefs.GetString returns an empty string for a missing key, so the update wording
		// is used only once a terms version has been saved.
		if (string.Empty != PlayerPrefs.GetString(SessionKeeper.tosVersionKey_))
		{
			parameters[commonWindow.titleKey_g] = getMessage("tosUpdateWindowTitle");
			parameters[commonWindow.textKey_g] = getMessage("tosUpdateWindowBody");
		}
				
		GameObject ret = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("loadingTOSWindow"));
		ret.transform.parent = this.transform;
		ret.transform.position = this.uiCamera_.transform.position + new Vector3(0, 0, 15);
		var windowObject = ret.GetComponent<LoadingTOSWindow>();
		windowObject.setup(parameters, callback);
		
		return ret;
	}

	/// <summary>
	/// PP更新通知
	/// </summary>
	/// <param name="callback"></param>
	public GameObject createPrivacyPolicyWindow(Action<Hashtable> callback)
	{
		Hashtable parameters = new Hashtable()
		{
			{ commonWindow.titleKey_g , getMessage( "privacyPolicyWindowTitle" ) },
			{ commonWindow.textKey_g  , getMessage( "privacyPolicyWindowBody" ) },
			{ LoadingTOSWindow.acceptKey_, getMessage( "tosWindowButtonAccept" ) },
			{ LoadingTOSWindow.refuseKey_, getMessage( "tosWindowButtonRefuse" ) },
			{ LoadingTOSWindow.openWebViewKey_, getMessage( "privacyPolicyWindowButton" ) },
			{ LoadingTOSWindow.urlKey_, ServiceLocator<Configs>.Instance.getFormattedWebViewPlace(getMessage("privacyPolicyHtmlPlace"))},
			{ LoadingTOSWindow.webViewTitleKey_ , getMessage( "privacyPolicyWindowTitle" ) },
		};

		// Same rule, keyed on the stored privacy-policy version.
		if (string.Empty != PlayerPrefs.GetString(SessionKeeper.privacyPolicyVersionKey_))
		{
			parameters[commonWindow.titleKey_g] = getMessage("privacyPolicyUpdateWindowTitle");
			parameters[commonWindow.textKey_g] = getMessage("privacyPolicyUpdateWindowBody");
		}

		GameObject ret = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("loadingTOSWindow"));
		ret.transform.parent = this.transform;
		ret.transform.position = this.uiCamera_.transform.position + new Vector3(0, 0, 15);
		var windowObject = ret.GetComponent<LoadingTOSWindow>();
		windowObject.setup(parameters, callback);
		
		return ret;		
	}

	/// <summary>
	/// WEBViewウィンドウ作成
	/// </summary>
	public GameObject createWebViewWindow(Action<Hashtable> callback, string url="", string title="", string body="")
	{
		Hashtable parameters = new Hashtable()
		{
			{ commonWindow.titleKey_g , title },
			{ commonWindow.textKey_g  , body },
			{ LoadingWebViewWindow.urlKey_, url},
		};

		GameObject ret = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("loadingWebViewWindow"));
		ret.transform.parent = this.transform;
		// Placed 10 units from the UI camera, nearer than the other windows.
		ret.transform.position = this.uiCamera_.transform.position + new Vector3(0, 0, 10);
		var windowObject = ret.GetComponent<LoadingWebViewWindow>();
		windowObject.setup(parameters, callback);
		
		return ret;
	}

	/// <summary>
	/// ページめくり音を鳴らす.
	/// </summary>
	private void flipSePlay()
	{
		SoundPlayer player = ServiceLocator<SoundPlayer>.Instance;
		// Plays the page-turn clip loaded in createBook.
		player.sePlayWithClip( this.flipSe_ , 1.0f , false , 0 , 0 , 1 );
	}

	/// <summary>
	/// フォントを再読み込みする(マテリアル再設定も行う).
	/// </summary>
	public void reloadFonts()
	{
		PrimarySceneResources resources = Singleton<PrimarySceneResources>.Instance;
		Configs config = ServiceLocator<Configs>.Instance;
		
		List<Material> mats = new List<Material>();
		// Two separate sets of copied materials are built: one is passed to setMaterials, and the
		// other goes to resetFonts together with the font assets for the current display language.
		for( int ii = 0 ; ii < NestFontManager.fontNum ; ii++ )
		{
			// Constを使用するのでマテリアルは複製しておく.
			mats.Add( new Material( resources.loadFont<Material>( NestFontManager.Instance.getFontMatName( ii ) ) ) );
		}
		NestFontManager.Instance.setMaterials( mats );
		
		List<Material> fontMats = new List<Material>();
		List<TextAsset> fontAssets = new List<TextAsset>();
		for( int ii = 0 ; ii < NestFontManager.fontNum ; ii++ )
		{
			// Constを使用するのでマテリアルは複製しておく.
			fontMats.Add( new Material( resources.loadFont<Material>( NestFontManager.Instance.getFontMatName( ii ) ) ) );
			fontAssets.Add( resources.loadFont<TextAsset>( NestFontManager.Instance.getFontName( ii ) ) );
		}
		NestFontManager.Instance.resetFonts( config.DispLanguage , fontAssets , fontMats );
	}
}
